/*
 * Reads one result set for a sinav id from the database through a single stored procedure. The
 * query method gets a stored-procedure command from the inherited base helpers, binds the id as a
 * Guid-typed input parameter and returns the tables the procedure yields as a DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace BelteRio.OD.Data
{
    public class SinavCeldiricilikAnaliziDAL : BelteRio.GNL.Data.MaintainableDAL
    {

        /// <summary>
        /// This stored-procedure name is passed to GetStoredProcCommand and must match the database
        /// object exactly, because the query method has no other procedure to fall back on.
        /// </summary>
        private const string PROCEDURE_SINAVCELDIRICILIKANALIZI_FINDBYSINAVID = "PRC_OD_SinavCeldiricilikAnalizi_FindBySinavID";


        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string GetDeleteProcedureName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetGetProcedureName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetIDFieldName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetTableName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }


        /// <summary>
        /// These are public readonly name strings. Within this class only SP_FIELD_SINAVID is read,
        /// as the name of the input parameter that the query method binds.
        /// </summary>
        public readonly string SP_FIELD_BOLUMKATEGORIADI = "BolumKategoriAdi";
        public readonly string SP_FIELD_DERSADI = "DersAdi";
        public readonly string SP_FIELD_DUGUMKOKENI = "DugumKokeni";
        public readonly string SP_FIELD_SIRA = "Sira";
        public readonly string SP_FIELD_ISDOGRU = "isDogru";
        public readonly string SP_FIELD_A = "A";
        public readonly string SP_FIELD_B = "B";
        public readonly string SP_FIELD_C = "C";
        public readonly string SP_FIELD_D = "D";
        public readonly string SP_FIELD_E = "E";
        public readonly string SP_FIELD_SINAVID = "SinavID";

        public DataSet SinavCeldiricilikAnaliziFindBySinavId(string sinavId)
        {
            // The string id goes through GuidIDConverter before binding, so the parameter carries
            // a value typed as DbType.Guid rather than text. The DataSet is returned just as
            // ExecuteDataSet produces it, with no filtering here.
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_SINAVCELDIRICILIKANALIZI_FINDBYSINAVID);
            AddInParameter(cmd, SP_FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            return ExecuteDataSet(cmd);
        }
    }
}
