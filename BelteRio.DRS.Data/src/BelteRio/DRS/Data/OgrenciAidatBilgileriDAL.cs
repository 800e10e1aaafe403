/*
 * Maps fee records of the DRS_OgrenciAidatBilgileri table onto stored procedure calls. The name
 * properties override MaintainableDAL members and supply the table name, ID column and get/delete
 * procedure names. Save turns a dictionary keyed by the FIELD_ strings into parameters of the save
 * procedure and runs it inside the caller's transaction. GetByOgrenciIDUcretTurID and Find run
 * their own procedures directly. Because the FIELD_ strings serve both as dictionary keys and as
 * parameter names, callers must fill the dictionary with exactly these keys.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;
using FENRARIO.WEBDershane.Enumaration;

namespace BelteRio.DRS.Data
{
	/// <summary>
	/// fenrario_NETDershane code generator tarafindan olusturulmustur.
	/// DRS_OgrenciAidatBilgileri sinifi
	/// </summary>
	public class OgrenciAidatBilgileriDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region Declaration(s)
		private const string TABLE_NAME = "DRS_OgrenciAidatBilgileri";

		#region Procedures Name(s)
		private const string PROCEDURE_GET = "PRC_DRS_OgrenciAidatBilgileri_Get";
		private const string PROCEDURE_FIND = "PRC_DRS_OgrenciAidatBilgileri_Find";

        private const string PROCEDURE_DELETE = "PRC_DRS_OgrenciAidatBilgileri_Delete";
		private const string PROCEDURE_SAVE = "PRC_DRS_OgrenciAidatBilgileri_Save";

        /// <summary>
        /// Used only by GetByOgrenciIDUcretTurID, which looks a record up by the student and
        /// fee-type pair instead of by its own ID.
        /// </summary>
        private const string PROCEDURE_GETBYOGRENCIIDUCRETTURID = "PRC_DRS_OgrenciAidatBilgileri_GetByOgrenciIDUcretTurID";
		#endregion
		#region Field(s)

        /// <summary>
        /// Each FIELD_ value is both the key Save reads from the dictionary and the stored
        /// procedure parameter name, so renaming one changes both sides at once.
        /// </summary>
        public readonly string FIELD_OGRENCIAIDATBILGIID = "OgrenciAidatBilgiID";
        public readonly string FIELD_OGRENCIID = "OgrenciID";
        public readonly string FIELD_UCRETTURID = "UcretTurID";
        public readonly string FIELD_SENETKESILENKISIID = "SenetKesilenKisiID";
        public readonly string FIELD_UCRET = "Ucret";
        public readonly string FIELD_ISINDIRIMANAUCRETTENYAPILSIN = "isIndirimAnaUcrettenYapilsin";
        public readonly string FIELD_INDIRIMTUTARI1 = "IndirimTutari1";
        public readonly string FIELD_INDIRIMTUTARI2 = "IndirimTutari2";
        public readonly string FIELD_INDIRIMTUTARI3 = "IndirimTutari3";
        public readonly string FIELD_INDIRIMTURID1 = "IndirimTurID1";
        public readonly string FIELD_INDIRIMTURID2 = "IndirimTurID2";
        public readonly string FIELD_INDIRIMTURID3 = "IndirimTurID3";
        public readonly string FIELD_PESINATTUTARI = "PesinatTutari";
        public readonly string FIELD_PESINATTURID = "PesinatTurID";
        public readonly string FIELD_PESINATODEMETARIHI = "PesinatOdemeTarihi";
        public readonly string FIELD_PESINATFATURANO = "PesinatFaturaNo";
        public readonly string FIELD_PESINATMAKBUZNO = "PesinatMakbuzNo";
        public readonly string FIELD_PESINATKREDIKARTITURID = "PesinatKrediKartiTurID";
        public readonly string FIELD_YUVARLAMATUTARI = "YuvarlamaTutari";
        public readonly string FIELD_VADETURID = "VadeTurID";
        public readonly string FIELD_ODEMEYERID = "OdemeYerID";
        public readonly string FIELD_TANZIMTARIHI = "TanzimTarihi";
        public readonly string FIELD_ISTEKSENET = "isTekSenet";
        public readonly string FIELD_TEKSENETVADETARIHI = "TekSenetVadeTarihi";
        public readonly string FIELD_KEFILBILGILERI = "KefilBilgileri";
		#endregion

		#endregion

		#region IMaintainableDataAccess Members

		/// <summary>
		/// Getter: DRS_OgrenciAidatBilgileri dao sinfi icin delete stored procedure adi
		/// </summary>		
		public override string GetDeleteProcedureName 
		{ 
			get { return PROCEDURE_DELETE; } 
		}

		/// <summary>
		/// Getter: DRS_OgrenciAidatBilgileri dao sinfi icin get stored procedure adi
		/// </summary>
		public override string GetGetProcedureName 
		{ 
			get { return PROCEDURE_GET; } 
		}

		/// <summary>
		/// Getter: DRS_OgrenciAidatBilgileri dao sinfi icin tablodaki ID alan adi
		/// </summary>
		public override string GetIDFieldName 
		{ 
			get { return FIELD_OGRENCIAIDATBILGIID; } 
		}

		/// <summary>
		/// Getter: DRS_OgrenciAidatBilgileri dao sinfi icin tablo adi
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
			// The ID goes in as an InputOutput parameter, so the value the procedure leaves in it
			// can be read back after execution.
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

			//Alanlar set ediliyor
			AddParameter( command, FIELD_OGRENCIAIDATBILGIID, DbType.Guid, ParameterDirection.InputOutput, 
				FIELD_OGRENCIAIDATBILGIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OGRENCIAIDATBILGIID].ToString()) );
			// Calling ToString() first means a missing or null entry throws NullReferenceException
			// here, whereas the lines passing the raw object hand a null on to GuidIDConverter
			// unchanged.
			AddInParameter( command, FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRENCIID].ToString()));
			AddInParameter( command, FIELD_UCRETTURID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_UCRETTURID].ToString()));
			AddInParameter( command, FIELD_SENETKESILENKISIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SENETKESILENKISIID]));
			// Ucret is unboxed to a non-nullable decimal, so the entry must hold a boxed decimal;
			// for example 100m works, while a boxed int 100 throws InvalidCastException and null
			// throws NullReferenceException.
			AddInParameter( command, FIELD_UCRET, DbType.Decimal, (decimal)parameterArray[FIELD_UCRET] );
			AddInParameter( command, FIELD_ISINDIRIMANAUCRETTENYAPILSIN, DbType.Boolean, (bool)parameterArray[FIELD_ISINDIRIMANAUCRETTENYAPILSIN] );
			// The nullable casts let an absent discount amount pass through as null instead of
			// throwing, but a value of any type other than decimal still fails the cast.
			AddInParameter( command, FIELD_INDIRIMTUTARI1, DbType.Decimal, (decimal?)parameterArray[FIELD_INDIRIMTUTARI1] );
			AddInParameter( command, FIELD_INDIRIMTUTARI2, DbType.Decimal, (decimal?)parameterArray[FIELD_INDIRIMTUTARI2] );
			AddInParameter( command, FIELD_INDIRIMTUTARI3, DbType.Decimal, (decimal?)parameterArray[FIELD_INDIRIMTUTARI3] );
			AddInParameter( command, FIELD_INDIRIMTURID1, DbType.Guid, GuidIDConverter(parameterArray[FIELD_INDIRIMTURID1]) );
			AddInParameter( command, FIELD_INDIRIMTURID2, DbType.Guid, GuidIDConverter(parameterArray[FIELD_INDIRIMTURID2]) );
			AddInParameter( command, FIELD_INDIRIMTURID3, DbType.Guid, GuidIDConverter(parameterArray[FIELD_INDIRIMTURID3]) );
			// Unlike the discount amounts, the down-payment amount is non-nullable and therefore
			// required, with the same boxed-decimal rule as Ucret.
			AddInParameter( command, FIELD_PESINATTUTARI, DbType.Decimal, (decimal)parameterArray[FIELD_PESINATTUTARI] );
            // The entry is unboxed as the AlacakTurleri enum and then sent as its integer value,
            // so it must hold that enum, not a name string.
            AddInParameter(command, FIELD_PESINATTURID, DbType.Int32, (int)(AlacakTurleri)parameterArray[FIELD_PESINATTURID]);
			AddInParameter( command, FIELD_PESINATODEMETARIHI, DbType.DateTime, (DateTime?)parameterArray[FIELD_PESINATODEMETARIHI] );
			// ToString() makes both receipt number fields required, so callers pass an empty
			// string rather than null when there is none.
			AddInParameter( command, FIELD_PESINATFATURANO, DbType.String, parameterArray[FIELD_PESINATFATURANO].ToString());
			AddInParameter( command, FIELD_PESINATMAKBUZNO, DbType.String, parameterArray[FIELD_PESINATMAKBUZNO].ToString());
			AddInParameter( command, FIELD_PESINATKREDIKARTITURID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_PESINATKREDIKARTITURID]) );

            // YuvarlamaTutari is sent as Int32 and must be boxed as int; a decimal or long value
            // throws InvalidCastException.
            AddInParameter(command, FIELD_YUVARLAMATUTARI, DbType.Int32, (int)parameterArray[FIELD_YUVARLAMATUTARI] );

            // Like PesinatTurID, the due-type entry must unbox as the VadeTurleri enum before it
            // is converted to its integer value.
            AddInParameter(command, FIELD_VADETURID, DbType.Int32, (int)(VadeTurleri)parameterArray[FIELD_VADETURID]);
			AddInParameter( command, FIELD_ODEMEYERID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ODEMEYERID]) );
			// TanzimTarihi is the only date cast to non-nullable DateTime, so it is required; the
			// other dates accept null.
			AddInParameter( command, FIELD_TANZIMTARIHI, DbType.DateTime, (DateTime)parameterArray[FIELD_TANZIMTARIHI] );
			AddInParameter( command, FIELD_ISTEKSENET, DbType.Boolean, (bool)parameterArray[FIELD_ISTEKSENET] );
			AddInParameter( command, FIELD_TEKSENETVADETARIHI, DbType.DateTime, (DateTime?)parameterArray[FIELD_TEKSENETVADETARIHI] );
			// KefilBilgileri also goes through ToString(), so a null entry throws.
			AddInParameter( command, FIELD_KEFILBILGILERI, DbType.String, parameterArray[FIELD_KEFILBILGILERI].ToString() );


			// The command runs on the caller's transaction, so committing or rolling back stays
			// with the caller.
			ExecuteNonQuery( command, transaction );

			// Reads the InputOutput ID after execution; if the procedure did not change it, the
			// caller gets back the ID it sent.
			return GetParameterValue( command, FIELD_OGRENCIAIDATBILGIID ).ToString();
		}
		#endregion

        /// <summary>
        /// Returns the fee record for one student and fee type, or null when none exists.
        /// </summary>
        public DataRow GetByOgrenciIDUcretTurID(string ogrenciID, string ucretTurID)
        {
            // The parameter names reuse FIELD_OGRENCIID and FIELD_UCRETTURID, matching the names
            // Save uses.
            DbCommand command = GetStoredProcCommand( PROCEDURE_GETBYOGRENCIIDUCRETTURID );
            AddInParameter(command, FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(command, FIELD_UCRETTURID, DbType.Guid, GuidIDConverter(ucretTurID));

            DataSet ds = ExecuteDataSet( command );

            // The table and row count checks turn an empty result into null instead of an index
            // exception; if several rows match, only the first is returned.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) return ds.Tables[0].Rows[0];
            
            return null;
        }

		#region IMaintainableDataAccess Method(s). Asla elle degistirmeyiniz.
		/// <summary>
		/// ID verilmis DRS_OgrenciAidatBilgileri Nesnesinin tum bilgilerini getirir.
		/// </summary>
		/// <param name="id">Getirilek DRS_OgrenciAidatBilgileri nesnesinin ID bilgisi</param>
		/// <returns>DRS_OgrenciAidatBilgileri Nesnensinin bilgilerini iceren DataRow</returns>		
		public DataRow Get(string id)
		{
			return GetByID( id );
		}

		/// <summary>
		/// DRS_OgrenciAidatBilgileri tablosunda arama yapar
		/// </summary>
		/// <returns>Arama sonuclarini iceren DataSet</returns>
		public DataSet Find()
		{
			// Find takes no parameters, so any narrowing of the result has to happen inside the
			// find procedure.
			DbCommand command = GetStoredProcCommand( PROCEDURE_FIND );
			
			return ExecuteDataSet( command );
		}

        /// <summary>
        /// This override only forwards to the base Delete with the same arguments and adds no
        /// behavior of its own.
        /// </summary>
        public override void Delete(string id, DbTransaction transaction)
        {
            base.Delete(id, transaction);
        }
		#endregion
	}
}
