/*
 * Maps one exam-question row between the database and a typed object, and wraps the DAL's question
 * operations for an exam: lookups, bulk XML saves, random and blank question generation, swapping
 * a question, and deletes. Most write operations open a transaction from DAL.GetTransaction and
 * run one DAL call inside it. They commit on success, roll back on any exception, and turn the
 * outcome into a bool instead of letting the exception reach the caller. CreateBosSinavSorulari
 * uses the same try/catch without a transaction, and the Delete overloads either take the caller's
 * transaction or none.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class SinavSorulariBLL : Entity
    {       
        public static SinavSorulariDAL DAL = new SinavSorulariDAL();

		#region variables

		private string _SinavSoruID = string.Empty;
        private string _SinavID = string.Empty;
        private string _SoruID = string.Empty;
        private BelteRio.SNV.Enumeration.SinavSoruDurumlari _SinavSoruDurumu;
        private string _SinavDersID = string.Empty;
        /// <summary>
        /// Stays null until a row with a non-empty score is loaded or a caller sets it.
        /// </summary>
        private decimal? _SoruPuani = null;
        #endregion

        #region constructors

        public SinavSorulariBLL()
		{
		}

		public SinavSorulariBLL(string sinavSoruID
			, string sinavID
			, string soruID
			, BelteRio.SNV.Enumeration.SinavSoruDurumlari sinavSoruDurumu
			, string sinavDersID
			, decimal? soruPuani
			)
		{
            SinavSoruID = sinavSoruID;
            SinavID = sinavID;
            SoruID = soruID;
            SinavSoruDurumu = sinavSoruDurumu;
            SinavDersID = sinavDersID;
            SoruPuani = soruPuani;
		}

		#endregion

        #region Properties

        public string SinavSoruID
        {
            get { return _SinavSoruID; }
            set { _SinavSoruID = value; }
        }

        public string SinavID
        {
            get { return _SinavID; }
            set { _SinavID = value; }
        }

        public string SoruID
        {
            get { return _SoruID; }
            set { _SoruID = value; }
        }
        public BelteRio.SNV.Enumeration.SinavSoruDurumlari SinavSoruDurumu
        {
            get { return _SinavSoruDurumu; }
            set { _SinavSoruDurumu = value; }
        }
        public string SinavDersID
        {
            get { return _SinavDersID; }
            set { _SinavDersID = value; }
        }

        public decimal? SoruPuani
        {
            get { return _SoruPuani; }
            set { _SoruPuani = value; }
        }
        #endregion

        #region EntityBase Members
        public override void ConvertToEntity(DataRow dataRow)
		{			
            if (dataRow == null) return;

            SinavSoruID = dataRow[DAL.FIELD_SINAVSORUID].ToString();
            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            // The value goes through ToString and Convert.ToInt32, so DBNull becomes an empty
            // string and throws FormatException. The enum cast does not check that the number is a
            // defined member.
            SinavSoruDurumu = (BelteRio.SNV.Enumeration.SinavSoruDurumlari)Convert.ToInt32(dataRow[DAL.FIELD_SINAVSORUDURUMID].ToString());
            SinavDersID = dataRow[DAL.FIELD_SINAVDERSID].ToString();
            if (dataRow[DAL.FIELD_SORUPUANI] == null) return;
            // An empty value, which is what DBNull gives, skips the assignment, so SoruPuani keeps
            // its earlier value rather than being reset to null.
            if (dataRow[DAL.FIELD_SORUPUANI].ToString() != string.Empty)
                SoruPuani = Convert.ToDecimal(dataRow[DAL.FIELD_SORUPUANI].ToString());
		}

		/// <summary>
		/// The status is added as the enum value, not as an int, and the score goes in as a boxed
		/// decimal or as null.
		/// </summary>
		public override IDictionary ConvertToParameterArray()
		{
			IDictionary param = new Dictionary<string,object>();
            param.Add(DAL.FIELD_SINAVSORUID, this.SinavSoruID);
            param.Add(DAL.FIELD_SINAVID, this.SinavID);
            param.Add(DAL.FIELD_SORUID, this.SoruID);
            param.Add(DAL.FIELD_SINAVSORUDURUMID, this.SinavSoruDurumu);
            param.Add(DAL.FIELD_SINAVDERSID, this.SinavDersID);
            param.Add(DAL.FIELD_SORUPUANI, this.SoruPuani);
			
			return param;
		}

		public override Entity GetInstance()
		{
			return new SinavSorulariBLL();
		}
		#endregion

        #region Methods

        public DataSet FindForCreateBosSorular_SoruSayilari(string xml, string sinavID)
        {
            return DAL.FindForCreateBosSorular_SoruSayilari(xml, sinavID);
        }

        public DataSet FindBySinavIDSinavDersID(string sinavID, string SinavDersID)
        {
            return DAL.FindBySinavIDSinavDersID(sinavID, SinavDersID);
        }

        public DataSet FindForCevapAnahtari(string sinavID)
        {
            return DAL.FindForCevapAnahtari(sinavID);
        }

        public DataSet Find_BySinavID(string sinavID)
        {
            return DAL.Find_BySinavID(sinavID);
        }

        /// <summary>
        /// Returns true as soon as the first table returned for the exam has at least one row; no
        /// table or no rows give false.
        /// </summary>
        public bool ExistsSoru(string sinavID)
        {
            DataSet ds = Find_BySinavID(sinavID);
            bool drm = false;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                drm = true;
            }
            return drm;
        }
        public DataSet Find_SinavSorulari_FindBySinavDersIDForSinavKitapcik(string sinavDersID)
        {
            return DAL.Find_SinavSorulari_FindBySinavDersIDForSinavKitapcik(sinavDersID);
        }

        public DataSet Find_BySinavDersIDSinavIDDugumlerXMLWhereClause(string sinavDersID, string dugumlerXML, string sinavID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            return DAL.Find_BySinavDersIDSinavIDDugumlerXMLWhereClause(sinavDersID, dugumlerXML, sinavID, soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru);
        }
        #region Public Functions

        /// <summary>
        /// Reads the flag from the first row of the first table. Convert.ToBoolean on a string
        /// accepts only True or False text in any case, so a stored bit of true, which stringifies
        /// to True, gives true, while text such as 1 would throw FormatException. No row gives
        /// false.
        /// </summary>
        public bool IsSinavSorulariTamam(string sinavID)
        {
            bool val = false;
            DataSet ds = DAL.IsSinavSorulariTamam(sinavID);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                val = Convert.ToBoolean(ds.Tables[0].Rows[0][DAL.SP_FIELD_ISSINAVSORULARITAMAM].ToString());
            }
            return val;
        }

        #endregion

        public void Get(string sinavSoruID)
        {
            ConvertToEntity(DAL.GetByID(sinavSoruID));
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Any exception from the DAL is rolled back and reported as false, so the caller cannot
        /// tell why it failed. The using block disposes the transaction after commit or rollback;
        /// an exception from Rollback itself is not caught and escapes.
        /// </summary>
        public bool saveXML(string sinavSorulariXML)
        {
            Boolean function = true;
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.saveXML(sinavSorulariXML, transaction);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    function = false;
                }
            }
            return function;
        }

        /// <summary>
        /// Runs without a transaction of its own and lets DAL exceptions reach the caller, unlike
        /// the bool-returning generators below.
        /// </summary>
        public void createMultipleSinav(string dugumlerXML, string sinavID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            DAL.createMultipleSinav(dugumlerXML, sinavID, soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru);
        }

        /// <summary>
        /// val is set to true only after Commit returns, so a failing commit is also rolled back
        /// and reported as false.
        /// </summary>
        public bool createSinavSorulariRandom(string dugumlerXML, string sinavID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            bool val = false;
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.createSinavSorulariRandom(dugumlerXML, sinavID, soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru, transaction);
                    transaction.Commit();
                    val = true;
                }
                catch
                {
                    transaction.Rollback();
                    val = false;
                }
            }
            return val;
        }

        /// <summary>
        /// Follows the same commit-or-rollback pattern as createSinavSorulariRandom, driven by
        /// per-topic question counts in XML and without the plan-date range.
        /// </summary>
        public bool CreateSinavSorulariRandomByKonuSoruSayilari(string konuSoruSayilariXML, string sinavID, string soruYazarlari, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            bool val = false;
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.CreateSinavSorulariRandomByKonuSoruSayilari(konuSoruSayilariXML, sinavID, soruYazarlari, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru, transaction);
                    transaction.Commit();
                    val = true;
                }
                catch
                {
                    transaction.Rollback();
                    val = false;
                }
            }
            return val;
        }

        /// <summary>
        /// Has the same shape as the method above; its XML argument goes to the per-outcome DAL
        /// call under the same parameter name.
        /// </summary>
        public bool CreateSinavSorulariRandomByKazanimSoruSayilari(string konuSoruSayilariXML, string sinavID, string soruYazarlari, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            bool val = false;
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.CreateSinavSorulariRandomByKazanimSoruSayilari(konuSoruSayilariXML, sinavID, soruYazarlari, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru, transaction);
                    transaction.Commit();
                    val = true;
                }
                catch
                {
                    transaction.Rollback();
                    val = false;
                }
            }
            return val;
        }

        /// <summary>
        /// No transaction is opened here, unlike in the generators above; any exception from the
        /// DAL is caught and returned as false.
        /// </summary>
        public bool CreateBosSinavSorulari(string konuSoruSayilariXML, string okulSoruBankaID, string sinavID, string kisiID, string okulID, int secenekSayisi, int tasnifKullanimYeri, int tasnifUnite, int tasnifTest, int tasnifSoru)
        {
            bool val = false;
            try
            {
                DAL.CreateBosSinavSorulari(konuSoruSayilariXML, okulSoruBankaID, sinavID, kisiID, okulID, secenekSayisi, tasnifKullanimYeri, tasnifUnite, tasnifTest, tasnifSoru);
                val = true;
            }
            catch
            {
                 val = false;
            }
            return val;
        }

        /// <summary>
        /// Replaces the question behind one exam-question ID inside a transaction, returning true
        /// only after the commit succeeds.
        /// </summary>
        public Boolean Change(string sinavSoruID, string soruID)
        {
            Boolean val = false;
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.Change(sinavSoruID, soruID, transaction);
                    transaction.Commit();

                    val = true;
                }
                catch
                {
                    transaction.Rollback();
                    val = false;
                }
            }
            return val;
        }
        /// <summary>
        /// Overloads that take a DbTransaction join the caller's transaction and leave commit or
        /// rollback to it; the others run on their own.
        /// </summary>
        public void Delete(string sinavSoruID, DbTransaction dbTransaction)
        {
            DAL.Delete(sinavSoruID, dbTransaction);
        }

        public void Delete(string sinavSoruID)
        {
            DAL.Delete(sinavSoruID);
        }

        public void DeleteBySinavID(string sinavID, DbTransaction dbTransaction)
        {
            DAL.DeleteBySinavID(sinavID, dbTransaction);
        }

        /// <summary>
        /// Static, so it needs no instance and goes straight to the shared DAL.
        /// </summary>
        public static void DeleteBySinavDersID(string sinavDersId)
        {
            DAL.DeleteBySinavDersID(sinavDersId);
        }

        public DataTable FindBySinavIDSinavDersIDSoruID(string sinavId, string sinavDersId, string soruId)
        {
            return DAL.FindBySinavIDSinavDersIDSoruID(sinavId, sinavDersId, soruId);
        }
        #endregion
	}
}
