/*
 * Maps one data row to typed properties and back, and forwards lookups and writes to one static
 * SinavDersleriDAL shared by every instance. Data comes in as a DataRow through ConvertToEntity,
 * or as an IDataReader in the static list builders. It goes out as a key–value dictionary built by
 * ConvertToParameterArray. Both directions key on the DAL's FIELD_ constants, so they must agree
 * on column names. Get loads rows into an existing object in place, and the two Save overloads
 * differ only in whether the caller supplies the transaction.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data;
using BelteRio.SNV.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using System;
using System.Data.Common;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Serialization covers the instance fields only; the static DAL field is not part of an
    /// object's serialized state.
    /// </summary>
    [Serializable]
    public class SinavDersleriBLL : Entity
    {
        /// <summary>
        /// The string keys start as null, so an object built with the parameterless constructor
        /// puts null values into the parameter dictionary until they are set.
        /// </summary>
        private string _SinavDersID;
        private string _SinavKategoriID;
        private int _SinavDersSabitID = 0;
        private decimal _AritmetikOrtalama = 0;
        private decimal _StandartSapma = 0;
        private int _DersSoruSayisi = 0;
        private decimal _BasariPuani = 0;
        /// <summary>
        /// No constructor parameter sets this flag; only ConvertToEntity or the property change it,
        /// so it otherwise stays false.
        /// </summary>
        private bool _isPrintable;

        #region Properties
        public string SinavDersID { get { return _SinavDersID; } set { _SinavDersID = value; } }
        public string SinavKategoriID { get { return _SinavKategoriID; } set { _SinavKategoriID = value; } }
        public int SinavDersSabitID { get { return _SinavDersSabitID; } set { _SinavDersSabitID = value; } }
        public decimal AritmetikOrtalama { get { return _AritmetikOrtalama; } set { _AritmetikOrtalama = value; } }
        public decimal StandartSapma { get { return _StandartSapma; } set { _StandartSapma = value; } }
        public int DersSoruSayisi { get { return _DersSoruSayisi; } set { _DersSoruSayisi = value; } }
        public decimal BasariPuani { get { return _BasariPuani; } set { _BasariPuani = value; } }
        public bool IsPrintable { get { return _isPrintable; } set { _isPrintable = value; } }

        #endregion Properties

        /// <summary>
        /// Leaves every field at its default; GetInstance and the list builders use it and fill
        /// properties afterwards.
        /// </summary>
        public SinavDersleriBLL()
        {
        }

        /// <summary>
        /// Sets every property except IsPrintable, which stays false until assigned.
        /// </summary>
        public SinavDersleriBLL(string sinavDersID, string sinavKategoriID, int sinavDersSabitID, decimal aritmetikOrtalama, decimal standartSapma, int dersSoruSayisi, decimal basariPuani)
        {
            this.SinavDersID = sinavDersID;
            this.SinavKategoriID = sinavKategoriID;
            this.SinavDersSabitID = sinavDersSabitID;
            this.AritmetikOrtalama = aritmetikOrtalama;
            this.StandartSapma = standartSapma;
            this.DersSoruSayisi = dersSoruSayisi;
            this.BasariPuani = basariPuani;
        }

        #region Methods

        /// <summary>
        /// Overwrites all eight properties from one row. A null row returns at once and keeps the
        /// current values, so Get leaves the object unchanged if DAL.GetByID yields null.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            this.SinavDersID = dataRow[DAL.FIELD_SINAVDERSID].ToString();
            this.SinavKategoriID = dataRow[DAL.FIELD_SINAVKATEGORIID].ToString();
            // Integer columns go through ToString and then Convert.ToInt32. A stored 12 becomes
            // "12" and then 12, while DBNull becomes "" and throws FormatException.
            this.SinavDersSabitID = Convert.ToInt32(dataRow[DAL.FIELD_SINAVDERSSABITID].ToString());
            // The decimal and bool columns are unboxed with a direct cast, which throws
            // InvalidCastException if the value is DBNull or a different boxed type such as
            // double.
            this.AritmetikOrtalama = (decimal)dataRow[DAL.FIELD_ARITMETIKORTALAMA];
            this.StandartSapma = (decimal)dataRow[DAL.FIELD_STANDARTSAPMA];
            this.DersSoruSayisi = Convert.ToInt32(dataRow[DAL.FIELD_DERSSORUSAYISI].ToString());
            this.BasariPuani = (decimal)dataRow[DAL.FIELD_BASARIPUANI];
            this.IsPrintable = (bool)dataRow[DAL.FIELD_ISPRINTABLE];
        }

        /// <summary>
        /// Builds the parameter set for DAL.Save with one entry per property, keyed by the same
        /// constants ConvertToEntity reads. Dictionary.Add throws on a duplicate key, so the
        /// constants must all be distinct.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary p = new Dictionary<string, object>();

            p.Add(DAL.FIELD_SINAVDERSID, SinavDersID);
            p.Add(DAL.FIELD_SINAVKATEGORIID, SinavKategoriID);
            p.Add(DAL.FIELD_SINAVDERSSABITID, SinavDersSabitID);
            p.Add(DAL.FIELD_ARITMETIKORTALAMA, AritmetikOrtalama);
            p.Add(DAL.FIELD_STANDARTSAPMA, StandartSapma);
            p.Add(DAL.FIELD_DERSSORUSAYISI, DersSoruSayisi);
            p.Add(DAL.FIELD_BASARIPUANI, BasariPuani);
            p.Add(DAL.FIELD_ISPRINTABLE, IsPrintable);

            return p;
        }

        /// <summary>
        /// Returns a fresh, empty object of this type with every field at its default, not a copy
        /// of the current one.
        /// </summary>
        public override Entity GetInstance()
        {
            return new SinavDersleriBLL();
        }

        #endregion Methods

        /// <summary>
        /// One DAL instance shared by all objects of this class; its FIELD_ constants also supply
        /// the column keys used by the mapping methods above and below.
        /// </summary>
        public static SinavDersleriDAL DAL = new SinavDersleriDAL();

        /// <summary>
        /// The DataSet finders from here on are pass-throughs: they neither read nor change this
        /// object's properties.
        /// </summary>
        public DataSet SinavDersleriBySinavIDSinavDersID(string sinavID, string sinavDersID)
        {
            return DAL.SinavDersleriBySinavIDSinavDersID(sinavID, sinavDersID);
        }

        public DataSet SinavDersKonulari_Find_BySinavIDs(string sinavIDs, string dersID)
        {
            return DAL.SinavDersKonulari_Find_BySinavIDs(sinavIDs, dersID);
        }

        public DataSet Find_BySinavIDs(string sinavIDs)
        {
            return DAL.Find_BySinavIDs(sinavIDs);
        }

        public DataSet Find_BySinavID(string sinavID)
        {
            return DAL.Find_BySinavID(sinavID);
        }

        /// <summary>
        /// okulOgretmenId defaults to null, and that null goes to the DAL unchanged when the caller
        /// omits it.
        /// </summary>
        public DataSet FindBySinavIdUseSinavSorulari(string sinavId, string okulOgretmenId = null)
        {
            return DAL.FindBySinavIdUseSinavSorulari(sinavId, okulOgretmenId);
        }

        public DataSet Find_KayitliOlanlarBySinavID(string sinavID)
        {
            return DAL.Find_KayitliOlanlarBySinavID(sinavID);
        }

        public DataSet FindSinavDersleriWithBolumKategoriBySinavID(string sinavID)
        {
            return DAL.FindSinavDersleriWithBolumKategoriBySinavID(sinavID);
        }

        public DataSet FindSinavDersleriWithBolumKategoriBySinavTurID(SinavTurleri sinavTurId)
        {
            return DAL.FindSinavDersleriWithBolumKategoriBySinavTurID(sinavTurId);
        }

        /// <summary>
        /// Builds partial objects from a reader run inside the caller's transaction. Only
        /// SinavDersID, SinavDersSabitID, SinavKategoriID and DersSoruSayisi are filled, so the
        /// decimals stay 0 and IsPrintable stays false. An empty result gives an empty list, not
        /// null.
        /// </summary>
        public static List<SinavDersleriBLL> FindBySinavDersleriUseList(string sinavID, DbTransaction transaction)
        {
            List<SinavDersleriBLL> SinavDersleriBLLList = new List<SinavDersleriBLL>();
            IDataReader reader = DAL.FindBySinavIDUseReader(sinavID, transaction);
            while (reader.Read())
            {
                SinavDersleriBLL p = new SinavDersleriBLL();
                p.SinavDersID = reader[DAL.FIELD_SINAVDERSID].ToString();
                // Here Convert.ToInt32 gets the raw value, unlike ConvertToEntity: a boxed number
                // converts directly, while DBNull throws InvalidCastException.
                p.SinavDersSabitID = Convert.ToInt32(reader[DAL.FIELD_SINAVDERSSABITID]);
                p.SinavKategoriID = reader[DAL.FIELD_SINAVKATEGORIID].ToString();
                p.DersSoruSayisi = Convert.ToInt32(reader[DAL.FIELD_DERSSORUSAYISI]);

                SinavDersleriBLLList.Add(p);
            }
            // Only the reader is closed here; the transaction stays open for the caller to commit
            // or roll back.
            reader.Close();

            return SinavDersleriBLLList;
        }

        /// <summary>
        /// Same mapping as the transactional overload, but the DAL query runs without a caller
        /// transaction.
        /// </summary>
        public static List<SinavDersleriBLL> FindBySinavDersleriUseList(string sinavID)
        {
            List<SinavDersleriBLL> SinavDersleriBLLList = new List<SinavDersleriBLL>();
            // This overload closes the reader before returning so its connection is released.
            IDataReader reader = DAL.FindBySinavIDUseReader(sinavID);
            while (reader.Read())
            {
                SinavDersleriBLL p = new SinavDersleriBLL();
                p.SinavDersID = reader[DAL.FIELD_SINAVDERSID].ToString();
                p.SinavDersSabitID = Convert.ToInt32(reader[DAL.FIELD_SINAVDERSSABITID]);
                p.SinavKategoriID = reader[DAL.FIELD_SINAVKATEGORIID].ToString();
                p.DersSoruSayisi = Convert.ToInt32(reader[DAL.FIELD_DERSSORUSAYISI]);

                SinavDersleriBLLList.Add(p);
            }
            reader.Close();
            return SinavDersleriBLLList;
        }

        /// <summary>
        /// Fills only the three ID properties; DersSoruSayisi is not read from this reader and
        /// stays 0.
        /// </summary>
        public static List<SinavDersleriBLL> SinavDersleriFindBySinavIdForOgrenciCevaplariUseList(string sinavID)
        {
            List<SinavDersleriBLL> SinavDersleriBLLList = new List<SinavDersleriBLL>();
            IDataReader reader = DAL.Find_SinavDersleriFindBySinavIDForOgrenciCevaplari(sinavID);
            while (reader.Read())
            {
                SinavDersleriBLL p = new SinavDersleriBLL();
                p.SinavDersID = reader[DAL.FIELD_SINAVDERSID].ToString();
                p.SinavDersSabitID = Convert.ToInt32(reader[DAL.FIELD_SINAVDERSSABITID]);
                p.SinavKategoriID = reader[DAL.FIELD_SINAVKATEGORIID].ToString();

                SinavDersleriBLLList.Add(p);
            }
            reader.Close();
            return SinavDersleriBLLList;
        }

        /// <summary>
        /// Looks rows up by sinavOptikFormId and fills the same three properties as the previous
        /// method, so DersSoruSayisi stays 0.
        /// </summary>
        public static List<SinavDersleriBLL> FindBySinavOptikFormId(string sinavOptikFormId)
        {
            List<SinavDersleriBLL> SinavDersleriBLLList = new List<SinavDersleriBLL>();
            IDataReader reader = DAL.FindBySinavOptikFormId(sinavOptikFormId);
            while (reader.Read())
            {
                SinavDersleriBLL p = new SinavDersleriBLL();
                p.SinavDersID = reader[DAL.FIELD_SINAVDERSID].ToString();
                p.SinavDersSabitID = Convert.ToInt32(reader[DAL.FIELD_SINAVDERSSABITID]);
                p.SinavKategoriID = reader[DAL.FIELD_SINAVKATEGORIID].ToString();

                SinavDersleriBLLList.Add(p);
            }
            reader.Close();
            return SinavDersleriBLLList;
        }

        public DataSet FindBySinavKategoriID(string sinavKategoriID)
        {
            return DAL.FindBySinavKategoriID(sinavKategoriID);
        }

        public DataSet FindBySinavKategoriIDWithHasYetki(string sinavKategoriID)
        {
            return DAL.FindBySinavKategoriIDWithHasYetki(sinavKategoriID);
        }

        /// <summary>
        /// Loads the row with this key into the current object, overwriting its properties in place
        /// instead of returning a new one.
        /// </summary>
        public void Get(string sinavDersID)
        {
            this.ConvertToEntity(DAL.GetByID(sinavDersID));
        }

        #region Save

        /// <summary>
        /// Returns whatever string DAL.Save produces. The write joins the caller's transaction and
        /// is not committed here.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return DAL.Save(this.ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Same write, with no caller transaction passed to the DAL.
        /// </summary>
        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }
        
        /// <summary>
        /// Runs the XML save in a transaction it obtains from the DAL and commits on success. On
        /// any exception it rolls back and rethrows with throw;, which keeps the original stack.
        /// The using block then disposes the transaction on both paths.
        /// </summary>
        public void SaveXML_WithSinavKategorileri(string derslerXML)
        {
            using (DbTransaction transaction = DAL.GetTransaction())
            { 
                try
                {
                    DAL.SaveXML_WithSinavKategorileri(derslerXML, transaction);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes by the given key only; this object's own properties are neither used nor
        /// cleared.
        /// </summary>
        public void Delete(string sinavDersID)
        {
            DAL.Delete(sinavDersID);
        }

        #endregion
    }
}
