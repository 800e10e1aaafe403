/*
 * Gives the MaintainableDAL base the table, ID column and delete/get procedure names for
 * GNL_Okullar, and adds a save and a set of lookups over it. The public FIELD_ strings do double
 * duty. Save reads them as keys of the caller's dictionary and also uses them as stored procedure
 * parameter names, so a key and its parameter always share one name. Each lookup builds a command
 * from one procedure constant and adds parameters through the base helpers, passing string IDs
 * through GuidIDConverter. It then returns a DataSet, a single DataRow, an open reader or one
 * output value.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
	public class OkulDAL:MaintainableDAL
	{
		#region "Field Declerations"

		/// <summary>
		/// Callers that fill the dictionary for Save must use these strings as its keys, since Save
		/// looks each value up by them.
		/// </summary>
		public readonly string FIELD_OKUL_ID = "OkulID";
		public readonly string FIELD_OKULADI = "OkulAdi";
		public readonly string FIELD_OGRETIMSURESI = "OgretimSuresi";
		public readonly string FIELD_KURUM_ID = "KurumID";
        public readonly string FIELD_KURUMTUR_ID = "KurumTurID";
        public readonly string FIELD_MEBKURUMTUR_ID = "AlriniaKurumTurID";
        public readonly string FIELD_MEBKODU = "ALRINIAKodu";
		public readonly string FIELD_ILETISIMBILGI_ID = "IletisimBilgiID";

        public readonly string SP_FIELD_OGRETMENSAYISI = "OgretmenSayisi";
        public readonly string SP_FIELD_OGRENCISAYISI = "OgrenciSayisi";
        public readonly string SP_FIELD_SINIFSAYISI = "SinifSayisi";
        public readonly string SP_FIELD_SINAVSAYISI = "SinavSayisi";

		#endregion

		#region "Maintainable DAL Implementation"

		private const string TABLE_NAME = "GNL_Okullar";
		private const string PROCEDURE_DELETE = "PRC_GNL_Okul_Delete";
		private const string PROCEDURE_FIND = "PRC_GNL_Okul_Find";
        private const string PROCEDURE_GET = "PRC_GNL_Okul_Get";
		private const string PROCEDURE_SAVE = "PRC_GNL_Okul_Save";
        private const string PROCEDURE_FINDBYKURUMTURID = "PRC_GNL_Okul_FindByKurumTurID";
        private const string PROCEDURE_FINDKURUMTURID = "PRC_GNL_Okul_FindKurumTurID";
        private const string PROCEDURE_FINDKURUMID = "PRC_GNL_Okul_GetKurumID";
        private const string PROCEDURE_FINDBYOKULID = "PRC_GNL_Okullar_FindByOkulID";
        private const string PROCEDURE_FINDBYKURUMID = "PRC_GNL_Okul_Find_ByKurumID";
        private const string PROCEDURE_FINDBYMEBKODU = "PRC_GNL_Okullar_Find_ByAlriniaKodu";
        private const string PROCEDURE_FINDBYKURUMIDMEBKODU = "PRC_GNL_Okullar_Find_ByKurumIDAlriniaKodu";
        private const string PROCEDURE_FINDOKULISTATISTIK = "PRC_GNL_Okul_FindIstatistik";

        /// <summary>
        /// These overrides hand the base class its delete and get procedure names, the ID column
        /// and the table name.
        /// </summary>
        public override string GetDeleteProcedureName
		{
			get { return PROCEDURE_DELETE; }
		}

        public override string GetGetProcedureName
		{
			get { return PROCEDURE_GET; }
		}

		public override string GetIDFieldName
		{
			get { return FIELD_OKUL_ID; }
		}

		public override string GetTableName
		{
			get { return TABLE_NAME ; }
		}

		/// <summary>
		/// Saves one row from parameterArray inside the caller's transaction and returns the
		/// resulting OkulID as a string. The OkulID, KurumID, OkulAdi and IletisimBilgiID entries
		/// must be present and non-null, because ToString is called on each; the other entries are
		/// passed as objects. Save neither commits nor rolls back, which stays with whoever owns
		/// the transaction.
		/// </summary>
		public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
		{
			try
			{
				DbCommand command = this.GetStoredProcCommand(PROCEDURE_SAVE); 

				// OkulID is InputOutput, so the procedure can write the row's ID back into it, and
				// that written value is what Save returns.
				this.AddParameter(command, FIELD_OKUL_ID,  DbType.Guid,ParameterDirection.InputOutput,FIELD_OKUL_ID ,DataRowVersion.Default, this.GuidIDConverter(parameterArray[FIELD_OKUL_ID].ToString()));

				// parameters for insert or update 
                this.AddInParameter(command, FIELD_KURUM_ID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_KURUM_ID].ToString()));
                this.AddInParameter(command, FIELD_KURUMTUR_ID, DbType.Int32, parameterArray[FIELD_KURUMTUR_ID]);
                this.AddInParameter(command, FIELD_MEBKURUMTUR_ID, DbType.Int32, parameterArray[FIELD_MEBKURUMTUR_ID]);
				this.AddInParameter(command, FIELD_OKULADI, DbType.String, parameterArray[FIELD_OKULADI].ToString());
                this.AddInParameter(command, FIELD_MEBKODU, DbType.Int64, parameterArray[FIELD_MEBKODU]);
                this.AddInParameter(command, FIELD_OGRETIMSURESI, DbType.Int32, parameterArray[FIELD_OGRETIMSURESI]);
                this.AddInParameter(command, FIELD_ILETISIMBILGI_ID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_ILETISIMBILGI_ID].ToString()));
				this.ExecuteNonQuery(command, transaction);

				// The ID is read only after the command has run, because output values are filled
				// in on completion.
				return this.GetParameterValue(command,FIELD_OKUL_ID).ToString();
			}
			catch(Exception e)
			{
				throw e;
			}
		}

        public DataSet Find()
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND);

            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Returns the statistics result for OkulID and the given EgitimYillari value.
        /// Convert.ToInt32 turns that value into its underlying integer for the EgitimYiliID
        /// parameter.
        /// </summary>
        public DataSet FindIstatistik(String OkulID,EgitimYillari egitimYiliID)
        {
           
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDOKULISTATISTIK);
             
            this.AddInParameter(dbCommand, FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(OkulID));
            this.AddInParameter(dbCommand, "EgitimYiliID", DbType.Int32, Convert.ToInt32(egitimYiliID));

            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// kurumTurID arrives as text and is parsed with Convert.ToInt32. For example, "12" becomes
        /// 12, null becomes 0, and non-numeric text such as "x" throws FormatException before the
        /// procedure runs.
        /// </summary>
        public DataSet Find(string kurumTurID)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYKURUMTURID);
			this.AddInParameter(dbCommand, "kurumTurID", DbType.Int32, Convert.ToInt32(kurumTurID));
			
            return this.ExecuteDataSet(dbCommand);
        }

        public DataSet Find_ByKurumID(string kurumID)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYKURUMID);
            this.AddInParameter(dbCommand, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            
            return this.ExecuteDataSet(dbCommand);
        }
    
        /// <summary>
        /// Returns the first row of the first result table, or null when that table is empty. Any
        /// further rows are ignored.
        /// </summary>
        public DataRow FindByOkulID(string okulID)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULID);
            this.AddInParameter(dbCommand, FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));

            DataSet dataSet = this.ExecuteDataSet(dbCommand);

            if (dataSet.Tables[0].Rows.Count > 0)
                return dataSet.Tables[0].Rows[0];
            else
                return null;
		}

        /// <summary>
        /// Returns an open reader, which the caller must close when done reading.
        /// </summary>
        public IDataReader FindByAlriniaKodu(long alriniaKodu)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYMEBKODU);
            this.AddInParameter(dbCommand, FIELD_MEBKODU, DbType.Int64, alriniaKodu);

            return this.ExecuteReader(dbCommand);
        }

        public IDataReader FindByKurumIDAlriniaKodu(string kurumId, long alriniaKodu)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYKURUMIDMEBKODU);
            this.AddInParameter(dbCommand, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumId));
            this.AddInParameter(dbCommand, FIELD_MEBKODU, DbType.Int64, alriniaKodu);

            return this.ExecuteReader(dbCommand);
        }

        /// <summary>
        /// Reads KurumID for okulID from a Guid output parameter after ExecuteNonQuery completes
        /// and returns it as text.
        /// </summary>
        public String FindKurumID(string okulID)
		{
			DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDKURUMID);
            this.AddInParameter(dbCommand, FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            this.AddOutParameter(dbCommand, FIELD_KURUM_ID, DbType.Guid, 16);
			this.ExecuteNonQuery(dbCommand);
			
			return this.GetParameterValue(dbCommand, FIELD_KURUM_ID).ToString();
		}

        /// <summary>
        /// Returns the integer output kurumTurID in its string form, so 5 comes back as "5".
        /// </summary>
        public String FindKurumTurID(string kurumID)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDKURUMTURID);
            this.AddInParameter(dbCommand, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            this.AddOutParameter(dbCommand, "kurumTurID", DbType.Int32, 8);
            this.ExecuteNonQuery(dbCommand);

            return this.GetParameterValue(dbCommand, "kurumTurID").ToString();
        }

        /// <summary>
        /// Delegates to the base class's GetByID with the given okulID.
        /// </summary>
        public System.Data.DataRow Get(string okulID)
        {
          return  this.GetByID(okulID);
        }

		#endregion
	}
}
