/*
 * Maps the SNV_OptikFormDetaylari table to stored procedure calls on top of MaintainableDAL,
 * supplying the table name, key column and Get/Delete procedure names through overridden
 * properties. Each method builds a stored procedure command, adds parameters named by the FIELD_
 * strings and runs it as a DataSet, a reader or a non-query. The same FIELD_ strings are the keys
 * Save reads from its IDictionary, so callers fill the dictionary under these names. Save and
 * Delete run on a DbTransaction passed in, and the other writes run without one. The queries never
 * take a transaction.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 
using System.Data; 
using System.Data.Common; 
using Microsoft.Practices.EnterpriseLibrary.Data; 
using BelteRio.GNL.Data; 
using BelteRio.GNL.Enumeration; 
 
 
namespace BelteRio.SNV.Data 
{ 
	/// <summary>
	/// This class connects to the database and deletes/gets/adds/updates records in the  SNV_OptikFormDetaylari table.
	/// </summary>
	public class OptikFormDetaylariDAL : MaintainableDAL
	{
		#region private, const string
		/// <summary>
		/// GetTableName hands this name to MaintainableDAL.
		/// </summary>
		private const string TABLE_NAME = "SNV_OptikFormDetaylari";
		#endregion
		#region Procedure Names
		private const string PROCEDURE_DELETE = "PRC_SNV_OptikFormDetaylari_Delete";
		private const string PROCEDURE_FIND = "PRC_SNV_OptikFormDetaylari_Find";
		private const string PROCEDURE_FIND_BYOPTIKFORMID = "PRC_SNV_OptikFormDetaylari_FindByOptikFormID";
		private const string PROCEDURE_GET = "PRC_SNV_OptikFormDetaylari_Get";
		private const string PROCEDURE_SAVE = "PRC_SNV_OptikFormDetaylari_Save";
		private const string PROCEDURE_SAVE_XML = "PRC_SNV_OptikFormDetaylari_Save_Xml";
		private const string PROCEDURE_UPDATEWITHDEFAULTVALUESBYOPTIKFORMID = "PRC_SNV_OptikFormDetaylari_UpdateWithDefaultValuesByOptikFormID";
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
			/// Each FIELD_ string is both a stored procedure parameter name and the key Save looks
			/// up in its dictionary, so changing one changes both sides at once.
			/// </summary>
			public readonly string FIELD_OPTIKFORMDETAYID = "OptikFormDetayID";
			public readonly string FIELD_OPTIKFORMID = "OptikFormID";
			public readonly string FIELD_OPTIKFORMALANTURID = "OptikFormAlanTurID";
			public readonly string FIELD_SINAVDERSSABITID = "SinavDersSabitID";
			public readonly string FIELD_OPTIKFORMALANDBKARSILIKID = "OptikFormAlanDBKarsilikID";
			public readonly string FIELD_SIRA = "Sira";
			public readonly string FIELD_BASLANGIC = "Baslangic";
			public readonly string FIELD_BITIS = "Bitis";
			public readonly string FIELD_BASLANGIC_ORG = "BaslangicOrg";
			public readonly string FIELD_BITIS_ORG = "BitisOrg";
			public readonly string SP_FIELD_ALANADI = "AlanAdi";
			public readonly string SP_FIELD_UZUNLUK = "Uzunluk";
			public readonly string SP_FIELD_BOLUMADI = "BolumAdi";
			public readonly string SP_FIELD_BOLUMKATEGORIADI = "BolumKategoriAdi"; 
		#endregion
		#region Properties
		//This is Get procedure name. The specified store procedure will be invoked when Get method is called.
		public override string GetGetProcedureName
		{
			get
			{
				return PROCEDURE_GET;
			}
		} 
		
		/// <summary>
		/// Names OptikFormDetayID as the key column, the same name Save uses for its InputOutput
		/// parameter.
		/// </summary>
		public override string GetIDFieldName
		{
			get
			{
				return FIELD_OPTIKFORMDETAYID;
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
		/// Finds and gets all records as dataset
		/// </summary>
		/// <returns></returns>
		public DataSet Find()
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
			return ExecuteDataSet(dbCommand);
		}
		
		/// <summary>
		/// Finds and gets all records as dataset
		/// </summary>
		/// <returns></returns>
		public DataSet Find_ByOptikFormID(int optikFormID)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYOPTIKFORMID);
			
			
			// The procedure selects by this one parameter, and optikFormID is passed as given with
			// no check for zero or negative values.
			AddInParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, optikFormID);
			
			
			return ExecuteDataSet(dbCommand);
		}
		
		/// <summary>
		/// Finds and gets all records as IDataReader
		/// </summary>
		/// <returns></returns>
		public IDataReader Find_ByOptikFormIDUseReader(int optikFormID)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYOPTIKFORMID);
			
			
			AddInParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, optikFormID);
			
			
			// The reader is returned open and unread, and the caller owns it and must close or
			// dispose it when done.
			return ExecuteReader(dbCommand);
		}
		
		/// <summary>
		/// Values are read from parameterArray by FIELD_ name, and Convert.ToInt32 turns a null
		/// entry into 0 and a numeric string such as "7" into 7. A non-numeric string throws
		/// FormatException before the command runs.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
			
			// InputOutput lets the same parameter send the current ID in and carry the stored ID
			// back, and a null ID goes in as 0.
			AddParameter(dbCommand, FIELD_OPTIKFORMDETAYID, DbType.Int32, ParameterDirection.InputOutput, FIELD_OPTIKFORMDETAYID, DataRowVersion.Default, Convert.ToInt32(parameterArray[FIELD_OPTIKFORMDETAYID])); 
			
			AddInParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_OPTIKFORMID])); 
			
			AddInParameter(dbCommand, FIELD_OPTIKFORMALANTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_OPTIKFORMALANTURID])); 
			
			AddInParameter(dbCommand, FIELD_SINAVDERSSABITID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVDERSSABITID])); 
			
			// Unlike the other integers, a null OptikFormAlanDBKarsilikID is passed through as
			// null rather than converted, which would have sent 0.
			if (parameterArray[FIELD_OPTIKFORMALANDBKARSILIKID]!=null) 
			
				AddInParameter(dbCommand, FIELD_OPTIKFORMALANDBKARSILIKID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_OPTIKFORMALANDBKARSILIKID])); 
			
			else
			
				AddInParameter(dbCommand, FIELD_OPTIKFORMALANDBKARSILIKID, DbType.Int32, parameterArray[FIELD_OPTIKFORMALANDBKARSILIKID]); 
			
			
			AddInParameter(dbCommand, FIELD_SIRA, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SIRA])); 
			
			AddInParameter(dbCommand, FIELD_BASLANGIC, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BASLANGIC]));
			
			AddInParameter(dbCommand, FIELD_BITIS, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BITIS]));
			
			// Runs inside the caller's transaction, so this write commits or rolls back with the
			// rest of that unit of work.
			ExecuteNonQuery(dbCommand, transaction);
			
			// Returns the detail ID that the InputOutput parameter carries back.
			return GetParameterValue(dbCommand, FIELD_OPTIKFORMDETAYID).ToString();
		}
		
		/// <summary>
		/// Sends the details of one optik form as a single XML parameter, and this overload runs
		/// outside any transaction.
		/// </summary>
		public void Save(int optikFormID, string xmlDoc)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
			AddInParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, optikFormID);
			AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
			ExecuteNonQuery(dbCommand);
		}		
		
		/// <summary>
		/// Makes the same call as the overload above but enlists it in the caller's transaction,
		/// and the literal "XMLData" parameter name must stay identical in both.
		/// </summary>
		public void Save(int optikFormID, string xmlDoc, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
			AddInParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, optikFormID);
			AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
			ExecuteNonQuery(dbCommand, transaction);
		}
		
		/// <summary>
		/// Builds its own command with PROCEDURE_DELETE and the ID parameter, and runs it in the
		/// caller's transaction.
		/// </summary>
		public void Delete(int optikFormDetayId, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE);
			AddInParameter(dbCommand, FIELD_OPTIKFORMDETAYID, DbType.Int32, optikFormDetayId);
			ExecuteNonQuery(dbCommand, transaction);
		}

        /// <summary>
        /// Keyed only by OptikFormID and run with no transaction, so its changes stand on their
        /// own.
        /// </summary>
        public void UpdateWithDefaultValuesByOptikFormId(int optikFormId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATEWITHDEFAULTVALUESBYOPTIKFORMID);
            AddInParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, optikFormId);
            ExecuteNonQuery(dbCommand);
        }
		/// <summary>
		/// Gets all records as datarow
		/// </summary>
		/// <param name="optikFormDetayID"></param>
		/// <returns></returns>
		public DataRow Get(int optikFormDetayID)
		{
				// Delegates to the inherited GetByID with the integer key.
				return GetByID(optikFormDetayID);
		}
		#endregion
		
	}
}
