/*
 * Represents one link between a question and a matching expression, held as three string IDs.
 * ConvertToEntity loads the IDs from a DataRow by column name, ConvertToParameterArray turns them
 * into a name-to-value dictionary, and Save hands that dictionary to a new EslestirmeliSoruDAL.
 * The static Find and Get go straight to the DAL and return its DataSet without building entities.
 */
using System.Collections.Generic;
using BelteRio.GNL.Business;
using System.Data;
using BelteRio.SB.Data;
using System.Collections;

namespace BelteRio.SB.Business.Entities
{
    public class EslestirmeliSoruBLL : Entity
    {
        #region Private Variables

        /// <summary>
        /// IDs start as empty strings rather than null, so an unsaved instance still converts to
        /// parameters with string values.
        /// </summary>
        private string eslestirmeliSoruID = string.Empty;
        private string soruID = string.Empty;
        private string eslestirmeIfadeID = string.Empty;

        #endregion

        #region Properties

        public string EslestirmeliSoruID
        {
            get { return eslestirmeliSoruID; }
            set { eslestirmeliSoruID = value; }
        }

        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        public string EslestirmeIfadeID
        {
            get { return eslestirmeIfadeID; }
            set { eslestirmeIfadeID = value; }
        }

        #endregion

        #region Constructors

        public EslestirmeliSoruBLL() { }

        public EslestirmeliSoruBLL(string eslestirmeliSoruID, string soruID, string eslestirmeIfadeID)
        {
            EslestirmeliSoruID = eslestirmeliSoruID;
            SoruID = soruID;
            EslestirmeIfadeID = eslestirmeIfadeID;
        }

        #endregion

        #region Methods

        public override BelteRio.GNL.Business.Entity GetInstance()
        {
            return new EslestirmeliSoruBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves the current values untouched; a missing column throws
            // ArgumentException, and a DBNull value becomes an empty string through ToString.
            if (dataRow == null) return;

            this.EslestirmeliSoruID = dataRow["EslestirmeliSoruID"].ToString();
            this.SoruID = dataRow["SoruID"].ToString();
            this.EslestirmeIfadeID = dataRow["EslestirmeIfadeID"].ToString();
        }

        /// <summary>
        /// Parametre olarak verilen nesnenin propertylerini dictionary'e dönüþtürür.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            // Keys match the column names read in ConvertToEntity, so a loaded row saves back
            // under the same names; IDictionary.Add throws on a repeated key.
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add("EslestirmeliSoruID", this.EslestirmeliSoruID);
            parameters.Add("SoruID", this.SoruID);
            parameters.Add("EslestirmeIfadeID", this.EslestirmeIfadeID);

            return parameters;
        }



        #endregion

        #region Public Methods

        public static DataSet Find()
        {
            return new EslestirmeliSoruDAL().Find();
        }

        public static DataSet Get(string soruID)
        {
            return new EslestirmeliSoruDAL().Get(soruID);
        }

        public string Save()
        {
            // Saves without a transaction and returns the DAL's string result unchanged.
            return new EslestirmeliSoruDAL().Save(this.ConvertToParameterArray());
        }


        #endregion

    }
}
