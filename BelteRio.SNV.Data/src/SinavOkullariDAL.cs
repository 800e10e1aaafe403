/*
 * Maps SNV_SinavOkullari to stored procedures on top of MaintainableDAL, supplying the table, key
 * and Get/Delete procedure names through overridden properties. Save writes one record taken from
 * an IDictionary of three Guid values and returns the key written back by the procedure.
 * GetBySinavKurumIDOkulID reads inside a caller's transaction. The Find methods run without one
 * and borrow their parameter names from other DAL classes.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 
using System.Data; 
using System.Data.Common; 
using Microsoft.Practices.EnterpriseLibrary.Data; 
using BelteRio.GNL.Data; 
using BelteRio.GNL.Enumeration; 
using BelteRio.SNV.Enumeration; 
 
 
namespace BelteRio.SNV.Data 
{ 
	/// <summary>
	/// This class connects to the database and deletes/gets/adds/updates records in the  SNV_SinavOkullari table.
	/// </summary>
	public class SinavOkullariDAL : MaintainableDAL
	{
		#region private, const string
		
		private const string TABLE_NAME = "SNV_SinavOkullari";
		#endregion
		#region Procedure Names
			private const string PROCEDURE_GET = "PRC_SNV_SinavOkullari_Get";
			private const string PROCEDURE_GETBYSINAVKURUMIDOKULID = "PRC_SNV_SinavOkullari_GetBySinavKurumIDOkulID";
			private const string PROCEDURE_FIND = "PRC_SNV_SinavOkullari_Find";
			private const string PROCEDURE_DELETE = "PRC_SNV_SinavOkullari_Delete";
			private const string PROCEDURE_SAVE = "PRC_SNV_SinavOkullari_Save";
			private const string PROCEDURE_FINDBYSINAVIDKURUMID = "PRC_SNV_RPT_SinavOkullari_FindByKurumIDSinavID";
			private const string PROCEDURE_FINDBYOKULIDSINAVID = "PRC_SNV_SinavOkullari_FindByOkulIDSinavID";

		#endregion

		#region Properties

		//This is Delete procedure name. The specified store procedure will be invoked when Delete method is called.
		public override string GetDeleteProcedureName
		{
			get
			{
				return PROCEDURE_DELETE;
			}
		} 
		
		//This is Get procedure name. The specified store procedure will be invoked when Get method is called.
		public override string GetGetProcedureName
		{
			get
			{
				return PROCEDURE_GET;
			}
		} 
		
		/// <summary>
		/// Public instance fields declared among the properties, and Save uses the first three as
		/// both dictionary keys and parameter names.
		/// </summary>
		public readonly string FIELD_SINAVOKULID = "SinavOkulID";
			public readonly string FIELD_SINAVKURUMID = "SinavKurumID";
			public readonly string FIELD_OKULID = "OkulID";
			public readonly string SP_FIELD_DUZENLEYENKURUM = "DuzenleyenKurumAdi";
			public readonly string SP_FIELD_SINAVTURADI = "SinavTurAdi";
			public readonly string SP_FIELD_SINAVUYGULAMASEKLIADI = "SinavUygulamaSekliAdi";

		public override string GetIDFieldName
		{
			get
			{
				return FIELD_SINAVOKULID;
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
		/// All three values are Guids read through ToString and GuidIDConverter, so each key must
		/// be present and non-null. SinavOkulID is InputOutput and is read back after the procedure
		/// runs.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			var dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
			
			AddParameter(dbCommand, FIELD_SINAVOKULID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVOKULID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVOKULID].ToString()));
			
			AddInParameter(dbCommand, FIELD_SINAVKURUMID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVKURUMID].ToString()));
			
			AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULID].ToString()));
			
			ExecuteNonQuery(dbCommand, transaction);
			
			return GetParameterValue(dbCommand, FIELD_SINAVOKULID).ToString();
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
        public DataSet GetBySinavKurumIDOkulID(string sinavKurumID, string okulID, DbTransaction dbTransaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GETBYSINAVKURUMIDOKULID);
            AddInParameter(dbCommand, FIELD_SINAVKURUMID, DbType.Guid, GuidIDConverter(sinavKurumID));
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            // Runs on the supplied transaction, so this read belongs to the same transaction as
            // writes made with it, such as Save.
            return ExecuteDataSet(dbCommand, dbTransaction);
        }

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
           
            // Takes no filter, so the procedure alone decides which rows come back.
            return ExecuteDataSet(dbCommand);

        }
        /// <summary>
        /// Finds and gets all records as dataset
        /// </summary>
        /// <returns></returns>	

		public DataSet Find_BySinavIDKurumID(string sinavID, string kurumID)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDKURUMID);
			
			
			// Parameter names come from new SinavlarDAL and KurumDAL instances because these
			// FIELD_ members are instance fields in those classes.
			AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
			AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
			return ExecuteDataSet(dbCommand);
		}
		/// <summary>
		/// Finds and gets all records as dataset
		/// </summary>
		/// <returns></returns>	
		public DataSet Find_ByOkulIDSinavID(string okulID, string sinavID)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOKULIDSINAVID);
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            // Here the SinavID parameter name is taken from SinavKurumlariDAL rather than
            // SinavlarDAL, and either source must yield the name the procedure expects.
            AddInParameter(dbCommand, new SinavKurumlariDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
			return ExecuteDataSet(dbCommand);
		}
		#endregion	
	}
}
