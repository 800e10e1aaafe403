/*
 * Holds a relation id and its description and converts them to and from a data row and a parameter
 * dictionary named by OgretimProgramiIliskileriDAL's field constants. Find, Get, Save and Delete
 * each create a new DAL, and the last three call it through the MaintainableDAL base type. The
 * static DAL field is used here only for field names.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.KA.Data;
using System.Data;

namespace BelteRio.KA.Business.Entities
{
    public class OgretimProgramiIliskileriBLL : Entity
    {
        public static OgretimProgramiIliskileriDAL DAL = new OgretimProgramiIliskileriDAL();

        private String iliskiId;
        private String iliskiAciklama;

        #region Properties
        public string IliskiId
        {
            get { return iliskiId; }
            set { iliskiId = value; }
        }
        public string IliskiAciklama
        {
            get { return iliskiAciklama; }
            set { iliskiAciklama = value; }
        }
        #endregion
        
        #region Constructor
        public OgretimProgramiIliskileriBLL() { }

        public OgretimProgramiIliskileriBLL(String iliskiId,
                                            String iliskiAciklama)
        {
            this.iliskiId = iliskiId;
            this.iliskiAciklama = iliskiAciklama;
        }
        #endregion

        #region See Base
        /// <summary>
        /// A null row leaves both fields unchanged. DBNull columns become "" through ToString.
        /// </summary>
        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            if (dataRow == null) return;
            iliskiId = dataRow[DAL.FIELD_ILISKIID].ToString();
            iliskiAciklama = dataRow[DAL.FIELD_ILISKIACIKLAMA].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dictionary = new Dictionary<string, object>();
            dictionary.Add(DAL.FIELD_ILISKIID, iliskiId);
            dictionary.Add(DAL.FIELD_ILISKIACIKLAMA, iliskiAciklama);
            return dictionary;
        }

        public override Entity GetInstance()
        {
            return new OgretimProgramiIliskileriBLL();
        }
        #endregion

        #region Static
        public static DataSet Find()
        {
            return new OgretimProgramiIliskileriDAL().Find();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills this instance from the row for id. If GetByID returns null, the current values
        /// stay because ConvertToEntity returns early.
        /// </summary>
        public void Get(string id)
        {
            MaintainableDAL dal = new OgretimProgramiIliskileriDAL();
            this.ConvertToEntity(dal.GetByID(id));
        }

        /// <summary>
        /// Saves both fields through the dictionary from ConvertToParameterArray and returns the
        /// DAL's result string.
        /// </summary>
        public string Save()
        {
            MaintainableDAL dal = new OgretimProgramiIliskileriDAL();
            return dal.Save(this.ConvertToParameterArray());
        }

        /// <summary>
        /// Deletes by the id argument, independent of this object's IliskiId.
        /// </summary>
        public void Delete(string id)
        {
            MaintainableDAL dal = new OgretimProgramiIliskileriDAL();
            dal.Delete(id);
        }
        #endregion
    }
}
