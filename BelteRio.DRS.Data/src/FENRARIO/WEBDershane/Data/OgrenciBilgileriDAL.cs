using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;

namespace FENRARIO.WEBDershane.Data
{
	/// <summary>
	/// fenrario_NETDershane code generator tarafindan olusturulmustur.
	/// DRS_OgrenciBilgileri sinifi
	/// </summary>
	public class OgrenciBilgileriDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region Declaration(s)
		private const string TABLE_NAME = "DRS_OgrenciBilgileri";

		private const string PROCEDURE_DELETE = "";
		private const string PROCEDURE_FIND = "";
		private const string PROCEDURE_GET = "PRC_DRS_OgrenciBilgileri_Get";
		private const string PROCEDURE_SAVE = "PRC_DRS_OgrenciBilgileri_Save";

		//Field Name(s)
		public readonly string 
			FIELD_OGRENCIID = "OgrenciID",
			FIELD_OGRENCININGELDIGIOKULID = "OgrencininGeldigiOkulID",
			FIELD_OGRETMENID = "OgretmenID",
			FIELD_BRANSID = "BransID",
			FIELD_REFERANSID = "ReferansID",
			FIELD_ISKAYITSILINDI = "isKayitSilindi",
			FIELD_KAYITSILINMETARIHI = "KayitSilinmeTarihi",
			FIELD_KAYITSILINMENEDENI = "KayitSilinmeNedeni",
			FIELD_ACIKLAMA = "Aciklama",
			FIELD_ISYONETIMEUGRA = "isYonetimeUgra",
            FIELD_ISESKIDONEMDEN = "isEskiDonemden",
            FIELD_ISKONTENJAN = "isKontenjan",
            FIELD_ISODEMEPROBLEMLI = "isOdemeProblemli";

		//SP Field Name(s)
		public readonly string SP_FIELD_SIRA = "Sira";

		//OGRENCI ODEMELERI SP
		private const string PROCEDURE_OGRENCIODEMELERI_FIND = "PRC_DRS_OgrenciOdemeleri_Find";
		#endregion

		#region IMaintainableDataAccess Members

		/// <summary>
		/// Getter: DRS_OgrenciBilgileri dao sinfi icin delete stored procedure adi
		/// </summary>		
		public override string GetDeleteProcedureName 
		{ 
			get { return PROCEDURE_DELETE; } 
		}

		/// <summary>
		/// Getter: DRS_OgrenciBilgileri dao sinfi icin get stored procedure adi
		/// </summary>
		public override string GetGetProcedureName 
		{ 
			get { return PROCEDURE_GET; } 
		}

		/// <summary>
		/// Getter: DRS_OgrenciBilgileri dao sinfi icin tablodaki ID alan adi
		/// </summary>
		public override string GetIDFieldName 
		{ 
			get { return FIELD_OGRENCIID; } 
		}

		/// <summary>
		/// Getter: DRS_OgrenciBilgileri dao sinfi icin tablo adi
		/// </summary>
		public override string GetTableName 
		{ 
			get { return TABLE_NAME; } 
		}

		//'/ <summary>
		//'/ Insert/Update islemi icin ozel(ozellestirilmis) c#. mevcut Entity siniflar DataSet e cevrilmek yerine Hashtable olarak 
		//'/ da alinabilir. Bunun icin business katmanindaki Manager icindeki Save() fonksiyonu override edilmeli.
		//'/ </summary>
		//'/ <param name="parameterArray">Kaydedilecek bilgiler(IDictionary) icin olusturulmus hashtable containeri</param>
		//'/ <param name="transaction">Degisikliklerin takibi icin olusturulmus DbTransaction nesnesi</param>
		//'/ <returns>ID de gonderilmis olabilir.</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			// Each Save call sends every field, so parameterArray must contain all thirteen keys
			// below.
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

			//Alanlar set ediliyor
            AddInParameter(command, FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRENCIID].ToString()));
			// This school ID is passed to GuidIDConverter as a raw object, unlike the student ID,
			// which is converted with ToString first.
			AddInParameter(command, FIELD_OGRENCININGELDIGIOKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRENCININGELDIGIOKULID]));
			AddInParameter(command, FIELD_OGRETMENID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRETMENID]));
			// The (int) casts unbox, so the dictionary must hold a boxed int; a boxed long or
			// short, or a null, throws before the procedure runs.
			AddInParameter(command, FIELD_BRANSID, DbType.Int32, (int)parameterArray[FIELD_BRANSID]);
			AddInParameter(command, FIELD_REFERANSID, DbType.Int32, (int)parameterArray[FIELD_REFERANSID]);
            // The bool casts likewise need a boxed bool; a missing key yields null and the
            // unboxing throws.
            AddInParameter(command, FIELD_ISKAYITSILINDI, DbType.Boolean, (bool)parameterArray[FIELD_ISKAYITSILINDI]);
			// A null entry becomes an empty DateTime?, but a DBNull value cannot be cast and
			// throws.
			AddInParameter(command, FIELD_KAYITSILINMETARIHI, DbType.DateTime, (DateTime?)parameterArray[FIELD_KAYITSILINMETARIHI]);
			// ToString on a missing or null entry throws, so text fields must at least be present
			// in the dictionary.
			AddInParameter(command, FIELD_KAYITSILINMENEDENI, DbType.String, parameterArray[FIELD_KAYITSILINMENEDENI].ToString());
			AddInParameter(command, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
			AddInParameter(command, FIELD_ISYONETIMEUGRA, DbType.Boolean, (bool)parameterArray[FIELD_ISYONETIMEUGRA]);
            AddInParameter(command, FIELD_ISESKIDONEMDEN, DbType.Boolean, (bool)parameterArray[FIELD_ISESKIDONEMDEN]);
            AddInParameter(command, FIELD_ISKONTENJAN, DbType.Boolean, (bool)parameterArray[FIELD_ISKONTENJAN]);
            AddInParameter(command, FIELD_ISODEMEPROBLEMLI, DbType.Boolean, (bool)parameterArray[FIELD_ISODEMEPROBLEMLI]);

			// This runs inside the caller's transaction; committing or rolling back stays with the
			// caller.
			ExecuteNonQuery( command, transaction );

			// No ID comes back, because the student ID is sent as an input parameter only.
			return "";
		}
		#endregion


        /// <summary>
        /// Asks the database for an instalment plan: the amount is split over AySayisi months from
        /// ilkVadeTarihi, rounded using yuvarlamaTutari.
        /// </summary>
        public DataSet Find_OgrenciOdemeleri(decimal tutar , int AySayisi, DateTime ilkVadeTarihi, int yuvarlamaTutari)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_OGRENCIODEMELERI_FIND);

            AddInParameter(command, "tutar", DbType.Decimal, tutar);
            // The month count and rounding value are sent as Int16, so values above 32767 will not
            // fit even though the arguments are int.
            AddInParameter(command, "ay", DbType.Int16,  AySayisi);
            AddInParameter(command, "ilkVadeTarihi", DbType.DateTime,  ilkVadeTarihi );
            AddInParameter(command, "yuvarlama", DbType.Int16, yuvarlamaTutari);
            
            // Runs outside any transaction and returns whatever result sets the procedure
            // produces.
            return ExecuteDataSet( command );
        }
	}
}
