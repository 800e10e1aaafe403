/*
 * Saves a person, that person's portal user and the user's role assignments together in one
 * database transaction. The three BLL properties create their objects on first read. save() chains
 * them: the id from saving the person becomes the user's KisiID, and the id from saving the user
 * is copied to every entry of UserPortalRoles. The roles are written last. A failure at any step
 * undoes all three writes.
 */
using BelteRio.GNL.Data;
using System;
using System.Collections;

namespace BelteRio.GNL.Business.Entities
{
    public class GorevlilerBLL : Entity
    {
        #region
        private PortalUsersBLL portalUsersBLL;

        public PortalUsersBLL PortalUsersBLL
        {
            get
            {
                if (this.portalUsersBLL == null)
                    portalUsersBLL = new PortalUsersBLL();

                return portalUsersBLL;
            }
            set { this.portalUsersBLL = value; }
        }


        private PortalRolesBLL portalRolesBLL;
        public PortalRolesBLL PortalRolesBLL
        {
            get
            {
                if (this.portalRolesBLL == null)
                    portalRolesBLL = new PortalRolesBLL();

                return portalRolesBLL;
            }
            set { this.portalRolesBLL = value; }
        }
        private KisilerBLL kisilerBLL;
        public KisilerBLL KisilerBLL
        {
            get
            {
                if (this.kisilerBLL == null)
                    kisilerBLL = new KisilerBLL();


                return kisilerBLL;
            }
            set { this.kisilerBLL = value; }
        }

        #endregion
        #region Methods
        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Entity GetInstance()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string save()
        {
            DAL dalRef = new DAL();
            using (System.Data.Common.DbTransaction transaction = dalRef.GetTransaction())
            {

                try
                {

                    // portalUsersBLL and portalRolesBLL are first read through their properties,
                    // so they are created lazily when they were never set or read before calling.
                    this.PortalUsersBLL.KisiID = this.KisilerBLL.Save(transaction);
                    // This line reads the field directly. It is non-null here because the line
                    // above went through the PortalUsersBLL property.
                    this.portalUsersBLL.UserID = this.portalUsersBLL.Save(transaction);

                    #region======Sequence İD=======

                    // Each role must carry the new UserID before AddDeleteUserRoles runs, so every
                    // role row points to the user saved in this same transaction.
                    foreach (PortalRolesBLL obj in this.PortalRolesBLL.UserPortalRoles)
                    {
                        obj.UserID = this.portalUsersBLL.UserID;
                    }
                    #endregion

                    // The field is used directly because the PortalRolesBLL property in the loop
                    // above has already created it.
                    this.portalRolesBLL.AddDeleteUserRoles(transaction);

                   transaction.Commit();
            
                }

                catch
                {
                    // Rolling back removes the person, user and role rows written so far. The bare
                    // throw keeps the original exception and its stack trace.
                    transaction.Rollback();
                    throw;

                }

            }

            // Returns the person's id, which was copied into the user object, not the user id. It
            // is read after the using block has disposed the committed transaction.
            return portalUsersBLL.KisiID;
            
            #endregion
        }
    }
}
