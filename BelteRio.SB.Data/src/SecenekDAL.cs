/*
 * Serves the SB_Secenekler table as a MaintainableDAL. The overrides hand the base class the
 * delete and get procedure names, the table and the ID column. Save sends the name, description
 * and weight and gets the SecenekID back through an output parameter. Find returns the find
 * procedure's rows, and Get returns rows for one ID.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    //Secenekler tablosu için yazılan DAL sınıfı
    public class SecenekDAL : MaintainableDAL
    {
        #region Constant"s
        private const string TABLE_NAME                    = "SB_Secenekler";

        private const string PROCEDURE_DELETE              = "PRC_SB_Secenek_Delete";
        private const string PROCEDURE_FIND                = "PRC_SB_Secenek_Find";
      
        //frmSecenek2 ekranında secenekID ye bağlı bilgilerin alınması için yazılan stored procedure
        private const string PROCEDURE_GET = "PRC_SB_Secenek_Get";

        private const string PROCEDURE_SAVE                = "PRC_SB_Secenek_Save";

        //Secenekler.ascx ekranında, soru önerme'de ve o soruyla ilgili kategori-secenek ilişkisini ekle-güncelle-kaydet ekranlarında cevap
        //alternatif bilgisinin gösterilmesi için secenek ID'ye göre eşleşen secenek adını bulan stored procedure name
        private const string PROCEDURE_GETADBYSECENEKID = "PRC_SB_Secenek_GetSecenekAdBySecenekID";


        public  const string FIELD_SECENEK_ID              = "SecenekID";
        public  const string FIELD_SECENEKAD              = "SecenekAd";
        public  const string FIELD_SECENEKACIKLAMA        = "SecenekAciklama";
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
            get { return FIELD_SECENEK_ID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // The three inputs are handled differently. SecenekAd goes in as the raw object, so a
            // null passes this line. SecenekAciklama calls ToString and throws
            // NullReferenceException on null. Agirlik uses Convert.ToInt32, so null becomes 0 and
            // "5" becomes 5.
            base.AddInParameter(dbCmd, FIELD_SECENEKAD, DbType.String, parameterArray[FIELD_SECENEKAD]);
            base.AddInParameter(dbCmd, FIELD_SECENEKACIKLAMA, DbType.String, parameterArray[FIELD_SECENEKACIKLAMA].ToString());
            base.AddInParameter(dbCmd, FIELD_AGIRLIK, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_AGIRLIK]));
            // No ID is read from the dictionary. The value the procedure writes here is returned
            // as text, or as an empty string if it is DBNull.
            base.AddOutParameter(dbCmd, FIELD_SECENEK_ID, DbType.Guid, 16);

            base.ExecuteNonQuery(dbCmd, transaction);
            return GetParameterValue(dbCmd, FIELD_SECENEK_ID).ToString();
        }
      
        /// <summary>
        /// Takes no filter, so the rows returned are decided entirely by the find procedure.
        /// </summary>
        public DataSet Find()
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_FIND);
            return base.ExecuteDataSet(dbCmd);
        }

        //frmSecenek2 ekranında secenekID ye bağlı bilgilerin alınması
        public DataSet Get(String secenekID)
        {
            // Converts secenekID with GuidIDConverter and binds it under SecenekID, the same name
            // GetIDFieldName reports.
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_GET);

            base.AddInParameter(dbCmd, FIELD_SECENEK_ID, DbType.Guid, base.GuidIDConverter(secenekID));

            return base.ExecuteDataSet(dbCmd);
        }
    }
}
