/*
 * Serves the SB_Komisyonlar table as a MaintainableDAL. The overrides give the base class the
 * delete and get procedure names, the table and the ID column; Save writes one row, and
 * Find_ByOkulSoruBankaID lists rows for one OkulSoruBankaID. The field names are public readonly
 * instance fields, so a caller needs a KomisyonDAL instance to read the dictionary keys Save
 * expects.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    //Komisyonlar tablosu için yazılan DAL sınıfı
    public class KomisyonDAL : MaintainableDAL
    {
        #region Constant"s
        private const string TABLE_NAME = "SB_Komisyonlar";

        private const string PROCEDURE_DELETE = "PRC_SB_Komisyonlar_Delete";
        private const string PROCEDURE_FIND_BYSORUBANKAID = "PRC_SB_Komisyonlar_Find_ByOkulSoruBankaID";
        private const string PROCEDURE_SAVE = "PRC_SB_Komisyonlar_Save";
        private const string PROCEDURE_GET = "PRC_SB_Komisyonlar_Get";


        public readonly string FIELD_KOMISYON_ID = "KomisyonID";
        public readonly string FIELD_OKULSORUBANKAID = "OkulSoruBankaID";
        public readonly string FIELD_KOMISYONADI = "KomisyonAdi";
        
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
            get { return FIELD_KOMISYON_ID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // KomisyonID is InputOutput: the caller's ID, converted by GuidIDConverter, is sent
            // in, and Save returns the value the procedure leaves in it. The dictionary must hold
            // a non-null KomisyonID entry, because ToString is called on it.
            base.AddParameter(dbCmd,
                              FIELD_KOMISYON_ID,
                              DbType.Guid,
                              System.Data.ParameterDirection.InputOutput,
                              FIELD_KOMISYON_ID,
                              DataRowVersion.Default,
                              base.GuidIDConverter(parameterArray[FIELD_KOMISYON_ID].ToString()));

            base.AddInParameter(dbCmd, FIELD_OKULSORUBANKAID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_OKULSORUBANKAID].ToString()));
            // The name is passed as the raw dictionary object, not through ToString, so a null
            // entry does not throw on this line.
            base.AddInParameter(dbCmd, FIELD_KOMISYONADI, DbType.String, parameterArray[FIELD_KOMISYONADI]);

            base.ExecuteNonQuery(dbCmd, transaction);

            return GetParameterValue(dbCmd, FIELD_KOMISYON_ID).ToString();
        }

        public DataSet Find_ByOkulSoruBankaID(string okulSoruBankaID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_FIND_BYSORUBANKAID);
            base.AddInParameter(dbCmd, FIELD_OKULSORUBANKAID, DbType.Guid, base.GuidIDConverter(okulSoruBankaID));

            return base.ExecuteDataSet(dbCmd);
        }

    }
}
