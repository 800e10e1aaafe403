/*
 * Holds one telephone record and moves it between database rows and the DAL. ConvertToEntity fills
 * the fields from a DataRow. ConvertToParameterArray turns them back into a dictionary keyed by
 * the same DAL field-name constants. Save hands that dictionary to the DAL with the caller's
 * transaction. All instances share one static DAL object, whose constants tie the two conversions
 * together.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using BelteRio.GNL.Data;
using System.Data.Common;
using BelteRio.GNL.Business;
using System.Data;
namespace BelteRio.GNL.Business.Entities
{
    public class TelefonBLL : Entity
    {
        /// <summary>
        /// Shared by every instance. Its FIELD_ constants are the column names read in
        /// ConvertToEntity and also the keys written in ConvertToParameterArray, so changing one
        /// affects both directions.
        /// </summary>
        public static TelefonDAL DAL = new TelefonDAL();

        #region Private
        /// <summary>
        /// These fields are protected, so subclasses can use them without going through the
        /// properties. All string fields start empty and irtibat starts false.
        /// </summary>
        protected string telefonID = string.Empty;
        protected string alanKodu = string.Empty;
        protected string telefon = string.Empty;
        protected string ulkeKodu = string.Empty;
        protected bool irtibat = false;
        #endregion Private

        #region Public
        public string TelefonID
        {
            get { return telefonID; }
            set { telefonID = value; }
        }
        public string AlanKodu
        {
            get { return alanKodu; }
            set { alanKodu = value; }
        }
        public string Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }
        public string UlkeKodu
        {
            get { return ulkeKodu; }
            set { ulkeKodu = value; }
        }
        public bool Irtibat
        {
            get { return irtibat; }
            set { irtibat = value; }
        }
        #endregion Public
        
        #region Constructor
        public TelefonBLL() { }
        public TelefonBLL(string telefonID, string alanKodu, string telefon, string ulkeKodu, bool irtibat)
        {
            this.TelefonID = telefonID;
            this.AlanKodu = alanKodu;
            this.Telefon = telefon;
            this.UlkeKodu = ulkeKodu;
            this.Irtibat = irtibat;
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// İnheritance Objeleri Instance alma için
        /// </summary>
        /// <returns></returns>
        public override Entity GetInstance()
        {
            return new TelefonBLL();
        }

        /// <summary>
        /// A null row returns early and leaves every field as it was. String columns go through
        /// ToString, so a DBNull becomes an empty string. The irtibat column must hold a value that
        /// Convert.ToBoolean accepts.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;
            this.TelefonID = dataRow[DAL.FIELD_TELEFONID].ToString();
            this.AlanKodu = dataRow[DAL.FIELD_ALANKODU].ToString();
            this.Telefon = dataRow[DAL.FIELD_TELEFON].ToString();
            this.UlkeKodu = dataRow[DAL.FIELD_ULKEKODU].ToString();
            this.Irtibat = Convert.ToBoolean(dataRow[DAL.FIELD_IRTIBAT]);
        }
        /// <summary>
        /// Properties tipindeki valueları IDictionaryArray şeklinde döndürür
        /// </summary>
        /// <returns></returns>
        public override IDictionary ConvertToParameterArray()
        {
            // Dictionary.Add throws on a repeated key, so the five DAL field names must all
            // differ.
            IDictionary action_params = new Dictionary<string, object>();
            action_params.Add(DAL.FIELD_TELEFONID, TelefonID);
            action_params.Add(DAL.FIELD_ALANKODU, AlanKodu);
            action_params.Add(DAL.FIELD_TELEFON, Telefon);
            action_params.Add(DAL.FIELD_ULKEKODU, UlkeKodu);
            action_params.Add(DAL.FIELD_IRTIBAT, Irtibat);
            return action_params;
        }

        /// <summary>
        /// Tüm Telefon Bilgilerini Getirir
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet Get(string telefonID)
        {
            return DAL.Get(telefonID);
        }

        /// <summary>
        /// Telefon Bilgilerini Ekleme ya da Güncelleme yapar
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns>Geriye Telefon ID yi döndürür</returns>
        public string Save(DbTransaction transaction)
        {
            // Parameters are built from the field values at the moment of the call, and the ID
            // string the DAL returns is passed back unchanged.
            return DAL.Save(ConvertToParameterArray(), transaction);
        }
        #endregion Methods

    }
}
