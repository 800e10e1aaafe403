/*
 * Holds one calendar entry, made of an ID, a DersYili reference, a TatilTur reference and a date.
 * It maps that entry between a DataRow and a parameter dictionary keyed by TakvimDAL column names,
 * and forwards listing and batch saving to a static TakvimDAL.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// Summary description for TakvimBLL.
    /// </summary>
    public class TakvimBLL : Entity
    {
        /// <summary>
        /// Shared by every instance and the static Find; it also supplies the FIELD_ names used as
        /// keys.
        /// </summary>
        public static TakvimDAL DAL = new TakvimDAL();

        #region Definitions
        private string _TakvimID = string.Empty;
        private string _DersYiliID = string.Empty;
        private string _TatilTurID = string.Empty;
        /// <summary>
        /// Stays null unless set; the parameterised constructor always sets it because it takes a
        /// non-nullable DateTime.
        /// </summary>
        private DateTime? _Tarih = null;
        #endregion

        #region Properties
        public string TakvimID
        {
            get { return _TakvimID; }
            set { _TakvimID = value; }
        }

        public string DersYiliID
        {
            get { return _DersYiliID; }
            set { _DersYiliID = value; }
        }

        public string TatilTurID
        {
            get { return _TatilTurID; }
            set { _TatilTurID = value; }
        }

        public DateTime? Tarih
        {
            get { return _Tarih; }
            set { _Tarih = value; }
        }
        #endregion

        #region Constructors
        public TakvimBLL() { }

        /// <summary>
        /// Dolu, eksiksiz bir BLL döndürür.
        /// </summary>
        /// <param name="takvimId">Takvim için olan özgün kimlik</param>
        /// <param name="dersYiliId">Sene ile  referans olan kimlik</param>
        /// <param name="tatilTurId">Tatil Türleri ile  referans olan kimlik</param>
        /// <param name="tarih">Takvim için olan tarih</param>
        public TakvimBLL(string takvimId, string dersYiliId, string tatilTurId, DateTime tarih)
        {
            this.TakvimID = takvimId;
            this.DersYiliID = dersYiliId;
            this.TatilTurID = tatilTurId;
            this.Tarih = tarih;
        }
        #endregion

        #region Methods
        public override Entity GetInstance()
        {
            return new TakvimBLL();
        }

        #region Entity Valeues
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves the properties unchanged.
            if (dataRow == null) return;

            // ID columns go through ToString, so a DBNull value gives an empty string rather than
            // null.
            this.TakvimID = dataRow[DAL.FIELD_TAKVIMID].ToString();
            this.DersYiliID = dataRow[DAL.FIELD_DERSYILIID].ToString();
            this.TatilTurID = dataRow[DAL.FIELD_TATILTURID].ToString();
            // The cast needs DbNullToNull to return null or a boxed DateTime.
            this.Tarih = (DateTime?)DbNullToNull(dataRow[DAL.FIELD_TARIH]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Tarih goes in as a nullable; when it has no value, the dictionary entry is null.
            IDictionary hashTable = new Dictionary<string, object>();
            hashTable.Add(DAL.FIELD_TAKVIMID, this.TakvimID);
            hashTable.Add(DAL.FIELD_DERSYILIID, this.DersYiliID);
            hashTable.Add(DAL.FIELD_TATILTURID, this.TatilTurID);
            hashTable.Add(DAL.FIELD_TARIH, this.Tarih);
            return hashTable;
        }
        #endregion

        /// <summary>
        /// Tum liste dolduracak bilgileri getirir.
        /// </summary>
        /// <returns>DataSet</returns>
        public static DataSet Find(string dersYiliId)
        {
            // Returns the DAL's DataSet for the given dersYiliId unchanged.
            return DAL.Find(dersYiliId);
        }


        /// <summary>
        /// Yada birden fazla kayit gonderildiginde toplu olarak kayit eder.
        /// </summary>
        public bool SaveBatch(string xmlData, string dersYiliID)
        {
            // Instance method but reads no instance state; the XML and dersYiliID go straight to
            // the DAL, and its bool result is returned.
            return DAL.SaveBatch(xmlData, dersYiliID);

        }

        #endregion
    }
}
