/*
 * Reads and writes SNV_SinavDuyurulari rows through stored procedures on top of MaintainableDAL,
 * which gets the table, key and Get/Delete procedure names from the overridden properties. Save
 * copies one record from an IDictionary keyed by the FIELD_ names into typed parameters and
 * returns the key the procedure hands back. SaveXML passes a whole XML document, and
 * SaveForSinavSonuc passes a set of message texts for one sinav, both without a transaction. Find
 * lists rows for one user.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 
using System.Data; 
using System.Data.Common; 
using Microsoft.Practices.EnterpriseLibrary.Data; 
using BelteRio.GNL.Data; 
using BelteRio.KA.Data; 
using BelteRio.GNL.Enumeration; 
using BelteRio.SNV.Enumeration; 
 
 
namespace BelteRio.SNV.Data 
{ 
	/// <summary>
	/// This class connects to the database and deletes/gets/adds/updates records in the  SNV_SinavDuyurulari table.
	/// </summary>
	public class SinavDuyurulariDAL : MaintainableDAL
	{
		#region
		private const string TABLE_NAME = "SNV_SinavDuyurulari";
		#endregion
		#region Procedure Names
			private const string PROCEDURE_GET = "PRC_SNV_SinavDuyurulari_Get";
			private const string PROCEDURE_FIND = "PRC_SNV_SinavDuyurulari_Find";
			private const string PROCEDURE_DELETE = "PRC_SNV_SinavDuyurulari_Delete";
			private const string PROCEDURE_SAVE = "PRC_SNV_SinavDuyurulari_Save";
			private const string PROCEDURE_SAVEXML = "PRC_SNV_SinavDuyurulari_Save_XML";
			private const string PROCEDURE_SAVEFORSINAVSONUC = "PRC_SNV_SinavDuyurulari_SaveForSinavSonucDuyurusu";
			/// <summary>
			/// These private parameter names are used only by SaveXML and SaveForSinavSonuc, and
			/// unlike the FIELD_ strings they are not exposed to other classes.
			/// </summary>
			private const string SP_FIELD_SINAVDUYURULARIXML = "SinavDuyurulariXML";
			private const string SP_FIELD_MSGBASLIK = "MsgBaslik";
			private const string SP_FIELD_MSGOGRENCIPART1 = "MsgOgrenciPart1";
			private const string SP_FIELD_MSGOGRENCIPART2 = "MsgOgrenciPart2";
			private const string SP_FIELD_MSGGENEL = "MsgGENEL";
			private const string SP_FIELD_MSGOKULPART1 = "MsgOkulPart1";
			private const string SP_FIELD_MSGOKULPART2 = "MsgOkulPart2";
			private const string SP_FIELD_MSGOKULPART3 = "MsgOkulPart3";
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
			/// These are public, so callers and other DALs can use the same names as dictionary
			/// keys and parameter names.
			/// </summary>
			public readonly string FIELD_SINAVDUYURUID = "SinavDuyuruID";
			public readonly string FIELD_KURUMID = "KurumID";
			public readonly string FIELD_SINAVOKULID = "SinavOkulID";
			public readonly string FIELD_USERID = "UserID";
			public readonly string FIELD_SINAVDUYURUTURUID = "SinavDuyuruTuruID";
			public readonly string FIELD_MESAJ = "Mesaj";
			public readonly string FIELD_BASLIK = "Baslik";
			public readonly string FIELD_ISAKTIF = "isAktif";
			public readonly string FIELD_DUYURUTARIHI = "DuyuruTarihi"; 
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
		
		public override string GetIDFieldName
		{
			get
			{
				return FIELD_SINAVDUYURUID;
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
		/// Every entry is read through ToString, so a missing or null value throws
		/// NullReferenceException before the command runs, and callers must supply all nine keys.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
			
			// The four Guid keys go through GuidIDConverter on their string form, and
			// SinavDuyuruID is InputOutput so the stored ID comes back after execution.
			AddParameter(dbCommand, FIELD_SINAVDUYURUID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVDUYURUID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVDUYURUID].ToString()));
			
			AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KURUMID].ToString()));
			
			AddInParameter(dbCommand, FIELD_SINAVOKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVOKULID].ToString()));
			
			AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
			
			// Parsed from text, so "2" becomes 2 and a non-numeric string throws FormatException.
			AddInParameter(dbCommand, FIELD_SINAVDUYURUTURUID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVDUYURUTURUID].ToString())); 
			
			AddInParameter(dbCommand, FIELD_MESAJ, DbType.String, parameterArray[FIELD_MESAJ].ToString()); 
			
			AddInParameter(dbCommand, FIELD_BASLIK, DbType.String, parameterArray[FIELD_BASLIK].ToString()); 
			
			// isAktif is sent as text, so a bool true arrives as "True".
			AddInParameter(dbCommand, FIELD_ISAKTIF, DbType.String, parameterArray[FIELD_ISAKTIF].ToString()); 
			
			// The date makes a round trip through its default string form under the current
			// culture, which drops fractional seconds, so 10:15:30.250 is sent as 10:15:30.
			AddInParameter(dbCommand, FIELD_DUYURUTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_DUYURUTARIHI].ToString()));
			
			// Shares the caller's transaction, and the output value below is read only after the
			// procedure has run.
			ExecuteNonQuery(dbCommand, transaction);
			
			return GetParameterValue(dbCommand, FIELD_SINAVDUYURUID).ToString();
		}
		
		/// <summary>
		/// Gets all records as datarow
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public DataRow Get(string id)
		{
				// Delegates to the inherited GetByID with the string key.
				return GetByID(id);
		}
		
		/// <summary>
		/// Finds and gets all records as dataset
		/// </summary>
		/// <returns></returns>	
		public DataSet Find(string userID)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
			
			
			// Filters by user, and the string becomes a Guid parameter through GuidIDConverter.
			AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
			
			return ExecuteDataSet(dbCommand);
		}
		public void SaveXML(string sinavDuyurulariXML)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEXML);
			// The whole XML document is one DbType.Xml parameter, and it runs without a
			// transaction.
			AddInParameter(dbCommand, SP_FIELD_SINAVDUYURULARIXML, DbType.Xml, sinavDuyurulariXML);
			ExecuteNonQuery(dbCommand);
		}
		public void SaveForSinavSonuc(string sinavID,string msgBaslik,string msgOgrenciPart1,string msgOgrenciPart2,string msgGenel,string msgOkulPart1,string msgOkulPart2,string msgOkulPart3)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEFORSINAVSONUC);
			// The sinav ID parameter name comes from a new SinavlarDAL instance because
			// FIELD_SINAVID is an instance field there, and the Guid is built by GuidIDConverter.
			AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
			// Each message part is passed unchanged as a string parameter, and the call runs
			// without a transaction.
			AddInParameter(dbCommand, SP_FIELD_MSGBASLIK, DbType.String, msgBaslik);
			AddInParameter(dbCommand, SP_FIELD_MSGOGRENCIPART1, DbType.String, msgOgrenciPart1);
			AddInParameter(dbCommand, SP_FIELD_MSGOGRENCIPART2, DbType.String, msgOgrenciPart2);
			AddInParameter(dbCommand, SP_FIELD_MSGGENEL, DbType.String, msgGenel);
			AddInParameter(dbCommand, SP_FIELD_MSGOKULPART1, DbType.String, msgOkulPart1);
			AddInParameter(dbCommand, SP_FIELD_MSGOKULPART2, DbType.String, msgOkulPart2);
			AddInParameter(dbCommand, SP_FIELD_MSGOKULPART3, DbType.String, msgOkulPart3);
			ExecuteNonQuery(dbCommand);
		}
		#endregion
	}
}
