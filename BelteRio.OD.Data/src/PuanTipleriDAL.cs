/*
 * Gives read access to OD_PuanTipleri. Find_BySinavTurID runs one stored procedure with an Int32
 * SinavTurID and returns its DataSet. The overrides expose the table name and PuanTipID as the ID
 * column.
 */
using System;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

using BelteRio.SNV.Enumeration;


namespace BelteRio.OD.Data
{
    public class PuanTipleriDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "OD_PuanTipleri";

        /// <summary>
        /// These column names are public instance fields; FIELD_PUANTIPID is also what
        /// GetIDFieldName returns.
        /// </summary>
        public readonly string FIELD_PUANTIPID = "PuanTipID";
        public readonly string FIELD_PUANTIPKODU = "PuanTipKodu";
        public readonly string FIELD_PUANTIPADI = "PuanTipAdi";

        private const string PROCEDURE_FIND_BYSINAVTURID = "PRC_OD_PuanTipleri_FindBySinavTurID";

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction) { throw new Exception("The method or operation is not implemented."); }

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
            get { return FIELD_PUANTIPID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public DataSet Find_BySinavTurID(int sinavTurID)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVTURID);
            // The parameter name is read from a fresh SinavTurleriDAL, so it follows that class's
            // FIELD_SINAVTURID value.
            base.AddInParameter(dbCommand, new SinavTurleriDAL().FIELD_SINAVTURID, DbType.Int32, sinavTurID);

            return base.ExecuteDataSet(dbCommand);
        }
    }
}
