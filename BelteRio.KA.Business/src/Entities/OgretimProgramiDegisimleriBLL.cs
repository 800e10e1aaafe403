using System;
using System.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.KA.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace BelteRio.KA.Business.Entities
{
    /// <summary>
    /// Business class-> ogretimprogramidegisimleri tablosuna ilişkin veri içerir.
    /// </summary>
    public class OgretimProgramiDegisimleriBLL : Entity
    {

        #region -Fields-

        /// <summary>
        /// ogretimprogramidegisimleri DAL nesnesi
        /// </summary>
        public static OgretimProgramiDegisimleriDAL DAL = new OgretimProgramiDegisimleriDAL();



        /// <summary>
        /// OgretimProgramiDegisimId alanının değişkeni
        /// </summary>
        private string _OgretimProgramiDegisimID;

        /// <summary>
        /// OgretimProgramiId alanının değişkeni
        /// </summary>
        private string _OgretimProgramiID;

        /// <summary>
        /// DugumId alanının değişkeni
        /// </summary>
        private string _DugumID;

        /// <summary>
        /// DegisimTurID alanının değişkeni
        /// </summary>
        private int _DegisimTurID;

        /// <summary>
        /// DegisimZamani alanının değişkeni
        /// </summary>
        private DateTime _DegisimZamani;

        /// <summary>
        /// DegisimOncesindekiAciklama alanının değişkeni
        /// </summary>
        private string _DegisimOncesindekiAciklama;

        /// <summary>
        /// DegisimOncesiDugumSira alanının değişkeni
        /// </summary>
        private int _DegisimOncesiDugumSira;

        /// <summary>
        /// DegisimOncesiDugumSure alanının değişkeni
        /// </summary>
        private decimal _DegisimOncesiDugumSure;

        /// <summary>
        /// DegisimOncesiEgitimBaslangicTarihi alanının değişkeni
        /// </summary>
        private DateTime? _DegisimOncesiEgitimBaslangicTarihi;
        #endregion

        #region -Properties-

        /// <summary>
        /// OgretimProgramiDegisimID alanının değişkeni
        /// </summary>
        public string OgretimProgramiDegisimID
        {
            get
            {
                return _OgretimProgramiDegisimID;
            }
            set
            {
                _OgretimProgramiDegisimID = value;
            }
        }

        /// <summary>
        /// OgretimProgramiID alanının değişkeni
        /// </summary>
        public string OgretimProgramiID
        {
            get
            {
                return _OgretimProgramiID;
            }
            set
            {
                _OgretimProgramiID = value;
            }
        }

        /// <summary>
        /// DugumID alanının değişkeni
        /// </summary>
        public string DugumID
        {
            get
            {
                return _DugumID;
            }
            set
            {
                _DugumID = value;
            }
        }

        /// <summary>
        /// DegisimTurID alanının değişkeni
        /// </summary>
        public int DegisimTurID
        {
            get
            {
                return _DegisimTurID;
            }
            set
            {
                _DegisimTurID = value;
            }
        }

        /// <summary>
        /// DegisimZamani alanının değişkeni
        /// </summary>
        public DateTime DegisimZamani
        {
            get
            {
                return _DegisimZamani;
            }
            set
            {
                _DegisimZamani = value;
            }
        }

        /// <summary>
        /// DegisimOncesindekiAciklama alanının değişkeni
        /// </summary>
        public string DegisimOncesindekiAciklama
        {
            get
            {
                return _DegisimOncesindekiAciklama;
            }
            set
            {
                _DegisimOncesindekiAciklama = value;
            }
        }

        /// <summary>
        /// DegisimOncesiDugumSira alanının değişkeni
        /// </summary>
        public int DegisimOncesiDugumSira
        {
            get
            {
                return _DegisimOncesiDugumSira;
            }
            set
            {
                _DegisimOncesiDugumSira = value;
            }
        }

        /// <summary>
        /// DegisimOncesiDugumSure alanının değişkeni
        /// </summary>
        public decimal DegisimOncesiDugumSure
        {
            get
            {
                return _DegisimOncesiDugumSure;
            }
            set
            {
                _DegisimOncesiDugumSure = value;
            }
        }

        /// <summary>
        /// DegisimOncesiEgitimBaslangicTarihi alanının değişkeni
        /// </summary>
        public DateTime? DegisimOncesiEgitimBaslangicTarihi
        {
            get
            {
                return _DegisimOncesiEgitimBaslangicTarihi;
            }
            set
            {
                _DegisimOncesiEgitimBaslangicTarihi = value;
            }
        }
        #endregion

        #region -Construction-

        /// <summary>
        /// Varsayılan boş oluşturucu
        ///
        /// </summary>
        public OgretimProgramiDegisimleriBLL() { }

        /// <summary>
        /// ogretimprogramidegisimleri tablosu alan değerlerini alan oluşturucu
        /// </summary>
        /// <param name="ogretimProgramiDegisimID">OgretimProgramiDegisimID değeri</param>
        /// <param name="ogretimProgramiID">OgretimProgramiID değeri</param>
        /// <param name="dugumID">DugumID değeri</param>
        /// <param name="degisimTurID">DegisimTurID değeri</param>
        /// <param name="degisimZamani">DegisimZamani değeri</param>
        /// <param name="degisimOncesindekiAciklama">DegisimOncesindekiAciklama değeri</param>
        /// <param name="degisimOncesiDugumSira">DegisimOncesiDugumSira değeri</param>
        /// <param name="degisimOncesiDugumSure">DegisimOncesiDugumSure değeri</param>
        /// <param name="degisimOncesiEgitimBaslangicTarihi">DegisimOncesiEgitimBaslangicTarihi değeri</param>
        public OgretimProgramiDegisimleriBLL(string ogretimProgramiDegisimID, string ogretimProgramiID, string dugumID, int degisimTurID, DateTime degisimZamani, string degisimOncesindekiAciklama, int degisimOncesiDugumSira, decimal degisimOncesiDugumSure, DateTime degisimOncesiEgitimBaslangicTarihi)
        {
            OgretimProgramiDegisimID = ogretimProgramiDegisimID;
            OgretimProgramiID = ogretimProgramiID;
            DugumID = dugumID;
            DegisimTurID = degisimTurID;
            DegisimZamani = degisimZamani;
            DegisimOncesindekiAciklama = degisimOncesindekiAciklama;
            DegisimOncesiDugumSira = degisimOncesiDugumSira;
            DegisimOncesiDugumSure = degisimOncesiDugumSure;
            DegisimOncesiEgitimBaslangicTarihi = degisimOncesiEgitimBaslangicTarihi;
        }
        #endregion

        #region -IBusinessEntity Members-

        /// <summary>
        /// DataRow nesnesi içerisindeki kolonların mapping kuralına göre
        /// sınıfın özelliklerine aktarılması
        /// </summary>
        /// <param name="dataRow">Kolonların aktarılacağı data row objesi</param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;
            OgretimProgramiDegisimID = dataRow[DAL.FIELD_OGRETIMPROGRAMIDEGISIMID].ToString();
            OgretimProgramiID = dataRow[DAL.FIELD_OGRETIMPROGRAMIID].ToString();
            DugumID = dataRow[DAL.FIELD_DUGUMID].ToString();
            DegisimTurID = Convert.ToInt32(dataRow[DAL.FIELD_DEGISIMTURID].ToString());
            DegisimZamani = Convert.ToDateTime(dataRow[DAL.FIELD_DEGISIMZAMANI].ToString());
            DegisimOncesindekiAciklama = dataRow[DAL.FIELD_DEGISIMONCESINDEKIACIKLAMA].ToString();
            DegisimOncesiDugumSira = Convert.ToInt32(dataRow[DAL.FIELD_DEGISIMONCESIDUGUMSIRA].ToString());
            DegisimOncesiDugumSure = Convert.ToDecimal(dataRow[DAL.FIELD_DEGISIMONCESIDUGUMSURE].ToString());
            DegisimOncesiEgitimBaslangicTarihi = dataRow[DAL.FIELD_DEGISIMONCESIEGITIMBASLANGICTARIHI] is DBNull ? (DateTime?)null : Convert.ToDateTime(dataRow[DAL.FIELD_DEGISIMONCESIEGITIMBASLANGICTARIHI].ToString());
        }

        /// <summary>
        /// Sınıfın özelliklerinin mapping kuralına göre key-value çiftleri 
        /// olarak IDictionary'a dönüştürülmesi
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_OGRETIMPROGRAMIDEGISIMID, OgretimProgramiDegisimID);
            parameters.Add(DAL.FIELD_OGRETIMPROGRAMIID, OgretimProgramiID);
            parameters.Add(DAL.FIELD_DUGUMID, DugumID);
            parameters.Add(DAL.FIELD_DEGISIMTURID, DegisimTurID);
            parameters.Add(DAL.FIELD_DEGISIMZAMANI, DegisimZamani);
            parameters.Add(DAL.FIELD_DEGISIMONCESINDEKIACIKLAMA, DegisimOncesindekiAciklama);
            parameters.Add(DAL.FIELD_DEGISIMONCESIDUGUMSIRA, DegisimOncesiDugumSira);
            parameters.Add(DAL.FIELD_DEGISIMONCESIDUGUMSURE, DegisimOncesiDugumSure);
            parameters.Add(DAL.FIELD_DEGISIMONCESIEGITIMBASLANGICTARIHI, DegisimOncesiEgitimBaslangicTarihi);
            return parameters;
        }
        #endregion

        #region -Virtual Members-

        /// <summary>
        /// Sınıfın üretilmesi için gerekli metod
        /// </summary>
        public override Entity GetInstance()
        {
            return new OgretimProgramiDegisimleriBLL();
        }
        #endregion

        /// <summary>
        /// ogretimprogramidegisimleri tüm kayıtları
        /// </summary>
        public DataSet Find()
        {
            OgretimProgramiDegisimleriDAL dal = new OgretimProgramiDegisimleriDAL();
            DataSet ds = dal.Find();
            return ds;
        }

        /// <summary>
        /// Öğretim Programı ID'ye göre ogretimprogramidegisimleri tablosunda bulunan Degisim Kombinasyonlarını alır
        /// </summary>
        /// <returns>Dataset</returns>
        public DataSet FindDegisimZamanlari(string ogretimProgramiID)
        {
            OgretimProgramiDegisimleriDAL dal = new OgretimProgramiDegisimleriDAL();
            DataSet ds = dal.FindDegisimZamanlari(ogretimProgramiID);
            return ds;
        }

        /// <summary>
        /// ogretimprogramidegisimleri tablosundan gelen değer ile uyuşan tekil kayıt
        /// </summary>
        /// <param name="ogretimProgramiDegisimID">OgretimProgramiDegisimID değeri</param>
        public DataRow Get(string ogretimProgramiDegisimID)
        {
            OgretimProgramiDegisimleriDAL dal = new OgretimProgramiDegisimleriDAL();
            DataRow dr = dal.Get(ogretimProgramiDegisimID);
            return dr;
        }

        /// <summary>
        /// Yeni kayıt eklenmesi  ya da var olan kaydın
        /// güncellenmesi -INSERT | UPDATE
        /// </summary>
        public string Save()
        {
            OgretimProgramiDegisimleriDAL dal = new OgretimProgramiDegisimleriDAL();
            return dal.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Param olarak gelen kaydın silinmesi
        /// </summary>
        /// <param name="ogretimProgramiDegisimID">OgretimProgramiDegisimID alanının değeri</param>
        public bool Delete(string ogretimProgramiDegisimID)
        {
            bool success;
            using (DbTransaction transaction = new BelteRio.GNL.Data.DAL().GetTransaction())
            {
                try
                {
                    OgretimProgramiDegisimleriDAL dal = new OgretimProgramiDegisimleriDAL();
                    dal.Delete(ogretimProgramiDegisimID, transaction);
                    transaction.Commit();
                    success = true;
                }
                catch
                {
                    transaction.Rollback();
                    success = false;
                }
            }
            return success;
        }
    }
}
