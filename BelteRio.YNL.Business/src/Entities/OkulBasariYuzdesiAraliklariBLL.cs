/*
 * Represents one range row for a school and education year, with Baslangic and Bitis bounds and an
 * Aciklama text. ConvertToEntity fills the properties from a DataRow. ConvertToParameterArray
 * builds the matching dictionary. Save passes that dictionary to a new DAL inside a transaction
 * the caller supplies. Find and Delete each create their own DAL and take their keys as arguments
 * instead of reading this instance's properties.
 */
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.YNL.Data;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.YNL.Business.Entities
{
    public class OkulBasariYuzdesiAraliklariBLL : Entity
    {
        #region DAL

        /// <summary>
        /// Read here only for its FIELD_ names; the database calls below each create a new DAL.
        /// </summary>
        public static OkulBasariYuzdesiAraliklariDAL DAL = new OkulBasariYuzdesiAraliklariDAL();

        #endregion

        #region Properties		
        
        #region OkulBasariYuzdesiAraliklariID
		private string _OkulBasariYuzdesiAraliklariID = "";
		public string OkulBasariYuzdesiAraliklariID
		{
			get{ return _OkulBasariYuzdesiAraliklariID;}
			set{ _OkulBasariYuzdesiAraliklariID = value;}
		}        
		#endregion

        #region OkulID
		private string _OkulID = "";
		public string OkulID
		{
			get{ return _OkulID;}
			set{ _OkulID = value;}
		}        
		#endregion

        #region EgitimYiliID
		/// <summary>
		/// Starts at NONE until it is set or read from a row.
		/// </summary>
		private EgitimYillari _EgitimYiliID = EgitimYillari.NONE;
		public EgitimYillari EgitimYiliID
		{
			get{ return _EgitimYiliID;}
			set{ _EgitimYiliID = value;}
		}        
		#endregion

        #region Baslangic
		private decimal _Baslangic = 0;
		public decimal Baslangic
		{
			get{ return _Baslangic;}
			set{ _Baslangic = value;}
		}        
		#endregion

        #region Bitis
		private decimal _Bitis = 0;
		public decimal Bitis
		{
			get{ return _Bitis;}
			set{ _Bitis = value;}
		}        
		#endregion

        #region Aciklama
		private string _Aciklama = "";
		public string Aciklama
		{
			get{ return _Aciklama;}
			set{ _Aciklama = value;}
		}        
		#endregion
        
        #endregion

        #region Methods

        #region ConvertToEntity
        /// <summary>
        /// A null row leaves the defaults in place. Every non-string column goes through ToString
        /// before Convert, so a DBNull there becomes "" and causes a FormatException.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
		{
			if(dataRow == null)
			{
				return;
			}

            OkulBasariYuzdesiAraliklariID = dataRow[DAL.FIELD_OKULBASARIYUZDESIARALIKLARIID].ToString();
    
		    OkulID = dataRow[DAL.FIELD_OKULID].ToString();
    
		    // Cast to the enum with no range check, so unknown numbers still become enum values.
		    EgitimYiliID = (EgitimYillari)Convert.ToInt32(dataRow[DAL.FIELD_EGITIMYILIID].ToString());
    
		    // ToString and Convert.ToDecimal both use the current culture, so a stored 12.5 comes
		    // back as 12.5m whether that culture writes the decimal separator as a point or a
		    // comma.
		    Baslangic = Convert.ToDecimal(dataRow[DAL.FIELD_BASLANGIC].ToString());
    
		    Bitis = Convert.ToDecimal(dataRow[DAL.FIELD_BITIS].ToString());
    
		    Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
    
		}
        #endregion
        
        #region ConvertToParameterArray
		public override IDictionary ConvertToParameterArray()
		{
			IDictionary parameters = new System.Collections.Generic.Dictionary<string, object>();

            parameters.Add(DAL.FIELD_OKULBASARIYUZDESIARALIKLARIID, this.OkulBasariYuzdesiAraliklariID );
            
            parameters.Add(DAL.FIELD_OKULID, this.OkulID );
            
            // Unlike the other entities, the enum is added as is rather than cast to int, so this
            // dictionary value is an EgitimYillari.
            parameters.Add(DAL.FIELD_EGITIMYILIID, this.EgitimYiliID );
            
            parameters.Add(DAL.FIELD_BASLANGIC, this.Baslangic );
            
            parameters.Add(DAL.FIELD_BITIS, this.Bitis );
            
            parameters.Add(DAL.FIELD_ACIKLAMA, this.Aciklama );
            
		    return parameters;
		}
        #endregion

        #region GetInstance
		public override Entity GetInstance()
		{
			return new OkulBasariYuzdesiAraliklariBLL();
		}
        #endregion

        #region Find
        public DataSet Find(string okulID, EgitimYillari egitimYili)
        {
            OkulBasariYuzdesiAraliklariDAL Dal = new OkulBasariYuzdesiAraliklariDAL();
            DataSet ds = Dal.Find(okulID, egitimYili);

            return ds;
        }         
        #endregion

        #region Save
        /// <summary>
        /// The caller owns the transaction: this method neither opens nor commits it, so several
        /// Save calls can share one transaction.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            OkulBasariYuzdesiAraliklariDAL _Dal = new OkulBasariYuzdesiAraliklariDAL();
            string ret = _Dal.Save(this.ConvertToParameterArray(), transaction);
            return ret;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes by the argument, not by this instance's ID, and takes no transaction, unlike
        /// Save.
        /// </summary>
        public void Delete(string OkulBasariYuzdesiAraliklariID)
        {
            OkulBasariYuzdesiAraliklariDAL _Dal = new OkulBasariYuzdesiAraliklariDAL();
            _Dal.Delete(OkulBasariYuzdesiAraliklariID);
        }
        #endregion

        #endregion
    }
}
