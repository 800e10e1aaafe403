/*
 * Holds a short- or long-answer question's settings: its question ID, a maximum character count
 * and the correct answer text. ConvertToEntity fills the properties from a DataRow,
 * ConvertToParameterArray and Save pass them out to a new KisaUzunCevapliSoruDAL, and Find and Get
 * return the DAL's DataSet directly.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using System.Data;
using BelteRio.SB.Data;
using System.Collections;

namespace BelteRio.SB.Business.Entities
{
    public class KisaUzunCevapliSoruBLL : Entity
    {
        #region Private Variables

        private string soruID = string.Empty;
        /// <summary>
        /// Defaults to 0 until set or loaded.
        /// </summary>
        private int maxKarakterSayisi;
        private string dogruCevap = string.Empty;

        #endregion

        #region Properties

        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        public int MaxKarakterSayisi
        {
            get { return maxKarakterSayisi; }
            set { maxKarakterSayisi = value; }
        }

        public string DogruCevap
        {
            get { return dogruCevap; }
            set { dogruCevap = value; }
        }

        #endregion

        #region Constructors

        public KisaUzunCevapliSoruBLL() { }

        public KisaUzunCevapliSoruBLL(string soruID, int maxKarakterSayisi, string dogruCevap)
        {
            SoruID = soruID;
            MaxKarakterSayisi = maxKarakterSayisi;
            DogruCevap = dogruCevap;
        }

        #endregion

        #region Methods

        public override BelteRio.GNL.Business.Entity GetInstance()
        {
            return new KisaUzunCevapliSoruBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;

            this.SoruID = dataRow["SoruID"].ToString();
            // Unlike the string columns, this one must hold a value convertible to int: DBNull
            // throws InvalidCastException, while a string such as "250" is parsed to 250.
            this.MaxKarakterSayisi = Convert.ToInt32( dataRow["MaxKarakterSayisi"]);
            this.DogruCevap = dataRow["DogruCevap"].ToString();
        }

        /// <summary>
        /// Parametre olarak verilen nesnenin propertylerini dictionary'e dönüþtürür.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add("SoruID", this.SoruID);
            // The count goes in as a boxed int, not a string.
            parameters.Add("MaxKarakterSayisi", this.MaxKarakterSayisi);
            parameters.Add("DogruCevap", this.DogruCevap);

            return parameters;
        }

        public static DataSet Find()
        {
            return new KisaUzunCevapliSoruDAL().Find();
        }

        public static DataSet Get(string soruID)
        {
            return new KisaUzunCevapliSoruDAL().Get(soruID);
        }

        public string Save()
        {
            // No transaction is used; the DAL's string result is returned as is.
            return new KisaUzunCevapliSoruDAL().Save(this.ConvertToParameterArray());
        }


        #endregion

    }
}
