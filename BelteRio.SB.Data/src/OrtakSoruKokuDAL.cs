/*
 * Serves the SB_OrtakSoruKokleri table as a MaintainableDAL. The overrides give the base class the
 * delete and get procedure names, the table and the ID column. Save inserts through an output-only
 * ID, Find runs the parameterless find procedure, and Get reads rows by an ID given as a string.
 * The public constants serve both as the dictionary key Save reads and as the parameter names sent
 * to the procedures.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    //OrtakSoruKokleri tablosu için yazılan DAL sınıfı
    public class OrtakSoruKokuDAL : MaintainableDAL
    {
        #region Constant"s
        private const string TABLE_NAME                    = "SB_OrtakSoruKokleri";

        private const string PROCEDURE_DELETE              = "PRC_SB_OrtakSoruKoku_Delete";
        private const string PROCEDURE_FIND                = "PRC_SB_OrtakSoruKoku_Find";

        public  const string FIELD_ORTAKSORUKOK_ID        = "OrtakSoruKokID";
        public  const string FIELD_ORTAKSORUKOKUACIKLAMA  = "OrtakSoruKokuAciklama";
        
        private const string PROCEDURE_GET = "PRC_SB_OrtakSoruKoku_Get";

        private const string PROCEDURE_SAVE = "PRC_SB_OrtakSoruKokun_Save";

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
            get { return FIELD_ORTAKSORUKOK_ID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        //frmOrtakSoruKoku.aspx ekranında ortak soru kökü ekleme için kullanılacak stored procedure
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // The description is the only value sent; ToString throws NullReferenceException if
            // the dictionary holds null for it.
            base.AddInParameter(dbCmd, FIELD_ORTAKSORUKOKUACIKLAMA, DbType.String, parameterArray[FIELD_ORTAKSORUKOKUACIKLAMA].ToString());

            // The ID is output-only, with 16 bytes for a Guid, so the caller cannot pass in an
            // existing ID; the value the procedure writes is returned as a string.
            base.AddOutParameter(dbCmd, FIELD_ORTAKSORUKOK_ID, DbType.Guid, 16);

            base.ExecuteNonQuery(dbCmd, transaction);
            return GetParameterValue(dbCmd, FIELD_ORTAKSORUKOK_ID).ToString();
        }

        public DataSet Find()
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_FIND);
            return base.ExecuteDataSet(dbCmd);
        }

        //frmOrtakSoruKoku.aspx ekranında ortak soru kökü ID ye bağlı bilgilerin alınması
        public DataSet Get(String ortakSoruKokID)
        {
            // The string ID is converted by GuidIDConverter and sent under the same OrtakSoruKokID
            // name that Save receives as output.
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_GET);

            base.AddInParameter(dbCmd, FIELD_ORTAKSORUKOK_ID, DbType.Guid, base.GuidIDConverter(ortakSoruKokID));

            return base.ExecuteDataSet(dbCmd);
        }
    }
}
