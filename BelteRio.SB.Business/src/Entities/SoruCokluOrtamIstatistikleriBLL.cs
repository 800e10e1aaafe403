/*
 * Records one view of a multimedia item: who viewed it, when, from which IP, and an optional
 * comment and rating. One static SoruCokluOrtamIstatistikleriDAL supplies the column names used
 * both to read rows and to build save parameters, and it runs every query. Get loads this object
 * by its own ID through ConvertToEntity, save writes it back, and the Find methods return DataSets
 * or rows straight from the DAL.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using System.Collections;
using System.Data;
using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;


namespace BelteRio.SB.Business.Entities
{
    public class SoruCokluOrtamIstatistikleriBLL : Entity
    {
        /// <summary>
        /// Every instance and every call in this class uses this one DAL object, and its FIELD_
        /// constants name the columns read and written below.
        /// </summary>
        public static SoruCokluOrtamIstatistikleriDAL DAL = new SoruCokluOrtamIstatistikleriDAL();

        #region Private Variables

        private string soruCokluOrtamIstatistikID = string.Empty;
        private string soruCokluOrtamIcerikID = string.Empty;
        private string userID = string.Empty;
        /// <summary>
        /// Nullable so a record can carry no date or rating; ConvertToParameterArray passes the
        /// null through as is.
        /// </summary>
        private DateTime? izlenmeTarihi = null;
        private string izleyenIP = string.Empty;
        private string yorumu = string.Empty;
        private decimal? oy = null;

        #endregion

        #region Properties

        public string SoruCokluOrtamIstatisikID
        {
            get { return soruCokluOrtamIstatistikID; }
            set { soruCokluOrtamIstatistikID = value; }
        }

        public string SoruCokluOrtamIcerikID
        {
            get { return soruCokluOrtamIcerikID; }
            set { soruCokluOrtamIcerikID = value; }
        }

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public DateTime? IzlenmeTarihi
        {
            get { return izlenmeTarihi; }
            set { izlenmeTarihi = value; }
        }

        public string IzleyenIP
        {
            get { return izleyenIP; }
            set { izleyenIP = value; }
        }

        public string Yorumu
        {
            get { return yorumu; }
            set { yorumu = value; }
        }

        public decimal? Oy
        {
            get { return oy; }
            set { oy = value; }
        }

        #endregion

        #region Methods
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            this.SoruCokluOrtamIstatisikID = dataRow[DAL.FIELD_SORUCOKLUORTAMISTATISTIKID].ToString(); 
            this.SoruCokluOrtamIcerikID = dataRow[DAL.FIELD_SORUCOKLUORTAMICERIKID].ToString(); 
            this.UserID = dataRow[DAL.FIELD_USERID].ToString(); 
            // The date is set only for a non-DBNull value; otherwise the previous value stays,
            // which is null on a fresh instance.
            if (dataRow[DAL.FIELD_IZLENMETARIHI] != DBNull.Value)
                this.IzlenmeTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_IZLENMETARIHI]);
            this.IzleyenIP = dataRow[DAL.FIELD_IZLEYENIP].ToString(); 
            this.Yorumu = dataRow[DAL.FIELD_YORUMU].ToString(); 
            
            if (dataRow[DAL.FIELD_OY] == null)
                return;
            else
            {
                // A DBNull rating gives an empty string here and is skipped; any other value is
                // parsed by Convert.ToDecimal under the current culture, so "4,5" and "4.5" read
                // differently by locale.
                if (dataRow[DAL.FIELD_OY].ToString() != string.Empty)
                    this.Oy = Convert.ToDecimal(dataRow[DAL.FIELD_OY].ToString());
            }           
        }

        /// <summary>
        /// Parametre olarak verilen nesnenin propertylerini dictionary'e dönüþtürür.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUCOKLUORTAMISTATISTIKID, this.SoruCokluOrtamIstatisikID);
            parameters.Add(DAL.FIELD_SORUCOKLUORTAMICERIKID, this.SoruCokluOrtamIcerikID);
            parameters.Add(DAL.FIELD_USERID, this.UserID);
            // Unset nullable values go in as null entries, not DBNull; how they are written is
            // left to the DAL.
            parameters.Add(DAL.FIELD_IZLENMETARIHI, this.IzlenmeTarihi);
            parameters.Add(DAL.FIELD_IZLEYENIP, this.IzleyenIP);
            parameters.Add(DAL.FIELD_YORUMU, this.Yorumu);
            parameters.Add(DAL.FIELD_OY, this.Oy);

            return parameters;
        }
        public override BelteRio.GNL.Business.Entity GetInstance()
        {
            return new SoruCokluOrtamIstatistikleriBLL();
        }

        public DataSet Find_ForSearch(string okulSoruBankaID, CokluOrtamTurleri cokluOrtamTuru, string keyWord, int pageNumber, int pageItemCount)
        {
            return DAL.Find_ForSearch(okulSoruBankaID, cokluOrtamTuru, keyWord, pageNumber, pageItemCount);
        }

        public DataSet Find_YorumlarBySoruCokluOrtamIcerikID(string soruCokluOrtamIcerikID)
        {
            return DAL.Find_YorumlarBySoruCokluOrtamIcerikID(soruCokluOrtamIcerikID);
        }

        public DataRow Get_BySoruID(string soruID)
        {
            DataSet ds = DAL.Find_BySoruID(soruID);
            // Returns the first row of the first table when there is one.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];

            // Otherwise returns a detached row of a new table with no columns, so reading any
            // column by name from it throws ArgumentException.
            return new DataTable().NewRow();
        }

        public string save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }

        public void Get()
        {
            // Loads the record whose ID is already set on this object; a null row from the DAL
            // leaves every property unchanged because ConvertToEntity returns early.
            this.ConvertToEntity(DAL.GetByID(this.SoruCokluOrtamIstatisikID));
        }

        #endregion
    }
}
