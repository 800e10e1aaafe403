/*
 * Reads and writes GNL_Kisiler rows through stored procedures on top of MaintainableDAL. Its field
 * names are readonly instance strings, not constants, so other classes must create a KisilerDAL to
 * read them. This file does the same with KurumDAL, PortalUsersDAL and OkulSeviyeleriDAL. The
 * saves and ChangeTCKimlikNo take the caller's transaction; the finds and UpdateAdiSoyadiXml do
 * not. The XML methods pass a whole document in one XMLData parameter.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    public class KisilerDAL : MaintainableDAL
    {
        #region Constants

        /// <summary>
        /// These public instance fields are both parameter names and the dictionary keys that Save
        /// reads.
        /// </summary>
        public readonly string FIELD_KISI_ID = "KisiID";
        public readonly string FIELD_CINSIYET_ID = "CinsiyetID";
        public readonly string FIELD_ADI = "Adi";
        public readonly string FIELD_SOYADI = "Soyadi";
        public readonly string FIELD_TCKIMLIKNO = "TCKimlikNo";
        public readonly string FIELD_EPOSTA = "EPosta";
        public readonly string FIELD_YASAMIYOR = "Yasamiyor";
        public readonly string FIELD_CEPTELEFONU = "CepTelefonu";
        public readonly string FIELD_PHOTO = "Photo";
        public readonly string FIELD_DOGUMTARIHI = "DogumTarihi";
        public readonly string SP_FIELD_ADISOYADI = "AdiSoyadi";
        private const string TABLE_NAME = "GNL_Kisiler";

        /// <summary>
        /// These private parameter names are used only by Find.
        /// </summary>
        private readonly string FIELD_ARAMATIPI = "AramaTipi";
        private readonly string FIELD_ARAMAKRITERI = "AramaKriteri";
        private readonly string FIELD_ARANANDEGER = "ArananDeger";
        #endregion

        #region Stored Procedure Constants and Methods

        private const string PROCEDURE_DELETE = "PRC_GNL_Kisi_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_Kisi_Find";
        private const string PROCEDURE_FINDBYTCKIMLIKNO = "PRC_GNL_Kisi_FindByTcKimlikNo";
        private const string PROCEDURE_FINDBYTCKIMLIKNO_XML = "PRC_GNL_Kisi_FindByTcKimlikNo_Xml";
        private const string PROCEDURE_FINDBYTCKIMLIKNOSAVED_XML = "PRC_GNL_Kisi_FindByTcKimlikNoSaved_Xml";
        private const string PROCEDURE_GET = "PRC_GNL_Kisi_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_Kisi_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_GNL_Kisiler_Save_Xml";
		private const string PROCEDURE_CHANGETCKIMLIKNO = "PRC_GNL_Kisi_ChangeTCKimlikNo";
        private const string PROCEDURE_UPDATEADISOYADI_XML = "PRC_GNL_Kisiler_UpdateAdiSoyadi_Xml";

		#endregion

		#region Abstract Method Implementations

		public override string GetDeleteProcedureName
		{
			get{ return PROCEDURE_DELETE; }
		}

		public override string GetGetProcedureName
		{
			get{ return PROCEDURE_GET; }
		}

		public override string GetIDFieldName
		{
			get{ return FIELD_KISI_ID; }
		}

		public override string GetTableName
		{
			get{ return TABLE_NAME; }
		}

		#endregion

		#region Save functions

		/// <summary>
		/// Adds parameters in a fixed order and, after execution, returns KisiID as a string. Null
		/// entries behave differently by field. CinsiyetID and TCKimlikNo become 0 through Convert.
		/// Yasamiyor must be a boxed bool or the cast throws. DogumTarihi may be null. A null
		/// KisiID or EPosta makes .ToString() throw NullReferenceException.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			try
			{
				DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

				// KisiID is InputOutput: the dictionary value is sent in, and whatever value the
				// procedure leaves in the parameter is returned.
				AddParameter(dbCommand, FIELD_KISI_ID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KISI_ID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KISI_ID].ToString()));
                AddInParameter(dbCommand, FIELD_CINSIYET_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_CINSIYET_ID]));
                AddInParameter(dbCommand, FIELD_ADI, DbType.String, parameterArray[FIELD_ADI]);
				AddInParameter(dbCommand, FIELD_SOYADI, DbType.String, parameterArray[FIELD_SOYADI]);
                // TCKimlikNo is sent as Int64. A string entry such as "123" is parsed by
                // Convert.ToInt64, and non-numeric text throws FormatException.
                AddInParameter(dbCommand, FIELD_TCKIMLIKNO, DbType.Int64, Convert.ToInt64(parameterArray[FIELD_TCKIMLIKNO]));
				AddInParameter(dbCommand, FIELD_EPOSTA, DbType.String, parameterArray[FIELD_EPOSTA].ToString());
				AddInParameter(dbCommand, FIELD_YASAMIYOR, DbType.Boolean, (bool)parameterArray[FIELD_YASAMIYOR]);
				AddInParameter(dbCommand, FIELD_CEPTELEFONU, DbType.String, parameterArray[FIELD_CEPTELEFONU]);
                AddInParameter(dbCommand, FIELD_PHOTO, SqlDbType.Image, parameterArray[FIELD_PHOTO]);
                // The cast to nullable lets a null DogumTarihi pass as a null DateTime? instead of
                // failing the unbox. A boxed value of any other type throws InvalidCastException.
                AddInParameter(dbCommand, FIELD_DOGUMTARIHI, SqlDbType.DateTime, (DateTime?)parameterArray[FIELD_DOGUMTARIHI]); 

				ExecuteNonQuery(dbCommand, transaction);
                return GetParameterValue(dbCommand, FIELD_KISI_ID).ToString();
			}
			catch(Exception ex)
			{
				throw ex;
			}			
		}

		/// <summary>
		/// Writes a batch from XML in the caller's transaction. Unlike the DersDonemiDAL XML save
		/// there is no result output, so the only sign of success is that nothing was thrown.
		/// </summary>
		public void Save(string xmlDoc, DbTransaction transaction)
		{
			try
			{
				DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
				AddInParameter(dbCommand, "XMLData", DbType.Xml , xmlDoc);
				ExecuteNonQuery(dbCommand, transaction);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		/// <summary>
		/// Sends the old and new numbers plus a KurumID Guid in the caller's transaction. The
		/// KurumID parameter name is read from a throwaway KurumDAL instance, because an instance
		/// field can only be reached through an instance. ExecuteDataSet's result is discarded, so
		/// the call matters only for its effects in the database.
		/// </summary>
		public void ChangeTCKimlikNo(long oldTCKimlikNo, long newTCKimlikNo,string KurumID, DbTransaction dbtransaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_CHANGETCKIMLIKNO);
			AddInParameter(dbCommand, "oldTCKimlikNo", DbType.Int64, oldTCKimlikNo);
			AddInParameter(dbCommand, "newTCKimlikNo", DbType.Int64, newTCKimlikNo);
            AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(KurumID));
			ExecuteDataSet(dbCommand, dbtransaction);
		}

		/// <summary>
		/// Returns an open data reader, which the caller must close when done.
		/// </summary>
		public IDataReader FindByTcKimlikNo(long tcKimlikNo)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYTCKIMLIKNO);
			AddInParameter(dbCommand, FIELD_TCKIMLIKNO, DbType.Int64, tcKimlikNo);
			return ExecuteReader(dbCommand);
		}

		/// <summary>
		/// This overload takes an XML document instead of a single number and returns a DataSet
		/// instead of a reader.
		/// </summary>
		public DataSet FindByTcKimlikNo(string xmlDoc)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYTCKIMLIKNO_XML);
			AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
			return ExecuteDataSet(dbCommand);
		}

		/// <summary>
		/// Takes the same XMLData input as FindByTcKimlikNo(string) but runs a different procedure.
		/// </summary>
		public DataSet FindByTcKimlikNoSaved(string xmlDoc)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYTCKIMLIKNOSAVED_XML);
			AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
			return ExecuteDataSet(dbCommand);
		}

		/// <summary>
		/// Both search enums go through Convert.ToInt32, which gives their numeric values, while
		/// egitimYili is cast directly. The KurumID and EgitimYiliID parameter names come from new
		/// PortalUsersDAL and OkulSeviyeleriDAL instances. Those fields must therefore match the
		/// names PRC_GNL_Kisi_Find expects.
		/// </summary>
		public DataSet Find(BelteRio.GNL.Enumeration.KisiAramaTipleri aramaTipi, BelteRio.GNL.Enumeration.KisiAramaKriterleri aramaKriteri, String arananDeger, String kurumId, EgitimYillari egitimYili, bool isSadeceAktifOgrenciler, bool isAltKurumlar)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            AddInParameter(dbCommand, FIELD_ARAMATIPI, DbType.Int32, Convert.ToInt32(aramaTipi));
            AddInParameter(dbCommand, FIELD_ARAMAKRITERI, DbType.Int32, Convert.ToInt32(aramaKriteri));
			AddInParameter(dbCommand, FIELD_ARANANDEGER, DbType.String, arananDeger);
			AddInParameter(dbCommand, new PortalUsersDAL().FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumId));
			AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYili);
			AddInParameter(dbCommand, "isSadeceAktifOgrenciler", DbType.Boolean, isSadeceAktifOgrenciler);
			AddInParameter(dbCommand, "isAltKurumlar", DbType.Boolean, isAltKurumlar);

			return ExecuteDataSet(dbCommand);
		}

		/// <summary>
		/// Passes kisiID unchanged to the inherited GetByID.
		/// </summary>
		public DataRow Get(string kisiID)
		{
			return GetByID(kisiID);
		}

        /// <summary>
        /// Takes no transaction, unlike the XML Save, so it runs apart from any work the caller has
        /// in a transaction.
        /// </summary>
        public void UpdateAdiSoyadiXml(string xml)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATEADISOYADI_XML);
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xml);
            ExecuteNonQuery(dbCommand);
        }
	}
}
