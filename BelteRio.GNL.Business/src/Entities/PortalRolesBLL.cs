/*
 * Models one user-role link, plus a list of candidate links for the same user, with the static
 * PortalRolesDAL doing all reads and writes. A caller fills UserPortalRoles, sets Selected on each
 * item and calls AddDeleteUserRoles inside its own transaction. Delete, by contrast, opens its own
 * transaction and commits or rolls it back. FindByUserID reads through a data reader and builds
 * plain instances, leaving IlceID, Selected and UserPortalRoles at their defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// Kullanici - Rol baglantisi (Portal_UserRoles). Written from its callers in this part
    /// (PortalUsersBLL, OgrencilerBLL, GorevlilerBll, XMLConverter) and in 016: only the members
    /// they call.
    /// </summary>
    [Serializable]
    public class PortalRolesBLL : Entity
    {
        #region Static Member(s)

        public static PortalRolesDAL DAL = new PortalRolesDAL();

        #endregion

        #region Properties

        private string userRoleID = string.Empty;
        public string UserRoleID
        {
            get { return userRoleID; }
            set { userRoleID = value; }
        }

        private string userID = string.Empty;
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        private int roleID;
        public int RoleID
        {
            get { return roleID; }
            set { roleID = value; }
        }

        /// <summary>
        /// ConvertToParameterArray sends this value, but neither ConvertToEntity nor FindByUserID
        /// reads it back, so a loaded role always has a null IlceID.
        /// </summary>
        private Nullable<int> ilceID;
        public Nullable<int> IlceID
        {
            get { return ilceID; }
            set { ilceID = value; }
        }

        /// <summary>
        /// AddDeleteUserRoles saves the selected roles and deletes the others.
        /// </summary>
        private bool selected;
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        private List<PortalRolesBLL> userPortalRoles;
        public List<PortalRolesBLL> UserPortalRoles
        {
            get
            {
                // The list is created on first read, so AddDeleteUserRoles iterates an empty list
                // instead of failing when nothing was added; assigning null makes the next read
                // create a fresh empty list.
                if (userPortalRoles == null)
                    userPortalRoles = new List<PortalRolesBLL>();
                return userPortalRoles;
            }
            set { userPortalRoles = value; }
        }

        #endregion

        #region Entity

        public override Entity GetInstance()
        {
            return new PortalRolesBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;

            this.UserRoleID = dataRow[DAL.FIELD_USERROLEID].ToString();
            this.UserID = dataRow[DAL.FIELD_USERID].ToString();
            // Convert.ToInt32 throws on a DBNull role ID, while the two ID strings turn DBNull
            // into empty text.
            this.RoleID = Convert.ToInt32(dataRow[DAL.FIELD_ROLEID]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_USERROLEID, this.UserRoleID);
            parameters.Add(DAL.FIELD_USERID, this.UserID);
            parameters.Add(DAL.FIELD_ROLEID, this.RoleID);
            // IlceID is the only nullable value in the dictionary; when it is unset, it goes in as
            // a null reference.
            parameters.Add(DAL.FIELD_ILCEID, this.IlceID);

            return parameters;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Kullanici rolleri ekleniyor, silinmesi gerekenler siliniyor: each role in
        /// UserPortalRoles is saved when Selected, otherwise its UserID/RoleID link is deleted,
        /// all in the caller's transaction.
        /// </summary>
        public void AddDeleteUserRoles(DbTransaction transaction)
        {
            foreach (PortalRolesBLL role in this.UserPortalRoles)
            {
                // Each saved role receives the ID that the DAL returns, so after the loop the
                // selected items carry stored IDs. Every write uses the one transaction, so if any
                // save or delete throws, the caller's rollback covers the whole loop; for example,
                // with roles 2 and 5 selected and role 7 not, 2 and 5 are saved and 7 is deleted.
                if (role.Selected)
                    role.UserRoleID = DAL.Save(role.ConvertToParameterArray(), transaction);
                else
                    DAL.Delete(role.ConvertToParameterArray(), transaction);
            }
        }

        /// <summary>
        /// Rolleri XML olarak (XMLConverter.MakeXmlForPortalUserRoles) topluca kaydeder.
        /// </summary>
        public static void Save(string xmlDoc, DbTransaction transaction)
        {
            DAL.Save(xmlDoc, transaction);
        }

        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        public string SaveForOgrenciYakinlari(DbTransaction transaction)
        {
            // This sends the same dictionary as Save, in the caller's transaction, but to the
            // DAL's SaveForOgrenciYakinlari routine, and returns its result.
            return DAL.SaveForOgrenciYakinlari(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Removes this UserID/RoleID link in its own transaction.
        /// </summary>
        public void Delete()
        {
            // The transaction comes from the DAL, so this method owns it: it commits on success,
            // or rolls back and rethrows the original exception on any failure.
            DbTransaction transaction = DAL.GetTransaction();
            try
            {
                DAL.Delete(ConvertToParameterArray(), transaction);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        public void DeleteByUserId(string userId, DbTransaction transaction)
        {
            // Links are removed by the userId argument in the caller's transaction, regardless of
            // this instance's UserID.
            DAL.DeleteByUserId(userId, transaction);
        }

        public List<PortalRolesBLL> FindByUserID(string userId)
        {
            List<PortalRolesBLL> roles = new List<PortalRolesBLL>();
            // The using block disposes the reader even if a conversion inside the loop throws, so
            // the reader is not left open.
            using (IDataReader reader = DAL.FindByUserIdUseReader(userId))
            {
                while (reader.Read())
                {
                    PortalRolesBLL role = new PortalRolesBLL();
                    role.UserRoleID = reader[DAL.FIELD_USERROLEID].ToString();
                    role.UserID = reader[DAL.FIELD_USERID].ToString();
                    role.RoleID = Convert.ToInt32(reader[DAL.FIELD_ROLEID]);
                    roles.Add(role);
                }
            }
            return roles;
        }

        #endregion
    }
}
