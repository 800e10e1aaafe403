/*
 * Maps a question's image or video attachment between a row and save parameters. The fields are
 * the ids, the file bytes, the file name and extension, the upload time, the active flag and the
 * media type. All persistence goes through the shared static SoruCokluOrtamIcerikleriDAL. get
 * loads one attachment by id into this instance, save writes it without a caller transaction, and
 * Find_BySoruID returns the raw DataSet of a question's attachments.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// An image or video file attached to a question.
    /// </summary>
    public class SoruCokluOrtamIcerikleriBLL : Entity
    {
        public static SoruCokluOrtamIcerikleriDAL DAL = new SoruCokluOrtamIcerikleriDAL();

        #region Properties

        private string soruCokluOrtamIcerikID = string.Empty;
        public string SoruCokluOrtamIcerikID
        {
            get { return soruCokluOrtamIcerikID; }
            set { soruCokluOrtamIcerikID = value; }
        }

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        /// <summary>
        /// Holds the array reference it is given; no copy is made here.
        /// </summary>
        private byte[] icerik;
        public byte[] Icerik
        {
            get { return icerik; }
            set { icerik = value; }
        }

        private string dosyaAdi = string.Empty;
        public string DosyaAdi
        {
            get { return dosyaAdi; }
            set { dosyaAdi = value; }
        }

        private string dosyaUzantisi = string.Empty;
        public string DosyaUzantisi
        {
            get { return dosyaUzantisi; }
            set { dosyaUzantisi = value; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        private DateTime yuklemeTarihi;
        public DateTime YuklemeTarihi
        {
            get { return yuklemeTarihi; }
            set { yuklemeTarihi = value; }
        }

        private bool isAktif;
        public bool IsAktif
        {
            get { return isAktif; }
            set { isAktif = value; }
        }

        /// <summary>
        /// Defaults to the CokluOrtamTurleri value 0 until set.
        /// </summary>
        private CokluOrtamTurleri cokluOrtamTuru;
        public CokluOrtamTurleri CokluOrtamTuru
        {
            get { return cokluOrtamTuru; }
            set { cokluOrtamTuru = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new SoruCokluOrtamIcerikleriBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            SoruCokluOrtamIcerikID = dataRow[DAL.FIELD_SORUCOKLUORTAMICERIKID].ToString();
            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            // The cast to byte[] requires DbNullToNull to return null or a byte array.
            Icerik = (byte[])DbNullToNull(dataRow[DAL.FIELD_ICERIK]);
            DosyaAdi = dataRow[DAL.FIELD_DOSYAADI].ToString();
            DosyaUzantisi = dataRow[DAL.FIELD_DOSYAUZANTISI].ToString();
            // Read without a DBNull check, so the upload date column must hold a value, because
            // Convert.ToDateTime throws on DBNull. The same holds for the flag and the media type
            // below.
            YuklemeTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_YUKLEMETARIHI]);
            IsAktif = Convert.ToBoolean(dataRow[DAL.FIELD_ISAKTIF]);
            // The number is cast straight to the enum, so a value with no matching member is still
            // accepted.
            CokluOrtamTuru = (CokluOrtamTurleri)Convert.ToInt32(dataRow[DAL.FIELD_COKLUORTAMTURID]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUCOKLUORTAMICERIKID, SoruCokluOrtamIcerikID);
            parameters.Add(DAL.FIELD_SORUID, SoruID);
            parameters.Add(DAL.FIELD_ICERIK, Icerik);
            parameters.Add(DAL.FIELD_DOSYAADI, DosyaAdi);
            parameters.Add(DAL.FIELD_DOSYAUZANTISI, DosyaUzantisi);
            parameters.Add(DAL.FIELD_YUKLEMETARIHI, YuklemeTarihi);
            parameters.Add(DAL.FIELD_ISAKTIF, IsAktif);
            // The DAL reads this one through ToString and Convert.ToInt32, so it goes as a number.
            parameters.Add(DAL.FIELD_COKLUORTAMTURID, (int)CokluOrtamTuru);

            return parameters;
        }

        #endregion

        #region SB Logic

        public void get(string soruCokluOrtamIcerikID)
        {
            // A null row from GetByID leaves the entity unchanged through the early return in
            // ConvertToEntity.
            ConvertToEntity(DAL.GetByID(soruCokluOrtamIcerikID));
        }

        public string save()
        {
            // Writes without a caller transaction and returns whatever string the DAL gives back.
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Uses no instance state. The argument, not the SoruID property, selects the attachments.
        /// </summary>
        public DataSet Find_BySoruID(string soruID)
        {
            return DAL.Find_BySoruID(soruID);
        }

        #endregion
    }
}
