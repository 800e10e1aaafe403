/*
 * Maps an exam-to-institution link row of three string IDs between the database and a typed
 * object, forwarding each query, save and delete to the shared static DAL. Properties start as
 * empty strings and are filled either by the constructor or by ConvertToEntity.
 * ConvertToParameterArray turns them back into a field-name dictionary for the Save overloads.
 */
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class SinavKurumlariBLL : Entity
    {       
        public static SinavKurumlariDAL DAL = new SinavKurumlariDAL();

		#region variables

		private string _SinavKurumID = string.Empty;
        private string _SinavID = string.Empty;
        private string _BagliKurumID = string.Empty;

        #endregion

        #region constructors

        public SinavKurumlariBLL()
		{
		}

		/// <summary>
		/// Sets the three IDs through the properties; no check is made for null or empty values.
		/// </summary>
		public SinavKurumlariBLL(string sinavKurumID
			, string sinavID
			, string bagliKurumID
			)
		{
            SinavKurumID = sinavKurumID;
            SinavID = sinavID;
            BagliKurumID = bagliKurumID;
		}

		#endregion

        #region Properties

        public string SinavKurumID
        {
            get { return _SinavKurumID; }
            set { _SinavKurumID = value; }
        }

        public string SinavID
        {
            get { return _SinavID; }
            set { _SinavID = value; }
        }

        public string BagliKurumID
        {
            get { return _BagliKurumID; }
            set { _BagliKurumID = value; }
        }

        #endregion

        #region EntityBase Members
        public override void ConvertToEntity(DataRow dataRow)
		{			
            if (dataRow == null) return;

            // A DBNull column becomes an empty string through ToString, which matches the
            // empty-string defaults.
            SinavKurumID = dataRow[DAL.FIELD_SINAVKURUMID].ToString();
            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            BagliKurumID = dataRow[DAL.FIELD_BAGLIKURUMID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary param = new Dictionary<string, object>();
            param.Add(DAL.FIELD_SINAVKURUMID, this.SinavKurumID);
            param.Add(DAL.FIELD_SINAVID, this.SinavID);
            param.Add(DAL.FIELD_BAGLIKURUMID, this.BagliKurumID);

            return param;
		}

		public override Entity GetInstance()
		{
			return new SinavKurumlariBLL();
		}
		#endregion

        #region Methods


        public void Get(string sinavKurumID)
        {
            ConvertToEntity(DAL.GetByID(sinavKurumID));
        }

        /// <summary>
        /// Runs in the caller's transaction, so commit or rollback stays with the caller.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }


        /// <summary>
        /// Sends a whole XML document to the DAL and does not use this object's properties.
        /// </summary>
        public void SaveXML(string xml)
        {
            DAL.SaveXML(xml);
        }

        public void DeleteSinav(string id, DbTransaction transaction)
        {
            DAL.DeleteSinav(id, transaction);
        }

        public void Delete(string sinavKurumID)
        {
            DAL.Delete(sinavKurumID);
        }

        public static DataSet FindBySinavIDSinavOkullari(string sinavID)
        {
            return DAL.FindBySinavIDSinavOkullari(sinavID);
        }

        public static DataSet FindBySinavIDBagliKurumID(string sinavID)
        {
            return DAL.FindBySinavIDBagliKurumID(sinavID);
        }

        public static DataSet FindBySinavID(string sinavID)
        {
            return DAL.FindBySinavID(sinavID);
        }

        /// <summary>
        /// This is an instance method, but it reads no instance state and only forwards to the DAL.
        /// </summary>
        public DataSet FindBySinavIDUstKurumID(string sinavID, string ustKurumID)
        {
            return DAL.FindBySinavIDUstKurumID(sinavID, ustKurumID);
        }

        public static DataSet FindBySinavIDKurumID(string sinavID, string kurumID)
        {
            return DAL.FindBySinavIDKurumID(sinavID, kurumID);
        }

        /// <summary>
        /// Loads only the first row of the first table. When the DAL returns no table or no row,
        /// the object keeps its current values and the caller gets no signal. For example, two
        /// matching rows load the first and ignore the second.
        /// </summary>
        public void GetBySinavIDKurumID(string sinavID, string kurumID)
        {
            DataSet ds = DAL.FindBySinavIDKurumID(sinavID, kurumID);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                ConvertToEntity(ds.Tables[0].Rows[0]);
        }
        #endregion
	}
}
