/*
 * Maps SNV_SinavKategorileri to stored procedures on top of MaintainableDAL, whose overridden
 * properties give the table, key column and Get/Delete procedure names. Save turns one IDictionary
 * record into typed parameters and returns the key the procedure writes back. The remaining
 * methods work at the level of a whole sinav or a whole XML document. Of these, only
 * SaveWithDefaultValuesBySinavIDSinavTurID joins the caller's transaction.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 
using System.Data; 
using System.Data.Common; 
using Microsoft.Practices.EnterpriseLibrary.Data; 
using BelteRio.GNL.Data; 
using BelteRio.KA.Data; 
 
 
namespace BelteRio.SNV.Data 
{ 
	/// <summary>
	/// This class connects to the database and deletes/gets/adds/updates records in the  SNV_SinavKategorileri table.
	/// </summary>
	public class SinavKategorileriDAL : MaintainableDAL
	{
		#region
		private const string TABLE_NAME = "SNV_SinavKategorileri";
		#endregion

		#region Procedure Names
			private const string PROCEDURE_GET = "PRC_SNV_SinavKategorileri_Get";
			private const string PROCEDURE_FINDBAYSINAVID = "PRC_SNV_SinavKategorileri_Find_BySinavID";
			private const string PROCEDURE_DELETE = "PRC_SNV_SinavKategorileri_Delete";
			private const string PROCEDURE_SAVE = "PRC_SNV_SinavKategorileri_Save";
			private const string PROCEDURE_SAVE_XML = "PRC_SNV_SinavKategorileri_SaveXML";
			private const string PROCEDURE_SAVE_WITHDEFAULTVALUESBYSINAVIDSINAVTURID = "PRC_SNV_SinavKategorileri_SaveWithDefaultValuesBySinavIDSinavTurID";
			private const string PROCEDURE_UPDATE_WITHDEFAULTVALUESBYSINAVID = "PRC_SNV_SinavKategorileri_UpdatedWithDefaultValuesBySinavID";
			/// <summary>
			/// Names the single parameter of the SaveXML procedure.
			/// </summary>
			private const string SP_FIELD_XML = "xmlDoc";

		#endregion

		#region Fields
		//This is Delete procedure name. The specified store procedure will be invoked when Delete method is called.
		public override string GetDeleteProcedureName
		{
			get
			{
				return PROCEDURE_DELETE;
			}
		} 
		
			/// <summary>
			/// Public instance fields, used by Save both as dictionary keys and as parameter names.
			/// </summary>
			public readonly string FIELD_SINAVKATEGORIID = "SinavKategoriID";
			public readonly string FIELD_SINAVID = "SinavID";
			public readonly string FIELD_BOLUMKATEGORIID = "BolumKategoriID";
			public readonly string FIELD_ARITMETIKORTALAMA = "AritmetikOrtalama";
			public readonly string FIELD_STANDARTSAPMA = "StandartSapma"; 
		#endregion
		#region Properties

		public override string GetGetProcedureName
		{
			get
			{
				return PROCEDURE_GET;
			}
		} 
		
		public override string GetIDFieldName
		{
			get
			{
				return FIELD_SINAVKATEGORIID;
			}
		} 
		
		public override string GetTableName
		{
			get
			{
				return TABLE_NAME;
			}
		} 
		#endregion
		#region Ado Methods
		/// <summary>
		/// Each value is read with ToString, so every key must be present and non-null, and
		/// BolumKategoriID is parsed as an int from its text.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
			
			AddParameter(dbCommand, FIELD_SINAVKATEGORIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVKATEGORIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVKATEGORIID].ToString()));
			
			AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVID].ToString()));
			
			AddInParameter(dbCommand, FIELD_BOLUMKATEGORIID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BOLUMKATEGORIID].ToString())); 
			
			// The averages travel as text built by ToString, so a double 12.5 becomes "12,5" under
			// a culture with a decimal comma and "12.5" otherwise.
			AddInParameter(dbCommand, FIELD_ARITMETIKORTALAMA, DbType.String, parameterArray[FIELD_ARITMETIKORTALAMA].ToString()); 
			
			AddInParameter(dbCommand, FIELD_STANDARTSAPMA, DbType.String, parameterArray[FIELD_STANDARTSAPMA].ToString());
			
			ExecuteNonQuery(dbCommand, transaction);
			
			return GetParameterValue(dbCommand, FIELD_SINAVKATEGORIID).ToString();
		}
		
		/// <summary>
		/// Gets all records as datarow
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public DataRow Get(string id)
		{
				return GetByID(id);
		}
		
		/// <summary>
		/// Finds and gets all records as dataset
		/// </summary>
		/// <returns></returns>
		/// <param name="sinavID"></param>
		public DataSet Find_BySinavID(string sinavID)
		{
			// Selects by the SinavID Guid only.
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBAYSINAVID);
			
			
			AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
			
			return ExecuteDataSet(dbCommand);
		}
		
		/// <summary>
		/// Takes part in the caller's transaction, and sends the SinavTurleri enum cast to int
		/// under the parameter name that SinavlarDAL exposes as FIELD_SINAVTURID.
		/// </summary>
		public void SaveWithDefaultValuesBySinavIDSinavTurID(string sinavId, BelteRio.SNV.Enumeration.SinavTurleri sinavTurId, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_WITHDEFAULTVALUESBYSINAVIDSINAVTURID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVTURID, DbType.Int32, (int)sinavTurId);
            ExecuteNonQuery(dbCommand, transaction);
        }
        
        /// <summary>
        /// Runs without a transaction, unlike SaveWithDefaultValuesBySinavIDSinavTurID, so the
        /// update commits by itself.
        /// </summary>
        public void UpdateWithDefaultValuesBySinavID(string sinavId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATE_WITHDEFAULTVALUESBYSINAVID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            ExecuteNonQuery(dbCommand);
        }
        
		public void SaveXml(string xmlDoc)
        {
            try
            {
                // Passes the whole XML document as one parameter named xmlDoc and runs it without
                // a transaction.
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
                AddInParameter(dbCommand, SP_FIELD_XML, DbType.Xml, xmlDoc);
                ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		#endregion
	}
}
