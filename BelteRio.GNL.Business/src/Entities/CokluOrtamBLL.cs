/*
 * Carries one media record: ID, status, uploader, file path, upload date, view and vote counters,
 * and video and active flags. ConvertToEntity fills these from a DataRow by literal column names,
 * and ConvertToParameterArray writes them out under the same names for Save to hand to
 * CokluOrtamDAL. Find and Get are static and return the DAL's DataSet without filling an instance,
 * so a caller who wants an object must pass a row from that result to ConvertToEntity.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// Coklu Ortam Tablosunu Temsil Eden Business Class
    /// </summary>
    public class CokluOrtamBLL : Entity
    {
        #region Public Properties

        public string CokluOrtamID
        {
            get { return cokluOrtamID; }
            set { cokluOrtamID = value; }
        }

        public CokluOrtamDurumu CokluOrtamDurumu
        {
            get { return cokluOrtamDurumu; }
            set { cokluOrtamDurumu = value; }
        }

        public string YukleyenKisiID
        {
            get { return yukleyenKisiID; }
            set { yukleyenKisiID = value; }
        }

        public string DosyaYolu
        {
            get { return dosyaYolu; }
            set { dosyaYolu = value; }
        }

        public DateTime YuklenmeTarihi
        {
            get { return yuklenmeTarihi; }
            set { yuklenmeTarihi = value; }
        }

        public long IzlenmeSayisi
        {
            get { return izlenmeSayisi; }
            set { izlenmeSayisi = value; }
        }

        public long OylanmaSayisi
        {
            get { return oylanmaSayisi; }
            set { oylanmaSayisi = value; }
        }

        public long ToplamOy
        {
            get { return toplamOy; }
            set { toplamOy = value; }
        }

        public bool Video
        {
            get { return video; }
            set { video = value; }
        }

        public bool Aktif
        {
            get { return aktif; }
            set { aktif = value; }
        }

        #endregion

        #region Private Fields

        private string cokluOrtamID = string.Empty;
        /// <summary>
        /// Starts at the enum's zero value; the counters, flags and date start at 0, false and
        /// DateTime.MinValue until set or loaded.
        /// </summary>
        private CokluOrtamDurumu cokluOrtamDurumu;
        private string yukleyenKisiID = string.Empty;
        private string dosyaYolu = string.Empty;
        private DateTime yuklenmeTarihi;
        private long izlenmeSayisi;
        private long oylanmaSayisi;
        private long toplamOy;
        private bool video;
        private bool aktif;

        #endregion
        
        #region Constructors

        public CokluOrtamBLL()
        {
        }

        public CokluOrtamBLL(string cokluOrtamID, CokluOrtamDurumu cokluOrtamDurumu, string yukleyenKisiID,
                             string dosyaYolu, DateTime yuklenmeTarihi, long izlenmeSayisi, long oylanmaSayisi,
                             long toplamOy, bool video, bool aktif)
        {

            this.CokluOrtamID = cokluOrtamID;
            this.CokluOrtamDurumu = cokluOrtamDurumu;
            this.YukleyenKisiID = yukleyenKisiID;
            this.DosyaYolu = dosyaYolu;
            this.YuklenmeTarihi = yuklenmeTarihi;
            this.IzlenmeSayisi = izlenmeSayisi;
            this.OylanmaSayisi = oylanmaSayisi;
            this.ToplamOy = toplamOy;
            this.Video = video;
            this.Aktif = aktif;
        }

        #endregion
        
        #region Overrides
        public override Entity GetInstance()
		{
            return new CokluOrtamBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;

            // String columns survive a DBNull because its ToString is empty, but the converted
            // columns below do not.
            this.CokluOrtamID = dataRow["CokluOrtamID"].ToString();
            // This is an unboxing cast, so it succeeds only when the boxed value has exactly the
            // enum's underlying type; a DBNull or an integer of another width throws
            // InvalidCastException.
            this.CokluOrtamDurumu = (CokluOrtamDurumu) dataRow["CokluOrtamDurumID"];
            this.YukleyenKisiID = dataRow["YukleyenKisiID"].ToString();
            this.DosyaYolu = dataRow["DosyaYolu"].ToString();
            // Convert throws on DBNull here. Numeric columns widen, so an int 42 becomes 42L, and
            // Video stored as 1 reads as true.
            this.YuklenmeTarihi = Convert.ToDateTime(dataRow["YuklenmeTarihi"]);
            this.IzlenmeSayisi = Convert.ToInt64(dataRow["IzlenmeSayisi"]);
            this.OylanmaSayisi = Convert.ToInt64(dataRow["OylanmaSayisi"]);
            this.ToplamOy = Convert.ToInt64(dataRow["ToplamOy"]);
            this.Video = Convert.ToBoolean(dataRow["Video"]);
            this.Aktif = Convert.ToBoolean(dataRow["Aktif"]);
        }

        /// <summary>
        /// Keys are literal strings that match the column names in ConvertToEntity, so renaming one
        /// side alone breaks the round trip.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            //Parametre Turu
            IDictionary tempParameter = new Dictionary<string, object>();


            //Parametreleri Yukleme 
            tempParameter.Add("CokluOrtamID", this.CokluOrtamID);
            // The status goes in as an enum value, not a number, under the same key
            // ConvertToEntity reads it from.
            tempParameter.Add("CokluOrtamDurumID", this.CokluOrtamDurumu);
            tempParameter.Add("YukleyenKisiID", this.YukleyenKisiID);
            tempParameter.Add("DosyaYolu", this.DosyaYolu);
            tempParameter.Add("YuklenmeTarihi", this.YuklenmeTarihi);
            tempParameter.Add("IzlenmeSayisi", this.IzlenmeSayisi);
            tempParameter.Add("OylanmaSayisi", this.OylanmaSayisi);
            tempParameter.Add("ToplamOy", this.ToplamOy);
            tempParameter.Add("Video", this.Video);
            tempParameter.Add("Aktif", this.Aktif);
           

            return tempParameter;
        }
        #endregion
        #region DAL Functions

        /// <summary>
        /// Static, so no instance state is involved; the DataSet from a new CokluOrtamDAL comes
        /// back unchanged.
        /// </summary>
        public static DataSet Find()
        {
            return (new CokluOrtamDAL()).Find();
        }

        public static DataSet Get(string cokluOrtamID)
        {
            return (new CokluOrtamDAL()).Get(cokluOrtamID);
        }


        /// <summary>
        /// There is no transaction overload here, so this save always goes through the DAL's
        /// parameter-only Save.
        /// </summary>
        public string Save()
        {
            return (new CokluOrtamDAL()).Save(this.ConvertToParameterArray());
        } 
        #endregion
    }
}
