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
    /// Business Entity for OgrenciAidatDetaylari
    /// </summary>
    [Serializable]
    public class OgrenciAidatDetaylariBLL : Entity
    {
        
        #region Variables
		
		/// <summary>
		/// All IDs are kept as strings and passed to the data layer unchanged.
		/// </summary>
		private string _OgrenciAidatDetayID;
		private string _OgrenciAidatBilgiID;
		private string _BelgeNumarasi;
		private DateTime _VadeTarihi;
		private decimal _Tutar;
		private string _Aciklama;
        private bool _isBanka;

        #endregion
        
        #region Data Access Layer
        
        /// <summary>
        /// Data Access Layer for OgrenciAidatDetaylari
        /// </summary>
        public static OgrenciAidatDetaylariDAL DAL = new OgrenciAidatDetaylariDAL();
        
        #endregion
        
        #region Constructor
		
        /// <summary>
        /// Initializes a new instance of OgrenciAidatDetaylariBLL
        /// </summary>
        public OgrenciAidatDetaylariBLL()
        {
        }
        #endregion
        
        
        #region Mapping

        /// <summary>
        /// Gets or sets the OgrenciAidatDetayID property
        /// </summary>
        public string OgrenciAidatDetayID
        {
			get { return _OgrenciAidatDetayID; }
			set { _OgrenciAidatDetayID= value; }
        }
		
        /// <summary>
        /// Gets or sets the OgrenciAidatBilgiID property
        /// </summary>
        public string OgrenciAidatBilgiID
        {
			get { return _OgrenciAidatBilgiID; }
			set { _OgrenciAidatBilgiID= value; }
        }
		
        /// <summary>
        /// Gets or sets the BelgeNumarasi property
        /// </summary>
        public string BelgeNumarasi
        {
			get { return _BelgeNumarasi; }
			set { _BelgeNumarasi= value; }
        }
		
        /// <summary>
        /// Gets or sets the VadeTarihi property
        /// </summary>
        public DateTime VadeTarihi
        {
			get { return _VadeTarihi; }
			set { _VadeTarihi= value; }
        }
		
        /// <summary>
        /// Gets or sets the Tutar property
        /// </summary>
        public decimal Tutar
        {
			get { return _Tutar; }
			set { _Tutar= value; }
        }
		
        /// <summary>
        /// Gets or sets the Aciklama property
        /// </summary>
        public string Aciklama
        {
			get { return _Aciklama; }
			set { _Aciklama= value; }
        }

        /// <summary>
        /// Gets or sets the IsBanka property
        /// </summary>
        public bool IsBanka
        {
            get { return _isBanka; }
            set { _isBanka = value; }
        }
		
		#endregion

        #region Entity

        /// <summary>
        /// Fills the entity from a data row
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every property unchanged rather than clearing it.
            if (dataRow == null) return;

            // ToString turns DBNull into an empty string, so string fields never come back null
            // after loading from a row.
            this.OgrenciAidatDetayID = (dataRow[DAL.FIELD_OGRENCIAIDATDETAYID].ToString());
            this.OgrenciAidatBilgiID = (dataRow[DAL.FIELD_OGRENCIAIDATBILGIID].ToString());
            this.BelgeNumarasi = (dataRow[DAL.FIELD_BELGENUMARASI].ToString());
            // A DBNull due date makes this cast throw InvalidCastException, so the column must
            // never be null when loading.
            this.VadeTarihi = (DateTime)(dataRow[DAL.FIELD_VADETARIHI]);
            // The unboxing cast needs the column to come back as exactly decimal; a null or a
            // value of another numeric type throws here.
            this.Tutar = (decimal)(dataRow[DAL.FIELD_TUTAR]);
            this.Aciklama = (dataRow[DAL.FIELD_ACIKLAMA].ToString());
            // A DBNull bank flag throws on this cast, so rows without a value cannot be loaded
            // into the entity.
            this.IsBanka = (bool)(dataRow[DAL.FIELD_ISBANKA]);
        }
        
        /// <summary>
        /// Converts the class to an array of dbParameters(SQLParameter)
        /// </summary>
        /// <returns>SQL Parameters</returns>
        public override IDictionary ConvertToParameterArray()
        {
            // This is never true inside an instance method, so the method always returns a
            // dictionary.
            if (this == null) return null;

            // Each field constant may be added only once; Add throws ArgumentException on a
            // duplicate key.
            IDictionary htValues = new Dictionary<string, object>();
            // The detail ID is always sent, so the data layer decides from it whether Save inserts
            // or updates.
            htValues.Add(DAL.FIELD_OGRENCIAIDATDETAYID, this.OgrenciAidatDetayID);
            htValues.Add(DAL.FIELD_OGRENCIAIDATBILGIID, this.OgrenciAidatBilgiID);
            htValues.Add(DAL.FIELD_BELGENUMARASI, this.BelgeNumarasi);
            // A due date never set is DateTime.MinValue, which some SQL date types reject, so set
            // it before saving.
            htValues.Add(DAL.FIELD_VADETARIHI, this.VadeTarihi);
            htValues.Add(DAL.FIELD_TUTAR, this.Tutar);
            htValues.Add(DAL.FIELD_ACIKLAMA, this.Aciklama);
            htValues.Add(DAL.FIELD_ISBANKA, this.IsBanka);

            return htValues;
        }

        #endregion

        #region Functional

        /// <summary>
        /// Gets the instance of OgrenciAidatDetaylariBLL
        /// </summary>
        /// <returns></returns>
        public override Entity GetInstance()
        {
            // Returns a fresh, empty entity so shared code can build instances of this type
            // without knowing it.
            return new OgrenciAidatDetaylariBLL();
        }
        
        /// <summary>
        /// Finds all OgrenciAidatDetaylari
        /// </summary>
        /// <returns>DataSet of OgrenciAidatDetaylari</returns>
        public DataSet Find()
        {
            return new OgrenciAidatDetaylariDAL().Find();
        }

        /// <summary>
        /// Lists installment details for one student and one fee type, passing both IDs straight to
        /// the data layer.
        /// </summary>
        public DataSet FindByOgrenciIDUcretTurID(string ogrenciID, string ucretTurID)
        {
            return new OgrenciAidatDetaylariDAL().FindByOgrenciIDUcretTurID(ogrenciID, ucretTurID);
        }
        /// <summary>
        /// Gets the OgrenciAidatDetaylari
        /// </summary>
		/// <param name="OgrenciAidatDetayID">Unique Field for table</param>
        /// <returns>True - False</returns>
        public bool Get(string OgrenciAidatDetayID)
        {
			//Selecting Data by OgrenciAidatDetayID
			DataRow dataRow = ((MaintainableDAL)new OgrenciAidatDetaylariDAL()).GetByID(OgrenciAidatDetayID);

            // A missing record leaves the current property values unchanged and returns false.
            if (dataRow == null)
                return false;

            // Properties are overwritten only after a row is found, so a failed lookup never
            // leaves the entity half-filled.
            ConvertToEntity(dataRow);
			return true;
        }

        /// <summary>
        /// Saves the OgrenciAidatDetaylari
        /// </summary>
        /// <returns>Returns _OgrenciAidatDetayID of updated or current OgrenciAidatDetaylari</returns>
        public string Save()
        {
            //Saving/Updating data of OgrenciAidatDetaylari
            return ((MaintainableDAL)new OgrenciAidatDetaylariDAL()).Save(ConvertToParameterArray());
        }


        /// <summary>
        /// Saves the OgrenciAidatDetaylari
        /// </summary>
        /// <returns>Returns _OgrenciAidatDetayID of updated or current OgrenciAidatDetaylari</returns>
        public string Save(System.Data.Common.DbTransaction transaction)
        {
            //Saving/Updating data of OgrenciAidatDetaylari
            return ((MaintainableDAL)new OgrenciAidatDetaylariDAL()).Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Deletes a OgrenciAidatDetaylari
        /// </summary>
        /// <param name="OgrenciAidatDetayID">Unique Key to Delete</param>
        public void Delete(string OgrenciAidatDetayID)
        {
            //Delete data from OgrenciAidatDetaylari
            ((MaintainableDAL)new OgrenciAidatDetaylariDAL()).Delete(OgrenciAidatDetayID);
        }

        #endregion
    }
}
