/*
 * Maps one commission-course link between a database row and a parameter dictionary, and forwards
 * saves, deletes and lookups to a shared static KomisyonDersleriDAL. ConvertToEntity reads a row
 * into the three id strings, and ConvertToParameterArray turns them back into field-keyed values
 * for Save. Both sides take their field names from the same DAL constants, so a row that is read
 * in and saved back keeps the same keys.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// A course (from the course pool) that a review commission covers.
    /// </summary>
    public class KomisyonDersleriBLL : Entity
    {
        /// <summary>
        /// Static and shared by every instance. Its FIELD_ constants key both the row reads in
        /// ConvertToEntity and the save parameters.
        /// </summary>
        public static KomisyonDersleriDAL DAL = new KomisyonDersleriDAL();

        #region Properties

        private string komisyonDersID = string.Empty;
        public string KomisyonDersID
        {
            get { return komisyonDersID; }
            set { komisyonDersID = value; }
        }

        private string komisyonID = string.Empty;
        public string KomisyonID
        {
            get { return komisyonID; }
            set { komisyonID = value; }
        }

        private string dersHavuzuID = string.Empty;
        public string DersHavuzuID
        {
            get { return dersHavuzuID; }
            set { dersHavuzuID = value; }
        }

        #endregion

        #region Class Methods

        public KomisyonDersleriBLL()
            : base()
        {
        }

        /// <summary>
        /// Sets all three ids through the properties. It does not chain to base() explicitly, but
        /// C# still runs the base parameterless constructor.
        /// </summary>
        public KomisyonDersleriBLL(string komisyonDersID, string komisyonID, string dersHavuzuID)
        {
            KomisyonDersID = komisyonDersID;
            KomisyonID = komisyonID;
            DersHavuzuID = dersHavuzuID;
        }

        public override Entity GetInstance()
        {
            return new KomisyonDersleriBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns early and leaves every property as it was, so a missing row
            // raises no error here.
            if (dataRow == null)
            {
                return;
            }

            // DBNull.ToString gives an empty string, which matches the fields' empty-string
            // defaults.
            KomisyonDersID = dataRow[DAL.FIELD_KOMISYONDERSID].ToString();
            KomisyonID = dataRow[DAL.FIELD_KOMISYON_ID].ToString();
            DersHavuzuID = dataRow[DAL.FIELD_DERSHAVUZUID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_KOMISYONDERSID, KomisyonDersID);
            parameters.Add(DAL.FIELD_KOMISYON_ID, KomisyonID);
            parameters.Add(DAL.FIELD_DERSHAVUZUID, DersHavuzuID);

            return parameters;
        }

        #endregion

        #region SB Logic

        public static DataSet Find_ByKomisyonID(string komisyonID)
        {
            return DAL.Find_ByKomisyonID(komisyonID);
        }

        /// <summary>
        /// Uses no instance state and only forwards both ids to the DAL.
        /// </summary>
        public DataSet FindBySinavDersIDOkulOgretmenID(string sinavDersID, string okulOgretmenID)
        {
            return DAL.FindBySinavDersIDOkulOgretmenID(sinavDersID, okulOgretmenID);
        }

        /// <summary>
        /// Sends all three ids, KomisyonDersID included, and returns whatever string the DAL gives
        /// back.
        /// </summary>
        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Deletes by the id passed in, not by this instance's KomisyonDersID.
        /// </summary>
        public void Delete(string komisyonDersID)
        {
            DAL.Delete(komisyonDersID);
        }

        #endregion
    }
}
