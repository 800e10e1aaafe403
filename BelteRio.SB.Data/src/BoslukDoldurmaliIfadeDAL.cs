/*
 * Serves the SB_BoslukDoldurmaliIfadeler table as a MaintainableDAL. The overrides hand the base
 * class the delete and get procedure names, the table name and the ID column, while Save, Find and
 * Get build and run their own stored procedure commands. Save sends four value fields and receives
 * the BoslukIfadeID through an output parameter, and Get takes that ID back as a string. The
 * FIELD_ constants are public, so callers can use them as keys of the dictionary passed to Save.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    //BoslukDoldurmaliIfadeler tablosu için yazılan DAL sınıfı
    public class BoslukDoldurmaliIfadeDAL : MaintainableDAL
    {
        #region Constant"s
        private const string TABLE_NAME                    = "SB_BoslukDoldurmaliIfadeler";

        private const string PROCEDURE_DELETE              = "PRC_SB_BoslukDoldurmaliIfade_Delete";
        private const string PROCEDURE_FIND                = "PRC_SB_BoslukDoldurmaliIfade_Find";

        //frmBoslukDoldurmaliIfade.aspx ekranında boslukIfadeID ye bağlı bilgilerin alınması için yazılan stored procedure
        private const string PROCEDURE_GET                 = "PRC_SB_BoslukDoldurmaliIfade_Get";

        private const string PROCEDURE_SAVE                = "PRC_SB_BoslukDoldurmaliIfade_Save";

        public  const string FIELD_BOSLUKIFADE_ID         = "BoslukIfadeID";
        public  const string FIELD_BOSLUKNO               = "BoslukNo";
        public  const string FIELD_KARAKTERSAYISI         = "KarakterSayisi";
        public  const string FIELD_ACIKLAMA               = "Aciklama";
        public  const string FIELD_AGIRLIK                = "Agirlik";
    
        #endregion

        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_BOSLUKIFADE_ID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // Convert.ToInt32 turns a null entry into 0 and a numeric string such as "12" into 12.
            // A non-numeric string throws FormatException before anything is sent.
            base.AddInParameter(dbCmd, FIELD_BOSLUKNO           , DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BOSLUKNO]));
            base.AddInParameter(dbCmd, FIELD_KARAKTERSAYISI     , DbType.Int32, Convert.ToInt32(parameterArray[FIELD_KARAKTERSAYISI]));
            // Unlike the integer fields, Aciklama is read with ToString, so a null entry throws
            // NullReferenceException instead of becoming a default value.
            base.AddInParameter(dbCmd, FIELD_ACIKLAMA           , DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
            base.AddInParameter(dbCmd, FIELD_AGIRLIK            , DbType.Int32, Convert.ToInt32(parameterArray[FIELD_AGIRLIK]));
            // The ID is output-only, so Save reads no ID from the dictionary; 16 is the byte size
            // of a Guid.
            base.AddOutParameter(dbCmd, FIELD_BOSLUKIFADE_ID, DbType.Guid, 16);

            base.ExecuteNonQuery(dbCmd, transaction);

            // The output Guid is returned as text; a DBNull value would come back as an empty
            // string.
            return GetParameterValue(dbCmd, FIELD_BOSLUKIFADE_ID).ToString();
        }

        public DataSet Find()
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_FIND);
            return base.ExecuteDataSet(dbCmd);
        }

        //frmBoslukDoldurmaliIfade.aspx ekranında boslukIfadeID ye bağlı bilgilerin alınması
        public DataSet Get(String boslukIfadeID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_GET);

            base.AddInParameter(dbCmd, FIELD_BOSLUKIFADE_ID, DbType.Guid, base.GuidIDConverter(boslukIfadeID));

            return base.ExecuteDataSet(dbCmd);
        }
    }
}
