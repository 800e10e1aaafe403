using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;

namespace BelteRio.DRS.Data
{
	/// <summary>
	/// fenrario_NETDershane code generator tarafindan olusturulmustur.
	/// DRS_IndirimTurleri sinifi
	/// </summary>
	public class IndirimTurleriDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region Declaration(s)
		private const string TABLE_NAME = "DRS_IndirimTurleri";

		#region Procedures Name(s)
		private const string PROCEDURE_GET = "PRC_DRS_IndirimTurleri_Get";
		private const string PROCEDURE_FIND = "PRC_DRS_IndirimTurleri_Find";
		private const string PROCEDURE_DELETE = "PRC_DRS_IndirimTurleri_Delete";
		private const string PROCEDURE_SAVE = "PRC_DRS_IndirimTurleri_Save";
		#endregion

		#region Field(s)
		/// <summary>
		/// These names are used both as dictionary keys and as stored procedure parameter names.
		/// </summary>
		public readonly string 
			FIELD_INDIRIMTURID = "IndirimTurID",
			FIELD_INDIRIMTURU = "IndirimTuru",
			FIELD_INDIRIMORANI = "IndirimOrani";
		#endregion

		#endregion
		
		#region IMaintainableDataAccess Members
		/// <summary>
		/// Getter: DRS_IndirimTurleri dao sinfi icin delete stored procedure adi
		/// </summary>		
		public override string GetDeleteProcedureName 
		{ 
			get { return PROCEDURE_DELETE; } 
		}

		/// <summary>
		/// Getter: DRS_IndirimTurleri dao sinfi icin get stored procedure adi
		/// </summary>
		public override string GetGetProcedureName 
		{ 
			get { return PROCEDURE_GET; } 
		}

		/// <summary>
		/// Getter: DRS_IndirimTurleri dao sinfi icin tablodaki ID alan adi
		/// </summary>
		public override string GetIDFieldName 
		{ 
			get { return FIELD_INDIRIMTURID; } 
		}

		/// <summary>
		/// Getter: DRS_IndirimTurleri dao sinfi icin tablo adi
		/// </summary>
		public override string GetTableName 
		{ 
			get { return TABLE_NAME; } 
		}

//		/// <summary>
//		/// Insert/Update islemi icin ozel(ozellestirilmis) c#. mevcut Entity siniflar DataSet e cevrilmek yerine Hashtable olarak 
//		/// da alinabilir. Bunun icin business katmanindaki Manager icindeki Save() fonksiyonu override edilmeli.
//		/// </summary>
//		/// <param name="parameterArray">Kaydedilecek bilgiler(IDictionary) icin olusturulmus hashtable containeri</param>
//		/// <param name="transaction">Degisikliklerin takibi icin olusturulmus DbTransaction nesnesi</param>
//		/// <returns>ID de gonderilmis olabilir.</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			// Save inserts or updates through one procedure; the ID parameter works in both
			// directions.
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);
 
			//Alanlar set ediliyor
			AddParameter( command, FIELD_INDIRIMTURID, DbType.Guid, ParameterDirection.InputOutput, 
				FIELD_INDIRIMTURID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_INDIRIMTURID].ToString()) );
			// ToString throws if the name entry is missing or null.
			AddInParameter( command, FIELD_INDIRIMTURU, DbType.String, parameterArray[FIELD_INDIRIMTURU].ToString());
			// The rate must be stored as a boxed decimal; a boxed double or int fails the unboxing
			// cast.
			AddInParameter( command, FIELD_INDIRIMORANI, DbType.Decimal, (decimal)parameterArray[FIELD_INDIRIMORANI] );


			ExecuteNonQuery( command, transaction );

			// Reads the ID back from the output parameter, which gives the caller the key of a
			// newly inserted row.
			return GetParameterValue( command, FIELD_INDIRIMTURID ).ToString();
		}
		#endregion
		#region IMaintainableDataAccess Method(s). Asla elle degistirmeyiniz.
		/// <summary>
		/// ID verilmis DRS_IndirimTurleri Nesnesinin tum bilgilerini getirir.
		/// </summary>
		/// <param name="id">Getirilek DRS_IndirimTurleri nesnesinin ID bilgisi</param>
		/// <returns>DRS_IndirimTurleri Nesnensinin bilgilerini iceren DataRow</returns>		
		public DataRow Get(string id)
		{
			return GetByID( id );
		}

		/// <summary>
		/// DRS_IndirimTurleri tablosunda arama yapar
		/// </summary>
		/// <returns>Arama sonuclarini iceren DataSet</returns>
		public DataSet Find()
		{
			// Takes no filter parameters, so the procedure decides which rows come back.
			DbCommand command = GetStoredProcCommand( PROCEDURE_FIND );
			
			return ExecuteDataSet( command );
		}
		#endregion
	}
}
