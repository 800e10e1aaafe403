using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace FENRARIO.WEBDershane.Data
{
	/// <summary>
	/// fenrario_NETDershane code generator tarafindan olusturulmustur.
	/// DRS_OgrencininGeldigiOkullar sinifi
	/// </summary>
	public class OgrencininGeldigiOkullarDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region Declaration(s)
		private const string TABLE_NAME = "DRS_OgrencininGeldigiOkullar";

		#region Procedures Name(s)
		private const string PROCEDURE_DELETE = "PRC_DRS_OgrencininGeldigiOkullar_Delete";
		private const string PROCEDURE_FIND = "PRC_DRS_OgrencininGeldigiOkullar_Find";
		private const string PROCEDURE_GET = "PRC_DRS_OgrencininGeldigiOkullar_Get";
		private const string PROCEDURE_SAVE = "PRC_DRS_OgrencininGeldigiOkullar_Save";
        /// <summary>
        /// Separate procedure that lists schools in use, filtered by school and academic year.
        /// </summary>
        private const string PROCEDURE_USEDFIND = "PRC_DRS_OgrencininGeldigiOkullarUsed_Find";
		#endregion
		#region Field(s)
		public readonly string 
			FIELD_OGRENCININGELDIGIOKULID = "OgrencininGeldigiOkulID",
			FIELD_MEBKODU = "ALRINIAKodu",
			FIELD_OKULADI = "OkulAdi",
			FIELD_KURUMGRUPID = "KurumGrupID";

        /// <summary>
        /// These two names are used only as parameters of the in-use query, not as table columns
        /// written by Save.
        /// </summary>
        public readonly string FIELD_OKULID = "OkulID";
        public readonly string FIELD_EGITIMYILID = "EgitimYilID";
        #endregion

		#endregion


		#region IMaintainableDataAccess Members
		/// <summary>
		/// Tum DRS_OgrencininGeldigiOkullar Listesini Doner.
		/// </summary>
		/// <returns>Tum DRS_OgrencininGeldigiOkullar Listesini yer alan SP sonual DataSet</returns>		
		public DataSet Find()
		{
			DbCommand command = GetStoredProcCommand( PROCEDURE_FIND );
			
			return ExecuteDataSet( command );
		}

        /// <summary>
        /// Tum DRS_OgrencininGeldigiOkullar Listesini Doner.
        /// </summary>
        /// <returns>Tum DRS_OgrencininGeldigiOkullar Listesini yer alan SP sonual DataSet</returns>		
        public DataSet UsedFind(string okulID, EgitimYillari egitimYili)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_USEDFIND);

            AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter( okulID) );
            // Renumbering EgitimYillari members would change the values the procedure receives.
            AddInParameter(command , FIELD_EGITIMYILID, DbType.Int32, (int)egitimYili);
            return ExecuteDataSet(command);
        }
		#endregion


		#region IMaintainableDataAccess Members

		/// <summary>
		/// Getter: DRS_OgrencininGeldigiOkullar dao sinfi icin delete stored procedure adi
		/// </summary>		
		public override string GetDeleteProcedureName 
		{ 
			get { return PROCEDURE_DELETE; } 
		}

		/// <summary>
		/// Getter: DRS_OgrencininGeldigiOkullar dao sinfi icin get stored procedure adi
		/// </summary>
		public override string GetGetProcedureName 
		{ 
			get { return PROCEDURE_GET; } 
		}

		/// <summary>
		/// Getter: DRS_OgrencininGeldigiOkullar dao sinfi icin tablodaki ID alan adi
		/// </summary>
		public override string GetIDFieldName 
		{ 
			get { return FIELD_OGRENCININGELDIGIOKULID; } 
		}

		/// <summary>
		/// Getter: DRS_OgrencininGeldigiOkullar dao sinfi icin tablo adi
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
			AddInParameter(command, FIELD_OGRENCININGELDIGIOKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRENCININGELDIGIOKULID].ToString()));
			// The ministry code must be a boxed long; an int entry fails the unboxing cast.
			AddInParameter(command, FIELD_MEBKODU, DbType.Int64, (long)parameterArray[FIELD_MEBKODU]);
			// The school name is passed as a raw object without ToString, so a null entry reaches
			// the parameter as null.
			AddInParameter(command, FIELD_OKULADI, DbType.String, parameterArray[FIELD_OKULADI]);
			AddInParameter(command, FIELD_KURUMGRUPID, DbType.Int32, (int)parameterArray[FIELD_KURUMGRUPID]);

			ExecuteNonQuery(command, transaction);

			// The ID is input only, so nothing is returned.
			return "";
		}
		#endregion

	}
}
