/*
 * Represents one student school target: a user, a target school department, an exam type, an
 * optional score type, a minimum score and an optional order. ConvertToEntity reads these from a
 * DataRow. ConvertToParameterArray writes them back as a dictionary keyed by the DAL's field
 * names, with enums turned into ints and missing optional values into null. Save sends that
 * dictionary to a new DAL and returns the string it gets back. The lookup and delete methods each
 * create a fresh OgrenciOkulHedefleriDAL and return its result unchanged.
 */
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.YNL.Data;
using BelteRio.YNL.Enumaration;
using System;
using System.Collections;
using System.Data;

namespace BelteRio.YNL.Business.Entities
{
    public class OgrenciOkulHedefleriBLL : Entity
    {
        #region DAL

        /// <summary>
        /// Within this class the static instance is read only for its FIELD_ names; every method
        /// that calls the database creates its own DAL.
        /// </summary>
        public static OgrenciOkulHedefleriDAL DAL = new OgrenciOkulHedefleriDAL();

        #endregion

        #region Properties		          
                
        #region OkulHedefSinavTurID

        /// <summary>
        /// Starts at NONE until it is set or read from a row.
        /// </summary>
        private HedefOkulSinavTurleri _OkulHedefSinavTurID = HedefOkulSinavTurleri.NONE;

        public HedefOkulSinavTurleri OkulHedefSinavTurID
        {
            get { return _OkulHedefSinavTurID; }
            set { _OkulHedefSinavTurID = value; }
        }

        #endregion

        #region PuanTipID

        /// <summary>
        /// Nullable, so a row whose score type is DBNull maps to null instead of some enum value.
        /// </summary>
        private BelteRio.OD.Enumeration.PuanTipleri? _PuanTipID = null;

        public BelteRio.OD.Enumeration.PuanTipleri? PuanTipID
        {
            get { return _PuanTipID; }
            set { _PuanTipID = value; }
        }

        #endregion                
        
        #region MinPuan

        private decimal _MinPuan = 0;

        public decimal MinPuan
        {
            get { return _MinPuan; }
            set { _MinPuan = value; }
        }

        #endregion

        #region OgrenciOkulHedefID

		private string _OgrenciOkulHedefID = "";
		public string OgrenciOkulHedefID
		{
			get { return _OgrenciOkulHedefID; }
			set { _OgrenciOkulHedefID = value; }
		}
		#endregion

        #region UserID

		private string _UserID = "";
		public string UserID
		{
			get{ return _UserID;}
			set{ _UserID = value;}
		}  
		#endregion

        #region HedefOkulBolumID

        private int _HedefOkulBolumID;

        public int HedefOkulBolumID
        {
            get { return _HedefOkulBolumID; }
            set { _HedefOkulBolumID = value; }
        }

        #endregion

        #region Sira

        /// <summary>
        /// Null means no order is set; ConvertToEntity maps a DBNull column to null here.
        /// </summary>
        private int? _Sira = null;
        public int? Sira
        {
            get { return _Sira; }
            set { _Sira = value; }
        }
        #endregion
      
        #endregion

        #region Methods

        #region ConvertToEntity
        /// <summary>
        /// A null row returns and leaves every default in place.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            OgrenciOkulHedefID = dataRow[DAL.FIELD_OGRENCIOKULHEDEFID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();

            // Goes through ToString then Convert.ToInt32, so any numeric column type works; a
            // stored 5 becomes "5" and then 5. A DBNull becomes "" and makes Convert.ToInt32 throw
            // FormatException.
            HedefOkulBolumID = Convert.ToInt32(dataRow[DAL.FIELD_HEDEFOKULBOLUMID].ToString());

            // The int is cast to the enum with no range check, so a number with no matching member
            // still becomes an enum value.
            OkulHedefSinavTurID = (HedefOkulSinavTurleri)Convert.ToInt32(dataRow[DAL.FIELD_OKULHEDEFSINAVTURID].ToString());
            
            // When not DBNull, the column must hold a boxed Int32, because unboxing to int? fails
            // for other numeric types; a stored 3 becomes (PuanTipleri)3.
            PuanTipID = dataRow[DAL.FIELD_PUANTIPID] != DBNull.Value ? (BelteRio.OD.Enumeration.PuanTipleri?)(int?)dataRow[DAL.FIELD_PUANTIPID] : null;

            // Direct decimal unbox: the column must hold a decimal and must not be DBNull.
            MinPuan = (decimal)dataRow[DAL.FIELD_MINPUAN];
            
            // Sira is nullable, so a DBNull here becomes null; any other value goes through
            // its string form to Convert.ToInt32.
            Sira = dataRow[DAL.FIELD_SIRA] != DBNull.Value ? (int?)Convert.ToInt32(dataRow[DAL.FIELD_SIRA].ToString()) : null;           
        }
        #endregion
               
        #region ConvertToParameterArray
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new System.Collections.Generic.Dictionary<string, object>();

            parameters.Add(DAL.FIELD_OGRENCIOKULHEDEFID, this.OgrenciOkulHedefID);
            parameters.Add(DAL.FIELD_USERID, this.UserID);
            parameters.Add(DAL.FIELD_HEDEFOKULBOLUMID, this.HedefOkulBolumID);

            // The enum goes into the dictionary as its int value.
            parameters.Add(DAL.FIELD_OKULHEDEFSINAVTURID, (int)this.OkulHedefSinavTurID);
            // Null stays null; otherwise the enum becomes an int, boxed as object so both branches
            // of the conditional share one type.
            parameters.Add(DAL.FIELD_PUANTIPID, this.PuanTipID == null ? null : (object)(int)this.PuanTipID);
            parameters.Add(DAL.FIELD_MINPUAN, this.MinPuan);

            // A nullable int boxes to either null or an int, so an unset order is passed as null.
            parameters.Add(DAL.FIELD_SIRA, this.Sira);
           
            return parameters;
        }
        #endregion
             
        #region GetInstance
        public override Entity GetInstance()
        {
            return new OgrenciOkulHedefleriBLL();
        }
        #endregion

        #region Save
        /// <summary>
        /// Builds the parameters from the current property values at call time, so all properties
        /// must be set before calling.
        /// </summary>
        public string Save()
        {
            OgrenciOkulHedefleriDAL _Dal = new OgrenciOkulHedefleriDAL();
            string ret = _Dal.Save(this.ConvertToParameterArray());
            return ret;
        }
        #endregion

        #region FindOgrenciOkulHedefleri_ByOgrenciOkulHedefIDHedefIzlemeYontemID

        public DataSet FindOgrenciOkulHedefleri_ByOgrenciOkulHedefIDHedefIzlemeYontemID(string OgrenciOkulHedefID,
            SBSHedefIzlemeYontemleri SBSHedefIzlemeYontemi)
        {
            OgrenciOkulHedefleriDAL Dal = new OgrenciOkulHedefleriDAL();
            DataSet returnDataSet = Dal.FindOgrenciOkulHedefleri_ByOgrenciOkulHedefIDHedefIzlemeYontemID(
                OgrenciOkulHedefID, SBSHedefIzlemeYontemi);

            return returnDataSet;
        }

        #endregion

        #region FindOgrenciOkulHedefleri_ByUserIDHedefIzlemeYontemID

        /// <summary>
        /// Takes the same kind of arguments as the ID-based lookup above, but keyed by user, and
        /// calls the DAL method of the same name.
        /// </summary>
        public DataSet PRC_YNL_FindOgrenciOkulHedefleri_ByUserIDHedefIzlemeYontemID(string userID, 
            SBSHedefIzlemeYontemleri SBSHedefIzlemeYontemi)
        {
            OgrenciOkulHedefleriDAL Dal = new OgrenciOkulHedefleriDAL();
            DataSet returnDataSet = Dal.PRC_YNL_FindOgrenciOkulHedefleri_ByUserIDHedefIzlemeYontemID(userID, SBSHedefIzlemeYontemi);
                
            return returnDataSet;
        }

        #endregion

        #region  FindHedefOkullar_ByIlIDHedefOkulTurIDMeslekID

        public DataSet FindHedefOkullar_ByIlIDHedefOkulTurIDMeslekID(int IlID, int HedefOkulTurID, int MeslekID)
        {
            OgrenciOkulHedefleriDAL Dal = new OgrenciOkulHedefleriDAL();
            DataSet returnDataSet = Dal.FindHedefOkullar_ByIlIDHedefOkulTurIDMeslekID(IlID, HedefOkulTurID, MeslekID);

            return returnDataSet;
        }

        #endregion

        #region FindOgrenciOkulHedefleri_ByUserID

        public DataSet FindOgrenciOkulHedefleri_ByUserID(string userID)
        {
            OgrenciOkulHedefleriDAL Dal = new OgrenciOkulHedefleriDAL();
            DataSet returnDataSet = Dal.FindOgrenciOkulHedefleri_ByUserID(userID);

            return returnDataSet;
        }

        #endregion

        #region Delete
        /// <summary>
        /// Deletes by the given argument, not by this instance's OgrenciOkulHedefID property.
        /// </summary>
        public void Delete(string OgrenciOkulHedefID)
        {
            OgrenciOkulHedefleriDAL _Dal = new OgrenciOkulHedefleriDAL();
            _Dal.Delete(OgrenciOkulHedefID);
        }
        #endregion

        #endregion
    }
}
