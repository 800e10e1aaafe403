using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// SinaviGorebilecekOgretmenlerBLL Class
    /// </summary>
    [Serializable]
    public class SinaviGorebilecekOgretmenlerBLL : Entity
    {
        #region Fields

        /// <summary>
        /// A single data-access object is shared by every instance and by the static Delete, so it
        /// must not hold per-call state.
        /// </summary>
        public static SinaviGorebilecekOgretmenlerDAL DAL = new SinaviGorebilecekOgretmenlerDAL();

        #endregion Fields

        #region Attributes

        private string _SinaviGorebilecekOgretmenID;

        public string SinaviGorebilecekOgretmenID
        {
            get { return _SinaviGorebilecekOgretmenID; }
            set { _SinaviGorebilecekOgretmenID = value; }
        }

        private string _SinavID;

        public string SinavID
        {
            get { return _SinavID; }
            set { _SinavID = value; }
        }

        private string _OkulOgretmenID;

        public string OkulOgretmenID
        {
            get { return _OkulOgretmenID; }
            set { _OkulOgretmenID = value; }
        }

        private bool _isDegistirebilir;

        public bool IsDegistirebilir
        {
            get { return _isDegistirebilir; }
            set { _isDegistirebilir = value; }
        }

        /// <summary>
        /// These names match only the entity's own properties. ConvertToEntity and
        /// ConvertToParameterArray read the column names from DAL instead.
        /// </summary>
        public readonly string FIELD_SINAVIGOREBILECEKOGRETMENID = "SinaviGorebilecekOgretmenID";

        public readonly string FIELD_SINAVID = "SinavID";

        public readonly string FIELD_OKULOGRETMENID = "OkulOgretmenID";

        public readonly string FIELD_ISDEGISTIREBILIR = "isDegistirebilir";

        #endregion Attributes

        #region Constructors

        /// <summary>
        /// SinaviGorebilecekOgretmenlerBLL constructor
        /// </summary>
        public SinaviGorebilecekOgretmenlerBLL()
        {
        }

        /// <summary>
        /// SinaviGorebilecekOgretmenlerBLL constructor
        /// </summary>
        public SinaviGorebilecekOgretmenlerBLL(string sinaviGorebilecekOgretmenId, string sinavId, string okulOgretmenId)
        {
            // The flag stays false here and is set only when the row is loaded through
            // ConvertToEntity.
            _SinaviGorebilecekOgretmenID = sinaviGorebilecekOgretmenId;
            _SinavID = sinavId;
            _OkulOgretmenID = okulOgretmenId;
        }
        
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Converts to entity.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every field unchanged, so Get keeps whatever values the object
            // already had.
            if (dataRow == null) { return; }

            // A DBNull column turns into an empty string through ToString, not null.
            _SinaviGorebilecekOgretmenID = dataRow[DAL.FIELD_SINAVIGOREBILECEKOGRETMENID].ToString();
            _SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            _OkulOgretmenID = dataRow[DAL.FIELD_OKULOGRETMENID].ToString();
            // This reads the stored-procedure column name, not FIELD_ISDEGISTIREBILIR. Any
            // non-zero byte maps to true and 0 maps to false. For example, 1 gives true.
            _isDegistirebilir = Convert.ToBoolean(dataRow[DAL.SP_FIELD_ISDEGISTIREBILIR].ToByte());
        }

        /// <summary>
        /// Converts to parameter array.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            // Only the three IDs are sent to Save.
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVIGOREBILECEKOGRETMENID, _SinaviGorebilecekOgretmenID);
            parameters.Add(DAL.FIELD_SINAVID, _SinavID);
            parameters.Add(DAL.FIELD_OKULOGRETMENID, _OkulOgretmenID);
            return parameters;
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <returns></returns>
        public override Entity GetInstance()
        {
            return new SinaviGorebilecekOgretmenlerBLL();
        }

        /// <summary>
        /// Finds the by sinav ID.
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet FindBySinavID(string sinavId)
        {
            return DAL.FindBySinavID(sinavId);
        }

        /// <summary>
        /// Finds the by okul ogretmen ID.
        /// </summary>
        /// <param name="okulOgretmenId">The okul ogretmen id.</param>
        /// <returns></returns>
        public DataSet FindByOkulOgretmenID(string okulOgretmenId)
        {
            return DAL.FindByOkulOgretmenID(okulOgretmenId);
        }

        /// <summary>
        /// Sinava the yetkisi olmayan ogretmenler.
        /// </summary>
        /// <param name="sinavId">The sinav id.</param>
        /// <returns></returns>
        public DataSet SinavaYetkisiOlmayanOgretmenler(string sinavId)
        {
            return DAL.SinavaYetkisiOlmayanOgretmenler(sinavId);
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public string Save()
        {
            // The string returned by the data layer is passed back to the caller unchanged.
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Saves the XML.
        /// </summary>
        public void SaveXml(string sinavId, string xml)
        {
            DAL.SaveXML(sinavId, xml);
        }

        /// <summary>
        /// Deletes the specified sinavi gorebilecek ogretmen id.
        /// </summary>
        /// <param name="sinaviGorebilecekOgretmenId">The sinavi gorebilecek ogretmen id.</param>
        public static void Delete(string sinaviGorebilecekOgretmenId)
        {
            DAL.Delete(sinaviGorebilecekOgretmenId);
        }

        /// <summary>
        /// Gets the specified sinav ID.
        /// </summary>
        /// <param name="sinavID">The sinav ID.</param>
        /// <param name="okulOgretmenID">The okul ogretmen ID.</param>
        /// <returns></returns>
        public SinaviGorebilecekOgretmenlerBLL Get(string sinavID, string okulOgretmenID)
        {
            // This fills the current instance and returns it, so the caller's object changes in
            // place. If no row is found, the earlier values remain.
            this.ConvertToEntity(DAL.Get(sinavID, okulOgretmenID));
            return this;
        }

        #endregion Methods

    }
}
