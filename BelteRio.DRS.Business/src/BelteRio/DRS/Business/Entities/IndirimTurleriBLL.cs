namespace BelteRio.DRS.Business.Entities
{
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using BelteRio.DRS.Data;
    using BelteRio.GNL.Business;
    using BelteRio.GNL.Data;

    /// <summary>
    /// Business Entity for IndirimTurleri
    /// </summary>
    [Serializable]
    public class IndirimTurleriBLL : Entity
    {
        
        #region Variables
		
		private string _IndirimTurID;
		private string _IndirimTuru;
		/// <summary>
		/// The rate is stored as given; nothing in this class checks its range.
		/// </summary>
		private decimal _IndirimOrani;

        #endregion
        
        #region Data Access Layer
        
        /// <summary>
        /// Data Access Layer for IndirimTurleri
        /// </summary>
        public static IndirimTurleriDAL DAL = new IndirimTurleriDAL();
        
        #endregion
        
        #region Constructor
		
        /// <summary>
        /// Initializes a new instance of IndirimTurleriBLL
        /// </summary>
        public IndirimTurleriBLL()
        {
        }
        #endregion
        
        
        #region Mapping

        /// <summary>
        /// Gets or sets the IndirimTurID property
        /// </summary>
        public string IndirimTurID
        {
			get { return _IndirimTurID; }
			set { _IndirimTurID= value; }
        }
		
        /// <summary>
        /// Gets or sets the IndirimTuru property
        /// </summary>
        public string IndirimTuru
        {
			get { return _IndirimTuru; }
			set { _IndirimTuru= value; }
        }
		
        /// <summary>
        /// Gets or sets the IndirimOrani property
        /// </summary>
        public decimal IndirimOrani
        {
			get { return _IndirimOrani; }
			set { _IndirimOrani= value; }
        }
		
		#endregion
		
        #region Entity

        /// <summary>
        /// Fills the entity from a data row
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns without touching the current values.
            if (dataRow == null) return;

            // DBNull becomes an empty string here, so the ID and name never come back null after
            // loading.
            this.IndirimTurID = (dataRow[DAL.FIELD_INDIRIMTURID].ToString());
            this.IndirimTuru = (dataRow[DAL.FIELD_INDIRIMTURU].ToString());
            // An unboxing cast that throws on DBNull or on any column type other than decimal, so
            // the rate column must always hold a decimal.
            this.IndirimOrani = (decimal)(dataRow[DAL.FIELD_INDIRIMORANI]);
        }
        
        /// <summary>
        /// Converts the class to an array of dbParameters(SQLParameter)
        /// </summary>
        /// <returns>SQL Parameters</returns>
        public override IDictionary ConvertToParameterArray()
        {
            // This check never succeeds inside an instance method, so a dictionary is always
            // returned.
            if (this == null) return null;

            IDictionary htValues = new Dictionary<string, object>();
            // Sending the ID lets the data layer choose between insert and update on Save.
            htValues.Add(DAL.FIELD_INDIRIMTURID, this.IndirimTurID);
            htValues.Add(DAL.FIELD_INDIRIMTURU, this.IndirimTuru);
            htValues.Add(DAL.FIELD_INDIRIMORANI, this.IndirimOrani);

            return htValues;
        }

        #endregion

        #region Functional

        /// <summary>
        /// Gets the instance of IndirimTurleriBLL
        /// </summary>
        /// <returns></returns>
        public override Entity GetInstance()
        {
            return new IndirimTurleriBLL();
        }
        
        /// <summary>
        /// Finds all IndirimTurleri
        /// </summary>
        /// <returns>DataSet of IndirimTurleri</returns>
        public DataSet Find()
        {
            return new IndirimTurleriDAL().Find();
        }
        
        /// <summary>
        /// Gets the IndirimTurleri
        /// </summary>
		/// <param name="IndirimTurID">Unique Field for table</param>
        /// <returns>True - False</returns>
        public bool Get(string IndirimTurID)
        {
			//Selecting Data by IndirimTurID
			DataRow dataRow = ((MaintainableDAL)new IndirimTurleriDAL()).GetByID(IndirimTurID);

            // When no row matches, the entity keeps whatever values it already held.
            if (dataRow == null)
                return false;

            ConvertToEntity(dataRow);
			return true;
        }

        /// <summary>
        /// Saves the IndirimTurleri
        /// </summary>
        /// <returns>Returns _IndirimTurID of updated or current IndirimTurleri</returns>
        public string Save()
        {
            //Saving/Updating data of IndirimTurleri
            return ((MaintainableDAL)new IndirimTurleriDAL()).Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Deletes a IndirimTurleri
        /// </summary>
        /// <param name="IndirimTurID">Unique Key to Delete</param>
        public void Delete(string IndirimTurID)
        {
            //Delete data from IndirimTurleri
            ((MaintainableDAL)new IndirimTurleriDAL()).Delete(IndirimTurID);
        }

        #endregion
    }
}
