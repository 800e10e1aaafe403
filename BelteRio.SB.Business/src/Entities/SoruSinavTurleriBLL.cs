/*
 * Stores which exam type a question belongs to, keeping a row ID, the question ID and a
 * SoruSinavTuru value, and saves or deletes such rows through a static SoruSinavTurleriDAL shared
 * by all instances. SaveWithParams sets all three properties and saves in one step on the caller's
 * transaction, DeleteBySoruID removes a question's rows on a transaction too, and Find reads them
 * back as a DataSet.
 */
using System.Collections.Generic;
using BelteRio.GNL.Business;
using System.Collections;
using System.Data;
using BelteRio.SB.Data;
using BelteRio.GNL.Data;
using BelteRio.SB.Enumeration;
using System.Data.Common;

namespace BelteRio.SB.Business.Entities
{
    public class SoruSinavTurleriBLL : Entity
    {
        #region Constants

        public static SoruSinavTurleriDAL DAL = new SoruSinavTurleriDAL();

        #endregion

        #region Private Variables

        private string _SoruSinavTurID = string.Empty;
        private string _SoruID = string.Empty;
        /// <summary>
        /// Defaults to Okul_Ici, so an instance saved without setting the type is stored with that
        /// value.
        /// </summary>
        private SoruSinavTuru _SinavTurID = SoruSinavTuru.Okul_Ici;

        #endregion

        #region Properties

        public string SoruSinavTurID
        {
            get
            {
                return this._SoruSinavTurID;
            }
            set
            {
                this._SoruSinavTurID = value;
            }
        }

        public string SoruID
        {
            get
            {
                return this._SoruID;
            }
            set
            {
                this._SoruID = value;
            }
        }

        public SoruSinavTuru SinavTurID
        {
            get
            {
                return this._SinavTurID;
            }
            set
            {
                this._SinavTurID = value;
            }
        }

        #endregion

        #region Constructors

        public SoruSinavTurleriBLL()
        {

        }

        #endregion

        #region Methods

        public void SaveWithParams(string SoruSinavTurID, string SoruID, SoruSinavTuru SinavTurID, DbTransaction transaction)
        {
            this.SoruSinavTurID = SoruSinavTurID;
            this.SoruID = SoruID;
            this.SinavTurID = SinavTurID;

            // The DAL's string result is dropped here; call Save directly when it is needed.
            this.Save(transaction);
        }

        public string Save(DbTransaction transaction)
        {
            return DAL.Save(this.ConvertToParameterArray(), transaction);
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            this.SoruSinavTurID = dataRow[DAL.FIELD_SORUSINAVTURID].ToString(); 
            this.SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            // An unboxing cast: the column must hold the enum's underlying integer type or the
            // enum itself, so DBNull or another numeric type throws InvalidCastException. A number
            // with no named member is accepted and kept as is.
            this.SinavTurID = (SoruSinavTuru)dataRow[DAL.FIELD_SINAVTURID];
        }

        /// <summary>
        /// Parametre olarak verilen nesnenin propertylerini dictionary'e dönüþtürür.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUSINAVTURID, this.SoruSinavTurID);
            parameters.Add(DAL.FIELD_SORUID, this.SoruID);
            // The enum value itself is boxed into the dictionary; turning it into a database value
            // is left to the DAL.
            parameters.Add(DAL.FIELD_SINAVTURID, this.SinavTurID);

            return parameters;
        }

        public override BelteRio.GNL.Business.Entity GetInstance()
        {
            return new SoruSinavTurleriBLL();
        }

        #endregion

        #region Public Methods

        public void DeleteBySoruID(string soruID, DbTransaction transaction)
        {
            DAL.DeleteBySoruID(soruID, transaction);
        }

        /// <summary>
        /// Uses only its argument, not this object's properties.
        /// </summary>
        public DataSet Find(string SoruID)
        {
            return DAL.Find(SoruID);
        }

        #endregion
    }
}
