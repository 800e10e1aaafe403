/*
 * Maps one course-constant row between the database and an object. ConvertToEntity fills the
 * properties from a DataRow, and ConvertToParameterArray turns them back into a map keyed by the
 * DAL's column names. The lookup methods load a row through the shared static DAL and hand it to
 * ConvertToEntity, so they change this instance in place. Save sends the map back through the same
 * DAL inside the caller's transaction. GetMaxSinavDersSabitIDSira and
 * DeleteByBolumKategoriIdDersId only forward their arguments and read no instance state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Course constant of an exam section category (BolumKategoriID). Its id is an Int32 numbered
    /// by the callers. Written from its callers over SinavDersSabitleriDAL.
    /// </summary>
    public class SinavDersSabitleriBLL : Entity
    {
        #region Fields
        private int _SinavDersSabitID;
        private int _BolumKategoriID;
        private string _DersID;
        private int _Sira;
        private int _SoruSayisi;
        private string _DersKodu;

        /// <summary>
        /// One data access object shared by every instance. Its FIELD_ names are the keys both for
        /// reading rows and for building the parameter map, so the two directions always use the
        /// same columns.
        /// </summary>
        public static SinavDersSabitleriDAL DAL = new SinavDersSabitleriDAL();
        #endregion

        #region Constructor
        public SinavDersSabitleriBLL() { }
        #endregion

        #region Members
        public int SinavDersSabitID
        {
            get { return _SinavDersSabitID; }
            set { _SinavDersSabitID = value; }
        }

        public int BolumKategoriID
        {
            get { return _BolumKategoriID; }
            set { _BolumKategoriID = value; }
        }

        public string DersID
        {
            get { return _DersID; }
            set { _DersID = value; }
        }

        public int Sira
        {
            get { return _Sira; }
            set { _Sira = value; }
        }

        public int SoruSayisi
        {
            get { return _SoruSayisi; }
            set { _SoruSayisi = value; }
        }

        public string DersKodu
        {
            get { return _DersKodu; }
            set { _DersKodu = value; }
        }
        #endregion

        #region Entity Members
        /// <summary>
        /// A null row leaves every property unchanged, so a lookup that finds nothing keeps
        /// SinavDersSabitID at 0 on a new entity.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // Convert.ToInt32 throws InvalidCastException on a DBNull column, so the integer
            // columns must hold values; the string columns turn DBNull into an empty string
            // through ToString. A column missing from the row makes the indexer throw after
            // earlier properties were already set.
            SinavDersSabitID = Convert.ToInt32(dataRow[DAL.FIELD_SINAVDERSSABITID]);
            BolumKategoriID = Convert.ToInt32(dataRow[DAL.FIELD_BOLUMKATEGORIID]);
            DersID = dataRow[DAL.FIELD_DERSID].ToString();
            Sira = Convert.ToInt32(dataRow[DAL.FIELD_SIRA]);
            SoruSayisi = Convert.ToInt32(dataRow[DAL.FIELD_SORUSAYISI]);
            DersKodu = dataRow[DAL.FIELD_DERSKODU].ToString();
        }

        /// <summary>
        /// Builds a new map on each call from the current property values. The identifier is
        /// included, so Save sends whatever SinavDersSabitID the caller set, 0 on a fresh instance.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVDERSSABITID, SinavDersSabitID);
            parameters.Add(DAL.FIELD_BOLUMKATEGORIID, BolumKategoriID);
            parameters.Add(DAL.FIELD_DERSID, DersID);
            parameters.Add(DAL.FIELD_SIRA, Sira);
            parameters.Add(DAL.FIELD_SORUSAYISI, SoruSayisi);
            parameters.Add(DAL.FIELD_DERSKODU, DersKodu);
            return parameters;
        }

        /// <summary>
        /// Lets code that holds only an Entity create a new, empty object of this concrete type.
        /// </summary>
        public override Entity GetInstance()
        {
            return new SinavDersSabitleriBLL();
        }
        #endregion

        #region Get
        /// <summary>
        /// Loads in place. On a reused instance, a null row from the DAL leaves the previous
        /// record's values, so load into a fresh instance when the result must be known.
        /// </summary>
        public void Get(int sinavDersSabitID)
        {
            ConvertToEntity(DAL.Get(sinavDersSabitID));
        }

        /// <summary>
        /// Loads the constant of the category and course into this instance, inside the caller's
        /// transaction.
        /// </summary>
        public void FindByBolumKategoriIdDersId(BolumKategorileri bolumKategoriId, string dersId, DbTransaction transaction)
        {
            ConvertToEntity(DAL.FindByBolumKategoriIdDersId(bolumKategoriId, dersId, transaction));
        }

        /// <summary>
        /// Highest id and highest order number of the category, in the first row.
        /// </summary>
        public DataTable GetMaxSinavDersSabitIDSira(int bolumKategoriId)
        {
            return DAL.GetMaxSinavDersSabitIDSira(bolumKategoriId);
        }
        #endregion

        #region Save
        /// <summary>
        /// Passes the current property values and the caller's transaction through; the returned
        /// string is the DAL's result unchanged.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }
        #endregion

        #region Delete
        public void DeleteByBolumKategoriIdDersId(BolumKategorileri bolumKategoriId, string dersId, DbTransaction transaction)
        {
            DAL.DeleteByBolumKategoriIdDersId(bolumKategoriId, dersId, transaction);
        }
        #endregion
    }
}
