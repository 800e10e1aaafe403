/*
 * Keeps the rows that link a question to image records through stored procedures. Save sends
 * SoruImageID in both directions, so one call carries the caller's key in and returns the value
 * the procedure leaves in it. It also sends the question ID and a third GUID under the parameter
 * name id. Get defers to the base class GetByID. Find returns the whole DataSet of its procedure.
 * SaveXML sends one XML document for one question inside the caller's transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    /// <summary>
    /// Bu sınıf SB_SoruImages tablosu için veri katmanı sınıfıdır.
    /// Bu veri katmanı sınıfının CRUD metotları PRC_SB_SoruImages_ önekli saklı yordamları çağırmaktadır.
    /// Saklı yordamlar daha sonra belirtilen tablo ile ilgili veri tabanına erişir.
    /// </summary>
    public class SoruImagesDAL : MaintainableDAL
    {
        private static readonly string TABLE_NAME = "SB_SoruImages";
        //CRUD işlemlerini destekleyen saklı yordamlar
        private static readonly string PROCEDURE_GET = "PRC_SB_SoruImages_Get";
        private static readonly string PROCEDURE_FIND = "PRC_SB_SoruImages_Find";
        private static readonly string PROCEDURE_DELETE = "PRC_SB_SoruImages_Delete";
        private static readonly string PROCEDURE_SAVE = "PRC_SB_SoruImages_Save";

        private const string PROCEDURE_SAVEXML = "PRC_SNV_SoruImages_SaveXML";

        /// <summary>
        /// These are public instance fields, so other classes read them through an instance. Each
        /// one is both a dictionary key and a parameter name.
        /// </summary>
        public readonly string FIELD_SORUIMAGEID = "SoruImageID";
        public readonly string FIELD_SORUID = "SoruID";
        public readonly string FIELD_ID = "id";



        #region CRUD Methods


        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        public override string GetIDFieldName { get { return FIELD_SORUIMAGEID; } }
        public override string GetTableName { get { return TABLE_NAME; } }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // InputOutput lets the caller pass an existing SoruImageID in and still read back the
            // value the procedure leaves, which Save then returns as text.
            AddParameter(dbCommand, FIELD_SORUIMAGEID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUIMAGEID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SORUIMAGEID].ToString()));
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUID].ToString()));
            // The dictionary key and the parameter name are both the lowercase "id", which is
            // distinct from SoruImageID.
            AddInParameter(dbCommand, FIELD_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ID].ToString()));

            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_SORUIMAGEID).ToString();
        }

        public DataRow Get(string id)
        {
            // Returns a single DataRow from the base GetByID, while Find returns a whole DataSet.
            return GetByID(id);
        }

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        #endregion

        public override void Delete(string id, DbTransaction transaction)
        {
            // Only forwards the same id and transaction to base.Delete, so any per-table delete
            // behaviour would go in this method.
            base.Delete(id, transaction);
        }

        public void SaveXML(string xml, string soruID, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEXML);

            // The parameter is named "xml" in lowercase here, unlike the XMLData name used in
            // KitapcikSorulariDAL. It must match the name the procedure declares.
            AddInParameter(dbCommand, "xml", DbType.Xml, xml);
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));

            ExecuteNonQuery(dbCommand, transaction);
        }
    }
}
