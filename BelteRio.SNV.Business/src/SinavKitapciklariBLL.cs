/*
 * Represents one booklet of an exam: its type, name, description, creation time, binary content
 * and a lazily created list of its questions. Rows arrive either as a DataRow through
 * ConvertToEntity or through a data reader in the two FindBySinavIDUseList overloads. Those
 * overloads build a full object per row and load each booklet's questions through
 * SinavKitapcikSorulariBLL before adding it. Writes go through ConvertToParameterArray and the
 * static DAL. The question list is not in the parameter set, so Save sends only the booklet's own
 * columns.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Marked Serializable, so every field, including the content bytes and the question list, is
    /// included when an object is serialized. With a non-empty list, SinavKitapcikSorulariBLL must
    /// itself be serializable for that to succeed.
    /// </summary>
    [Serializable]
    public class SinavKitapciklariBLL : Entity
    {
        #region Fields
        /// <summary>
        /// Shared by all instances and by the static finder methods below.
        /// </summary>
        public static SinavKitapciklariDAL DAL = new SinavKitapciklariDAL();

        private string _SinavKitapcikID;
        private string _SinavID;
        private KitapcikTurleri _KitapcikTurID;
        private string _KitapcikAdi;
        private string _KitapcikAciklamasi;
        private DateTime _OlusturulmaTarihi;
        private byte[] _KitapcikIcerigi;
        /// <summary>
        /// Stays null until the SinavKitapcikSorulari getter first runs or a list is assigned.
        /// </summary>
        private List<SinavKitapcikSorulariBLL> _SinavKitapcikSorulari; 
        #endregion

        #region Constructor
        public SinavKitapciklariBLL() { }

        public SinavKitapciklariBLL(System.String sinavKitapcikID, System.String sinavID, KitapcikTurleri kitapcikTurID, System.String kitapcikAdi, System.String kitapcikAciklamasi, DateTime olusturulmaTarihi, byte[] kitapcikIcerigi)
        {
            this.SinavKitapcikID = sinavKitapcikID;
            this.SinavID = sinavID;
            this.KitapcikTurID = kitapcikTurID;
            this.KitapcikAdi = kitapcikAdi;
            this.KitapcikAciklamasi = kitapcikAciklamasi;
            this.OlusturulmaTarihi = olusturulmaTarihi;
            this.KitapcikIcerigi = kitapcikIcerigi;
        }

        #endregion

        #region Members
        public string SinavKitapcikID
        {
            get { return this._SinavKitapcikID; }
            set { _SinavKitapcikID = value; }
        }

        public string SinavID
        {
            get { return this._SinavID; }
            set { _SinavID = value; }
        }

        public KitapcikTurleri KitapcikTurID
        {
            get { return this._KitapcikTurID; }
            set { _KitapcikTurID = value; }
        }

        public string KitapcikAdi
        {
            get { return this._KitapcikAdi; }
            set { _KitapcikAdi = value; }
        }

        public string KitapcikAciklamasi
        {
            get { return this._KitapcikAciklamasi; }
            set { _KitapcikAciklamasi = value; }
        }

        public DateTime OlusturulmaTarihi
        {
            get { return this._OlusturulmaTarihi; }
            set { _OlusturulmaTarihi = value; }
        }

        public byte[] KitapcikIcerigi
        {
            get { return this._KitapcikIcerigi; }
            set { _KitapcikIcerigi = value; }
        }

        public List<SinavKitapcikSorulariBLL> SinavKitapcikSorulari
        {
            // The getter never returns null. A null field, including one set to null through the
            // setter, is replaced by a new empty list on the next read.
            get 
            {
                if (this._SinavKitapcikSorulari == null)
                    this._SinavKitapcikSorulari = new List<SinavKitapcikSorulariBLL>();
                return _SinavKitapcikSorulari; 
            }
            set { _SinavKitapcikSorulari = value; }
        }
        #endregion

        #region Entity Members
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            SinavKitapcikID = dataRow[DAL.FIELD_SINAVKITAPCIKID].ToString();
            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            // The type is parsed from the column's text and then cast. The enum cast does not
            // check range, so a stored 7 becomes (KitapcikTurleri)7 even if no member has that
            // value. An empty or DBNull column makes Convert.ToInt32 throw FormatException.
            KitapcikTurID = (KitapcikTurleri)Convert.ToInt32(dataRow[DAL.FIELD_KITAPCIKTURID].ToString());
            KitapcikAdi = dataRow[DAL.FIELD_KITAPCIKADI].ToString();
            KitapcikAciklamasi = dataRow[DAL.FIELD_KITAPCIKACIKLAMASI].ToString();
            // The date goes through text, so Convert.ToDateTime parses it with the current
            // culture's format.
            OlusturulmaTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_OLUSTURULMATARIHI].ToString());
            // Content is assigned only when the column is not DBNull. Otherwise the previous value
            // stays, which is null on a freshly created object.
            if (dataRow[DAL.FIELD_KITAPCIKICERIGI] != DBNull.Value)
                KitapcikIcerigi = (byte[])dataRow[DAL.FIELD_KITAPCIKICERIGI];
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVKITAPCIKID, SinavKitapcikID);
            parameters.Add(DAL.FIELD_SINAVID, SinavID);
            // The enum value itself is added, not its integer, so the DAL receives a
            // KitapcikTurleri.
            parameters.Add(DAL.FIELD_KITAPCIKTURID, KitapcikTurID);
            parameters.Add(DAL.FIELD_KITAPCIKADI, KitapcikAdi);
            parameters.Add(DAL.FIELD_KITAPCIKACIKLAMASI, KitapcikAciklamasi);
            parameters.Add(DAL.FIELD_OLUSTURULMATARIHI, OlusturulmaTarihi);
            parameters.Add(DAL.FIELD_KITAPCIKICERIGI, KitapcikIcerigi);

            return parameters;
        }
        public override Entity GetInstance()
        {
            return new SinavKitapciklariBLL();
        }
        #endregion

        #region Find
        public DataSet Find(string sinavID)
        {
            return DAL.Find(sinavID);
        }
        /// <summary>
        /// Maps each reader row the same way ConvertToEntity maps a DataRow, but runs the booklet
        /// query with the given transaction. For each booklet, a separate call loads its questions
        /// while this reader is still open, so N booklets mean N further question lookups. An empty
        /// result gives an empty list, not null.
        /// </summary>
        public static List<SinavKitapciklariBLL> FindBySinavIDUseList(string sinavID, DbTransaction transaction)
        {
            List<SinavKitapciklariBLL> ret = new List<SinavKitapciklariBLL>();
            IDataReader dr = DAL.FindBySinavIDUseReader(sinavID, transaction);
            while (dr.Read())
            {
                SinavKitapciklariBLL p = new SinavKitapciklariBLL();

                p.SinavKitapcikID = dr[DAL.FIELD_SINAVKITAPCIKID].ToString();
                p.SinavID = dr[DAL.FIELD_SINAVID].ToString();
                p.KitapcikTurID = (KitapcikTurleri)Convert.ToInt32(dr[DAL.FIELD_KITAPCIKTURID].ToString());
                p.KitapcikAdi = dr[DAL.FIELD_KITAPCIKADI].ToString();
                p.KitapcikAciklamasi = dr[DAL.FIELD_KITAPCIKACIKLAMASI].ToString();
                p.OlusturulmaTarihi = Convert.ToDateTime(dr[DAL.FIELD_OLUSTURULMATARIHI].ToString());
                if (dr[DAL.FIELD_KITAPCIKICERIGI] != DBNull.Value)
                    p.KitapcikIcerigi = (byte[])dr[DAL.FIELD_KITAPCIKICERIGI];
                // Assigning through the setter replaces the lazily created list with the one
                // loaded for this booklet's SinavKitapcikID.
                p.SinavKitapcikSorulari = SinavKitapcikSorulariBLL.FindBySinavKitapcikIDUseList(p.SinavKitapcikID);

                ret.Add(p);
            }
            if (!dr.IsClosed)
                dr.Close();
            return ret;
        }
        /// <summary>
        /// Copy of the overload above without a transaction. The two loop bodies map the same
        /// columns and must be kept in step when a column changes.
        /// </summary>
        public static List<SinavKitapciklariBLL> FindBySinavIDUseList(string sinavID)
        {
            List<SinavKitapciklariBLL> ret = new List<SinavKitapciklariBLL>();
            IDataReader dr = DAL.FindBySinavIDUseReader(sinavID);
            while (dr.Read())
            {
                SinavKitapciklariBLL p = new SinavKitapciklariBLL();

                p.SinavKitapcikID = dr[DAL.FIELD_SINAVKITAPCIKID].ToString();
                p.SinavID = dr[DAL.FIELD_SINAVID].ToString();
                p.KitapcikTurID = (KitapcikTurleri)Convert.ToInt32(dr[DAL.FIELD_KITAPCIKTURID].ToString());
                p.KitapcikAdi = dr[DAL.FIELD_KITAPCIKADI].ToString();
                p.KitapcikAciklamasi = dr[DAL.FIELD_KITAPCIKACIKLAMASI].ToString();
                p.OlusturulmaTarihi = Convert.ToDateTime(dr[DAL.FIELD_OLUSTURULMATARIHI].ToString());
                if (dr[DAL.FIELD_KITAPCIKICERIGI] != DBNull.Value)
                    p.KitapcikIcerigi = (byte[])dr[DAL.FIELD_KITAPCIKICERIGI];
                p.SinavKitapcikSorulari = SinavKitapcikSorulariBLL.FindBySinavKitapcikIDUseList(p.SinavKitapcikID);

                ret.Add(p);
            }
            if (!dr.IsClosed)
                dr.Close();
            return ret;
        }
        #endregion

        #region Get
        /// <summary>
        /// Loads into this object. A null row from GetByID leaves the properties unchanged.
        /// </summary>
        public void Get(string sinavKitapcikID)
        {
            ConvertToEntity(DAL.GetByID(sinavKitapcikID));
        }
        #endregion

        #region Save
        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }
        /// <summary>
        /// Hands booklet creation for the exam to the DAL. Nothing is loaded into this object
        /// afterwards.
        /// </summary>
        public void CreateSinavKitapciklari(string sinavID)
        {
            DAL.CreateSinavKitapciklari(sinavID);
        }
        #endregion
        #region Delete
        public void Delete(string sinavKitapcikID)
        {
            DAL.Delete(sinavKitapcikID);
        }
        /// <summary>
        /// Deletes by exam identifier, unlike Delete above, which takes a booklet identifier.
        /// </summary>
        public void DeleteBySinavID(string sinavID)
        {
            DAL.DeleteBySinavID(sinavID);
        }
        #endregion
    }
}
