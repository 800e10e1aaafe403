using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.GNL.Enumeration;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// Link of a question to a word root of the word index, with the word's count in the question.
    /// </summary>
    public class SoruKelimeleriBLL : Entity
    {
        public static SoruKelimeleriDAL DAL = new SoruKelimeleriDAL();

        #region Properties

        private string soruKelimeID = string.Empty;
        public string SoruKelimeID
        {
            get { return soruKelimeID; }
            set { soruKelimeID = value; }
        }

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        private string kelimeID = string.Empty;
        public string KelimeID
        {
            get { return kelimeID; }
            set { kelimeID = value; }
        }

        private int kelimeninSorudakiSayisi;
        public int KelimeninSorudakiSayisi
        {
            get { return kelimeninSorudakiSayisi; }
            set { kelimeninSorudakiSayisi = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new SoruKelimeleriBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            SoruKelimeID = dataRow[DAL.FIELD_SORUKELIMEID].ToString();
            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            KelimeID = dataRow[DAL.FIELD_KELIMEID].ToString();
            KelimeninSorudakiSayisi = Convert.ToInt32(dataRow[DAL.FIELD_KELIMENINSORUDAKISAYISI]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUKELIMEID, SoruKelimeID);
            parameters.Add(DAL.FIELD_SORUID, SoruID);
            parameters.Add(DAL.FIELD_KELIMEID, KelimeID);
            // The DAL unboxes this value as short.
            parameters.Add(DAL.FIELD_KELIMENINSORUDAKISAYISI, (short)KelimeninSorudakiSayisi);

            return parameters;
        }

        #endregion

        #region SB Logic

        /// <summary>
        /// Saves the question-word links of an XML list inside the caller's transaction.
        /// </summary>
        public static void Save(string xmlDoc, DbTransaction transaction)
        {
            DAL.Save(xmlDoc, transaction);
        }

        /// <summary>
        /// Rebuilds the question's word index inside the caller's transaction: the old links are
        /// deleted, then the question's keywords and the descriptions of its outcomes selected in
        /// the given year are broken into roots and saved.
        /// </summary>
        public void save(string soruID, EgitimYillari egitimYili, DbTransaction transaction)
        {
            DAL.DeletebySoruID(soruID, transaction);

            SorularBLL soru = new SorularBLL();
            soru.GetByID(soruID, transaction);
            string metin = soru.AnahtarKelimeler;

            DataSet dsKazanimlar = soru.FindSoruKazanimlari(soruID, egitimYili, transaction);
            foreach (DataRow dr in dsKazanimlar.Tables[0].Rows)
            {
                if (Convert.ToInt32(dr[SorularBLL.DAL.FIELD_ISSELECTED]) != 0)
                    metin += " " + dr[new BelteRio.KA.Data.KazanimlarDAL().FIELD_KAZANIMACIKLAMA].ToString();
            }

            new App_Entities.SoruKelimeleri().SoruKelimeleriKaydet(soruID, metin, transaction);
        }

        #endregion
    }
}
