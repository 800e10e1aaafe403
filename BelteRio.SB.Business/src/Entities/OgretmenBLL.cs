/*
 * Aggregates a teacher with its person, portal user, roles, school link and question bank objects,
 * and writes them all in one ordered transaction. The child objects are created lazily on first
 * read, so callers fill them through the properties before calling Save. Save passes keys forward:
 * the person's id feeds the user, the user's id feeds the roles and the bank, and the teacher's id
 * feeds the school link. The teacher row itself maps to three fields through ConvertToEntity and
 * ConvertToParameterArray, with field names taken from the static OgretmenDAL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.GNL.Enumeration;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// A teacher. The teacher's id is the id of the person. The child objects carry the person, the
    /// user account, its roles, the school link and the teacher's own question bank, which Save()
    /// writes together.
    /// </summary>
    public class OgretmenBLL : Entity
    {
        /// <summary>
        /// Shared by all instances. Save(transaction), Delete and every lookup go through it.
        /// </summary>
        public static OgretmenDAL DAL = new OgretmenDAL();

        #region Private Members

        private string ogretmenID = string.Empty;
        /// <summary>
        /// Zero until set. ConvertToEntity fills it with Convert.ToInt32, which throws if the
        /// column is DBNull.
        /// </summary>
        private int bransID;
        private OgretmenTuru ogretmenTurID;

        private KisilerBLL kisilerBLL;
        private PortalUsersBLL portalUsersBLL;
        private PortalRolesBLL portalRolesBLL;
        private OkulOgretmenBLL okulOgretmenBLL;
        private OkulSoruBankasiBLL okulSoruBankasiBLL;

        #endregion

        #region Properties

        public string OgretmenID
        {
            get { return ogretmenID; }
            set { ogretmenID = value; }
        }

        public int BransID
        {
            get { return bransID; }
            set { bransID = value; }
        }

        public OgretmenTuru OgretmenTurID
        {
            get { return ogretmenTurID; }
            set { ogretmenTurID = value; }
        }

        #endregion

        #region Public Child Objects

        /// <summary>
        /// Each child getter creates an empty object on first read and keeps it, so a read never
        /// returns null. Assigning null makes the next read create a fresh empty object.
        /// </summary>
        public KisilerBLL KisilerBLL
        {
            get
            {
                if (kisilerBLL == null)
                    kisilerBLL = new KisilerBLL();
                return kisilerBLL;
            }
            set { kisilerBLL = value; }
        }

        public PortalUsersBLL PortalUsersBLL
        {
            get
            {
                if (portalUsersBLL == null)
                    portalUsersBLL = new PortalUsersBLL();
                return portalUsersBLL;
            }
            set { portalUsersBLL = value; }
        }

        public PortalRolesBLL PortalRolesBLL
        {
            get
            {
                if (portalRolesBLL == null)
                    portalRolesBLL = new PortalRolesBLL();
                return portalRolesBLL;
            }
            set { portalRolesBLL = value; }
        }

        public OkulOgretmenBLL OkulOgretmenBLL
        {
            get
            {
                if (okulOgretmenBLL == null)
                    okulOgretmenBLL = new OkulOgretmenBLL();
                return okulOgretmenBLL;
            }
            set { okulOgretmenBLL = value; }
        }

        public OkulSoruBankasiBLL OkulSoruBankasiBLL
        {
            get
            {
                if (okulSoruBankasiBLL == null)
                    okulSoruBankasiBLL = new OkulSoruBankasiBLL();
                return okulSoruBankasiBLL;
            }
            set { okulSoruBankasiBLL = value; }
        }

        #endregion

        #region Class Methods

        public OgretmenBLL()
            : base()
        {
        }

        public override Entity GetInstance()
        {
            return new OgretmenBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            OgretmenID = dataRow[DAL.FIELD_OGRETMENID].ToString();
            // Both numeric columns must be non-null because Convert.ToInt32 throws on DBNull. The
            // type number is cast straight to OgretmenTuru, so a number with no matching member is
            // still accepted.
            BransID = Convert.ToInt32(dataRow[DAL.FIELD_BRANSID]);
            OgretmenTurID = (OgretmenTuru)Convert.ToInt32(dataRow[DAL.FIELD_OGRETMENTURID]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_OGRETMENID, OgretmenID);
            parameters.Add(DAL.FIELD_BRANSID, BransID);
            // Added as the OgretmenTuru value itself, not cast to int as BransID is an int.
            parameters.Add(DAL.FIELD_OGRETMENTURID, OgretmenTurID);

            return parameters;
        }

        #endregion

        #region SB Logic

        /// <summary>
        /// A null row from GetByID leaves the entity unchanged through the early return in
        /// ConvertToEntity.
        /// </summary>
        public void Get(string ogretmenID)
        {
            ConvertToEntity(DAL.GetByID(ogretmenID));
        }

        /// <summary>
        /// Saves the teacher row only, inside the caller's transaction.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Saves the person, the user, its roles, the teacher, the school link and the question
        /// bank in one transaction of its own, each step taking the keys of the steps before. A
        /// new teacher takes the person's id. Returns the teacher's (the person's) id.
        /// </summary>
        public string Save()
        {
            // The using block disposes the transaction after the commit, or after the rollback and
            // rethrow.
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    // The person must be saved first, because the id it returns becomes the user's
                    // KisiID.
                    this.PortalUsersBLL.KisiID = this.KisilerBLL.Save(transaction);
                    // The user's returned id replaces UserID. The roles and the question bank
                    // below both need it.
                    this.PortalUsersBLL.UserID = this.PortalUsersBLL.Save(transaction);

                    // Every role in UserPortalRoles is pointed at the user before
                    // AddDeleteUserRoles runs. This gives the saved user's id to roles that were
                    // picked before the user existed.
                    foreach (PortalRolesBLL item in this.PortalRolesBLL.UserPortalRoles)
                        item.UserID = this.PortalUsersBLL.UserID;
                    this.PortalRolesBLL.AddDeleteUserRoles(transaction);

                    // Example: a new teacher with OgretmenID "" and a saved person id K is saved
                    // with OgretmenID K. An existing teacher keeps its own id.
                    if (this.OgretmenID == string.Empty)
                        this.OgretmenID = this.PortalUsersBLL.KisiID;
                    // Calls the transactional overload, not this method, and takes the string it
                    // returns as the id.
                    this.OgretmenID = Save(transaction);

                    // The school link needs the teacher id, so it can only be saved after the
                    // teacher row.
                    this.OkulOgretmenBLL.OgretmenID = this.OgretmenID;
                    this.OkulOgretmenBLL.Save(transaction);

                    // The bank is keyed by the user id, not by the teacher id.
                    this.OkulSoruBankasiBLL.UserID = this.PortalUsersBLL.UserID;
                    this.OkulSoruBankasiBLL.Save(transaction);

                    transaction.Commit();
                }
                catch
                {
                    // A failure in any step undoes every step. throw; rethrows the original
                    // exception with its stack. Ids already copied into this object and its
                    // children stay set in memory after the rollback.
                    transaction.Rollback();
                    throw;
                }
            }

            return this.OgretmenID;
        }

        /// <summary>
        /// Deletes through the DAL by the given id inside the caller's transaction, and touches
        /// none of the child objects.
        /// </summary>
        public void Delete(string ogretmenID, DbTransaction transaction)
        {
            DAL.Delete(ogretmenID, transaction);
        }

        /// <summary>
        /// isActive is a short, not a bool, and is passed to the DAL unchanged.
        /// </summary>
        public static DataSet Find_KurumIDOkulIDIsActive(string kurumID, string okulID, short isActive)
        {
            return DAL.Find_KurumIDOkulIDIsActive(kurumID, okulID, isActive);
        }

        public DataSet Find_NotSinavGorevlisi(string kurumID)
        {
            return DAL.Find_NotSinavGorevlisi(kurumID);
        }

        public DataSet FindForRehberOgretmen(string okulID)
        {
            return DAL.FindForRehberOgretmen(okulID);
        }

        #endregion
    }
}
