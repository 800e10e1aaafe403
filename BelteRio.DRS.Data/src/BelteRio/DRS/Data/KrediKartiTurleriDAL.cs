using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;

namespace BelteRio.DRS.Data
{
	/// <summary>
	/// fenrario_NETDershane code generator tarafindan olusturulmustur.
	/// DRS_KrediKartiTurleri sinifi
	/// </summary>
	public class KrediKartiTurleriDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region Declaration(s)
		private const string TABLE_NAME = "DRS_KrediKartiTurleri";

		private const string PROCEDURE_GET = "PRC_DRS_KrediKartiTurleri_Get";
		private const string PROCEDURE_FIND = "PRC_DRS_KrediKartiTurleri_Find";
        private const string PROCEDURE_DELETE = "PRC_DRS_KrediKartiTurleri_Delete";
		private const string PROCEDURE_SAVE = "PRC_DRS_KrediKartiTurleri_Save";


		//Field Name(s)
		public readonly string 
			FIELD_KREDIKARTITURID = "KrediKartiTurID",
			FIELD_KREDIKARTITURU = "KrediKartiTuru",
			FIELD_VADEGUNSAYISI = "VadeGunSayisi",
			FIELD_BANKAANLASMATARIHI = "BankaAnlasmaTarihi";
		#endregion

		#region IMaintainableDataAccess Members

		/// <summary>
		/// Getter: DRS_KrediKartiTurleri dao sinfi icin delete stored procedure adi
		/// </summary>		
		public override string GetDeleteProcedureName 
		{ 
			get { return PROCEDURE_DELETE; } 
		}

		/// <summary>
		/// Getter: DRS_KrediKartiTurleri dao sinfi icin get stored procedure adi
		/// </summary>
		public override string GetGetProcedureName 
		{ 
			get { return PROCEDURE_GET; } 
		}

		/// <summary>
		/// Getter: DRS_KrediKartiTurleri dao sinfi icin tablodaki ID alan adi
		/// </summary>
		public override string GetIDFieldName 
		{ 
			get { return FIELD_KREDIKARTITURID; } 
		}

		/// <summary>
		/// Getter: DRS_KrediKartiTurleri dao sinfi icin tablo adi
		/// </summary>
		public override string GetTableName 
		{ 
			get { return TABLE_NAME; } 
		}

		/// <summary>
		/// Insert/Update islemi icin ozel(ozellestirilmis) c#. mevcut Entity siniflar DataSet e cevrilmek yerine Hashtable olarak 
		/// da alinabilir. Bunun icin business katmanindaki Manager icindeki Save() fonksiyonu override edilmeli.
		/// </summary>
		/// <param name="parameterArray">Kaydedilecek bilgiler(IDictionary) icin olusturulmus hashtable containeri</param>
		/// <param name="transaction">Degisikliklerin takibi icin olusturulmus DbTransaction nesnesi</param>
		/// <returns>ID de gonderilmis olabilir.</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

			//Alanlar set ediliyor
			AddParameter( command, FIELD_KREDIKARTITURID, DbType.Guid, ParameterDirection.InputOutput, 
				FIELD_KREDIKARTITURID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KREDIKARTITURID].ToString()) );
			AddInParameter( command, FIELD_KREDIKARTITURU, DbType.String, parameterArray[FIELD_KREDIKARTITURU].ToString());
			// The day count goes through ToString and Convert.ToInt32, so a boxed long or a
			// numeric string is accepted, but a null entry throws and non-numeric text throws a
			// FormatException.
			AddInParameter( command, FIELD_VADEGUNSAYISI, DbType.Int32, Convert.ToInt32( parameterArray[FIELD_VADEGUNSAYISI].ToString() ) );
			// The bank agreement date may be null; a DBNull entry fails the cast.
			AddInParameter( command, FIELD_BANKAANLASMATARIHI, DbType.DateTime, (DateTime?)parameterArray[FIELD_BANKAANLASMATARIHI] );


			ExecuteNonQuery( command, transaction );

			// Returns the ID read back from the output parameter after execution.
			return GetParameterValue( command, FIELD_KREDIKARTITURID ).ToString();
		}
		#endregion
		#region IMaintainableDataAccess Method(s). Asla elle degistirmeyiniz.
		/// <summary>
		/// ID verilmis DRS_KrediKartiTurleri Nesnesinin tum bilgilerini getirir.
		/// </summary>
		/// <param name="id">Getirilek DRS_KrediKartiTurleri nesnesinin ID bilgisi</param>
		/// <returns>DRS_KrediKartiTurleri Nesnensinin bilgilerini iceren DataRow</returns>		
		public DataRow Get(string id)
		{
			return GetByID( id );
		}

		/// <summary>
		/// DRS_KrediKartiTurleri tablosunda arama yapar
		/// </summary>
		/// <returns>Arama sonuclarini iceren DataSet</returns>
		public DataSet Find()
		{
			DbCommand command = GetStoredProcCommand( PROCEDURE_FIND );
			
			return ExecuteDataSet( command );
		}

        /// <summary>
        /// Only forwards to the base Delete, which uses the delete procedure name above.
        /// </summary>
        public override void Delete(string id, DbTransaction transaction)
        {
            base.Delete(id, transaction);
        }
		#endregion
	}
}
