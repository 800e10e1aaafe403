/*
 * Maps a teacher's course permission (permission id, school-teacher id and school course id) to
 * and from rows and save parameters. It also exposes static lookups that turn a teacher's
 * permissions into lists of topic nodes. Save and Delete both send the full parameter dictionary,
 * built from the current properties, to the shared static DAL. The node lookups take the question
 * bank, the teacher and the school year, plus an ajax flag and a parent node id. FindByKosul adds
 * an optional course, level and search mode on top of these.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.GNL.Enumeration;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// A teacher's permission on a school course, and the topic lookups that follow from the
    /// teacher's permissions.
    /// </summary>
    public class OgretmenDersYetkileriBLL : Entity
    {
        /// <summary>
        /// Shared by every instance. Its FIELD_ names key both ConvertToEntity and
        /// ConvertToParameterArray.
        /// </summary>
        public static OgretmenDersYetkileriDAL DAL = new OgretmenDersYetkileriDAL();

        /// <summary>
        /// What FindByKosul lists the topics by. It goes to the procedure as its number; 0 (no
        /// member) lists by the given topic node.
        /// </summary>
        public enum AramaKosullariForFindByKosul
        {
            /// <summary>
            /// The numbers are sent exactly as written, so renumbering a member changes what the
            /// procedure receives.
            /// </summary>
            Seviye = 1,
            OkulDersi = 2
        }

        #region Properties

        private string ogretmenDersYetkiID = string.Empty;
        public string OgretmenDersYetkiID
        {
            get { return ogretmenDersYetkiID; }
            set { ogretmenDersYetkiID = value; }
        }

        private string okulOgretmenID = string.Empty;
        public string OkulOgretmenID
        {
            get { return okulOgretmenID; }
            set { okulOgretmenID = value; }
        }

        private string okulDersID = string.Empty;
        public string OkulDersID
        {
            get { return okulDersID; }
            set { okulDersID = value; }
        }

        #endregion

        #region Class Methods

        public OgretmenDersYetkileriBLL()
            : base()
        {
        }

        public override Entity GetInstance()
        {
            return new OgretmenDersYetkileriBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every id as it was.
            if (dataRow == null)
            {
                return;
            }

            // ToString yields an empty string for DBNull, the same value an unset field holds.
            OgretmenDersYetkiID = dataRow[DAL.FIELD_OGRETMENDERSYETKIID].ToString();
            OkulOgretmenID = dataRow[DAL.FIELD_OKULOGRETMENID].ToString();
            OkulDersID = dataRow[DAL.FIELD_OKULDERSID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_OGRETMENDERSYETKIID, OgretmenDersYetkiID);
            parameters.Add(DAL.FIELD_OKULOGRETMENID, OkulOgretmenID);
            parameters.Add(DAL.FIELD_OKULDERSID, OkulDersID);

            return parameters;
        }

        #endregion

        #region SB Logic

        public string Save()
        {
            // Sends all three properties and returns whatever string the DAL gives back.
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Deletes the permission by this teacher and course pair.
        /// </summary>
        public void Delete()
        {
            // OkulOgretmenID and OkulDersID must be set before the call. The whole dictionary, the
            // permission id included, goes to the DAL.
            DAL.Delete(ConvertToParameterArray());
        }

        public static DataSet Find(string okulOgretmenID)
        {
            return DAL.Find(okulOgretmenID);
        }

        public static DataSet FindKisi(string ogretmenDersYetkiID)
        {
            return DAL.FindKisi(ogretmenDersYetkiID);
        }

        public static DataSet FindDugumIDs(string okulSoruBankaID, string ogretmenID, EgitimYillari egitimYiliID, bool ajaxEnabled, string parentDugumID)
        {
            return DAL.FindDugumIDs(okulSoruBankaID, ogretmenID, egitimYiliID, ajaxEnabled, parentDugumID);
        }

        /// <summary>
        /// When only the required arguments are given, okulDersID goes as null, seviyeID as the
        /// Seviyeler value 0, and kosul as 0.
        /// </summary>
        public static DataSet FindByKosul(string okulSoruBankaID, string ogretmenID, EgitimYillari egitimYiliID, bool ajaxEnabled, string parentDugumID, string dugumID,
            string okulDersID = null, Seviyeler seviyeID = default(Seviyeler), AramaKosullariForFindByKosul kosul = default(AramaKosullariForFindByKosul))
        {
            // kosul is sent as its int value, so Seviye sends 1 and OkulDersi sends 2.
            return DAL.FindByKosul(okulSoruBankaID, ogretmenID, egitimYiliID, ajaxEnabled, parentDugumID, dugumID, okulDersID, seviyeID, (int)kosul);
        }

        public static DataSet FindByDugumID_OkulOgretmenID(string dugumID, string okulOgretmenID)
        {
            return DAL.FindByDugumID_OkulOgretmenID(dugumID, okulOgretmenID);
        }

        /// <summary>
        /// Uses no instance state and only forwards the school id.
        /// </summary>
        public DataSet FindByOkulID(string okulID)
        {
            return DAL.FindByOkulID(okulID);
        }

        #endregion
    }
}
