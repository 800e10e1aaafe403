/*
 * Represents a SinavPuanTipleri record that ties a SinavID to a PuanTipleri enum value and five
 * decimal settings. It maps the record between DataRow and parameter-dictionary form. Unlike the
 * string-based conversions in the other entities, it reads the numeric columns by direct cast, so
 * their stored types must match exactly. Find, Get, Save and Delete forward to a shared static
 * DAL.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.OD.Data;
using BelteRio.OD.Enumeration;

namespace BelteRio.OD.Business.Entities
{
    public class SinavPuanTipleriBLL : Entity
    {
        public static SinavPuanTipleriDAL DAL = new SinavPuanTipleriDAL();

        private string _SinavPuanTipID;

        public string SinavPuanTipID
        {
            get { return _SinavPuanTipID; }
            set { _SinavPuanTipID = value; }
        }

        private string _SinavID;

        public string SinavID
        {
            get { return _SinavID; }
            set { _SinavID = value; }
        }

        private PuanTipleri _PuanTipID;

        public PuanTipleri PuanTipID
        {
            get { return _PuanTipID; }
            set { _PuanTipID = value; }
        }

        private decimal _TabanPuan;

        public decimal TabanPuan
        {
            get { return _TabanPuan; }
            set { _TabanPuan = value; }
        }

        private decimal _EnKucukPuan;

        public decimal EnKucukPuan
        {
            get { return _EnKucukPuan; }
            set { _EnKucukPuan = value; }
        }

        private decimal _EnBuyukPuan;

        public decimal EnBuyukPuan
        {
            get { return _EnBuyukPuan; }
            set { _EnBuyukPuan = value; }
        }

        private decimal _ToplamSabiti;

        public decimal ToplamSabiti
        {
            get { return _ToplamSabiti; }
            set { _ToplamSabiti = value; }
        }

        private decimal _CarpimSabiti;

        public decimal CarpimSabiti
        {
            get { return _CarpimSabiti; }
            set { _CarpimSabiti = value; }		
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // The two ids are read through ToString, so a DBNull here becomes an empty string
            // instead of failing.
            SinavPuanTipID = dataRow[DAL.FIELD_SINAVPUANTIPID].ToString();
            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            // The column is unboxed to int before the enum conversion, so it must hold an Int32. A
            // DBNull or a value of another numeric type such as long throws InvalidCastException.
            // A stored 2 becomes (PuanTipleri)2 even when no enum member has that value.
            PuanTipID = (PuanTipleri)(int)dataRow[DAL.FIELD_PUANTIPID];
            // These direct casts need decimal-typed columns. A DBNull in any of the five throws
            // InvalidCastException.
            TabanPuan = (decimal)dataRow[DAL.FIELD_TABANPUAN];
            EnKucukPuan = (decimal)dataRow[DAL.FIELD_ENKUCUKPUAN];
            EnBuyukPuan = (decimal)dataRow[DAL.FIELD_ENBUYUKPUAN];
            ToplamSabiti = (decimal)dataRow[DAL.FIELD_TOPLAMSABITI];
            CarpimSabiti = (decimal)dataRow[DAL.FIELD_CARPIMSABITI];
        }

        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            IDictionary dictionary = new System.Collections.Generic.Dictionary<string, object>();

            dictionary.Add(DAL.FIELD_SINAVPUANTIPID, SinavPuanTipID);
            dictionary.Add(DAL.FIELD_SINAVID, SinavID);
            // The enum is stored as a boxed PuanTipleri value, not as a plain int, so the DAL
            // receives the enum type.
            dictionary.Add(DAL.FIELD_PUANTIPID, PuanTipID);
            dictionary.Add(DAL.FIELD_TABANPUAN, TabanPuan);
            dictionary.Add(DAL.FIELD_ENKUCUKPUAN, EnKucukPuan);
            dictionary.Add(DAL.FIELD_ENBUYUKPUAN, EnBuyukPuan);
            dictionary.Add(DAL.FIELD_TOPLAMSABITI, ToplamSabiti);
            dictionary.Add(DAL.FIELD_CARPIMSABITI, CarpimSabiti);

            return dictionary;
        }

        public override Entity GetInstance()
        {
            return new SinavPuanTipleriBLL();
        }

        public DataSet Find(string sinavID)
        {
            // Returns the DAL's DataSet for sinavID as is, without building SinavPuanTipleriBLL
            // objects.
            return DAL.Find(sinavID);
        }

        public void Get(string sinavPuanTipID)
        {
            // If GetByID returns null, ConvertToEntity returns early and this object keeps its
            // earlier values.
            this.ConvertToEntity(DAL.GetByID(sinavPuanTipID));
        }

        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }

        public void Delete(string sinavPuanTipID)
        {
            DAL.Delete(sinavPuanTipID);
        }
    }
}
