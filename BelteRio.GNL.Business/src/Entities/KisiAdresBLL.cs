/*
 * Maps a record that links a person to an address. The record moves between a DataRow, a parameter
 * dictionary and one shared KisiAdresDAL, whose FIELD_ constants name the columns in both
 * directions. find, Save and Delete pass straight to that DAL. The two write methods run inside a
 * transaction supplied by the caller.
 */
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace BelteRio.GNL.Business.Entities
{
    public class KisiAdresBLL : Entity
    {
        #region ******** Public Properties *********

        /// <summary>
        /// This field is static and public, so every instance and any caller share this one DAL
        /// object.
        /// </summary>
        public static CyteTra.GNL.Data.KisiAdresDAL DAL = new CyteTra.GNL.Data.KisiAdresDAL();

        private string _KisiAdresID = string.Empty;
        private string _KisiID = string.Empty;
        /// <summary>
        /// A new object keeps NufusAdresi as its address type until the type is set or loaded from
        /// a row.
        /// </summary>
        private KisiAdresTurleri _KisiAdresTurID = KisiAdresTurleri.NufusAdresi;
        private string _AdresID = string.Empty;

        public string KisiAdresID
        {
            get { return _KisiAdresID; }
            set { _KisiAdresID = value; }
        }

        public string KisiID
        {
            get { return _KisiID; }
            set { _KisiID = value; }
        }

        public KisiAdresTurleri KisiAdresTurID
        {
            get { return _KisiAdresTurID; }
            set { _KisiAdresTurID = value; }
        }

        public string AdresID
        {
            get { return _AdresID; }
            set { _AdresID = value; }
        }

        #endregion


        #region******** Public Methods **************

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves the current values unchanged.
            if (dataRow == null)
                return;

            this.KisiAdresID = dataRow[DAL.FIELD_KISIADRESID].ToString();
            this.KisiID = dataRow[DAL.FIELD_KISIID].ToString();
            this.AdresID = dataRow[DAL.FIELD_ADRESID].ToString();
            // The type column is read as text and parsed to an int before the enum cast. A DBNull
            // becomes an empty string, so it makes Convert.ToInt32 throw, as does any non-numeric
            // text.
            this.KisiAdresTurID = (KisiAdresTurleri)System.Convert.ToInt32(dataRow[DAL.FIELD_KISIADRESTURU].ToString());
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_KISIADRESID, KisiAdresID);
            parameters.Add(DAL.FIELD_KISIID, KisiID);
            parameters.Add(DAL.FIELD_ADRESID, AdresID);
            // The address type goes into the dictionary as the enum value itself, not converted to
            // int as PortalUsersBLL does with its user type.
            parameters.Add(DAL.FIELD_KISIADRESTURU, KisiAdresTurID);


            return parameters;
        }

        public override Entity GetInstance()
        {
            return new KisiAdresBLL();
        }


        public DataSet find(string kisiID, KisiAdresTurleri kisiAdresTuru)
        {
            return DAL.find(kisiID, kisiAdresTuru);
        }


        public string Save(System.Data.Common.DbTransaction transaction)
        {
            // Returns whatever string the DAL's Save gives back for the dictionary built from the
            // current properties.
            return DAL.Save(this.ConvertToParameterArray(), transaction);
        }

        public void Delete(string KisiAdresID, System.Data.Common.DbTransaction transaction)
        {
            DAL.Delete(KisiAdresID, transaction);
        }

        #endregion
    }
}
