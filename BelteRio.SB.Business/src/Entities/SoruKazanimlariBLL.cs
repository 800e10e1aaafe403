/*
 * Stores one question-to-Kazanim link as three string IDs and works through a static
 * SoruKazanimlariDAL shared by all instances. A single link is saved from this object's parameter
 * dictionary, many links at once from an XML document through the static Save, and
 * DeleteSoruKazanimlari removes a question's links. Each of these runs on a transaction the caller
 * supplies, so using one transaction makes them commit or roll back together.
 */
using System.Collections.Generic;
using BelteRio.GNL.Business;
using System.Data;
using BelteRio.SB.Data;
using System.Collections;
using System.Data.Common;

namespace BelteRio.SB.Business.Entities
{
    public class SoruKazanimlariBLL : Entity
    {
        public static SoruKazanimlariDAL DAL = new SoruKazanimlariDAL();

        #region Private Variables

        private string _SoruKazanimID = string.Empty;
        private string _SoruID = string.Empty;
        private string _KazanimID = string.Empty;

        #endregion

        #region Properties

        public string SoruKazanimID
        {
            get { return this._SoruKazanimID; }
            set { this._SoruKazanimID = value; }
        }

        public string SoruID
        {
            get { return this._SoruID; }
            set { this._SoruID = value; }
        }

        public string KazanimID
        {
            get { return this._KazanimID; }
            set { this._KazanimID = value; }
        }

        #endregion

        #region Methods

        public override BelteRio.GNL.Business.Entity GetInstance()
        {
            return new SoruKazanimlariBLL();
        }

        /// <summary>
        /// A null row leaves the values unchanged; column names come from the DAL's FIELD_
        /// constants, and a missing column throws ArgumentException.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            this.SoruKazanimID = dataRow[DAL.FIELD_SORUKAZANIMID].ToString(); 
            this.SoruID = dataRow[DAL.FIELD_SORUID].ToString(); 
            this.KazanimID = dataRow[DAL.FIELD_KAZANIMID].ToString(); 
        }

        /// <summary>
        /// Parametre olarak verilen nesnenin propertylerini dictionary'e dönüþtürür.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUKAZANIMID, this.SoruKazanimID);
            parameters.Add(DAL.FIELD_SORUID, this.SoruID);
            parameters.Add(DAL.FIELD_KAZANIMID, this.KazanimID);

            return parameters;
        }

        public void DeleteSoruKazanimlari(string soruID,DbTransaction dbTransaction)
        {
            DAL.DeleteSoruKazanimlari(soruID,dbTransaction);
        }

        /// <summary>
        /// Saves only this link on the caller's transaction and returns the DAL's result.
        /// </summary>
        public string Save(DbTransaction dbTransaction)
        {
            return DAL.Save(this.ConvertToParameterArray(),dbTransaction);
        }

        /// <summary>
        /// The XML is passed to the DAL unchanged, so its layout has to match what the DAL reads.
        /// </summary>
        public static void Save(string xmlDoc, DbTransaction transaction)
        {
            DAL.Save(xmlDoc, transaction);
        }

        #endregion

    }
}
