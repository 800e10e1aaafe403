/*
 * Holds an answer option (ID, name, description and integer weight) and converts it between a
 * DataRow, a column-keyed parameter dictionary and SecenekDAL. Find and Get query through a new
 * DAL on each call. Save needs a DbTransaction from the caller, so several options can be written
 * together. Whoever opened that transaction commits or rolls them back as one unit.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    public class SecenekBLL : Entity
    {
        private string secenekID = string.Empty;
        private string secenekAd = string.Empty;
        private string secenekAciklama = string.Empty;
        private int agirlik;

        public string SecenekID
        {
            get { return secenekID; }
            set { secenekID = value; }
        }

        public string SecenekAd
        {
            get { return secenekAd; }
            set { secenekAd = value; }
        }

        public string SecenekAciklama
        {
            get { return secenekAciklama; }
            set { secenekAciklama = value; }
        }

        public int Agirlik
        {
            get { return agirlik; }
            set { agirlik = value; }
        }

        public SecenekBLL()
            : base()
        {
        }

        public SecenekBLL(string secenekID, string secenekAd, string secenekAciklama, int agirlik)
        {
            SecenekID = secenekID;
            SecenekAd = secenekAd;
            SecenekAciklama = secenekAciklama;
            Agirlik = agirlik;
        }

        /// <summary>
        /// This constructor leaves SecenekID as string.Empty, so the dictionary that Save sends
        /// carries an empty SecenekID.
        /// </summary>
        public SecenekBLL(string secenekAd,string secenekAciklama,int agirlik)
        {            
            SecenekAd = secenekAd;
            SecenekAciklama = secenekAciklama;
            Agirlik = agirlik;
        }
        public override Entity GetInstance()
        {
            // This returns a SecenekBLL, so code that builds
            // entities through GetInstance gets that type.
            return new SecenekBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row is ignored and the properties keep their values.
            if (dataRow == null)
            {
                return;
            }

            SecenekID = dataRow["SecenekID"].ToString();
            SecenekAd = dataRow["SecenekAd"].ToString();
            SecenekAciklama = dataRow["SecenekAciklama"].ToString();
            // Convert.ToInt32 accepts any numeric type or a numeric string; DBNull throws
            // InvalidCastException, and a value outside the int range throws OverflowException.
            Agirlik = Convert.ToInt32(dataRow["Agirlik"]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add("SecenekID", SecenekID);
            parameters.Add("SecenekAd", SecenekAd);
            parameters.Add("SecenekAciklama", SecenekAciklama);
            // Agirlik goes in as a boxed int, while the other three entries are strings.
            parameters.Add("Agirlik", Agirlik);

            return parameters;
        }

        public static DataSet Find()
        {
            return new SecenekDAL().Find();
        }

        public static DataSet Get(string secenekID)
        {
            return new SecenekDAL().Get(secenekID);
        }

        /// <summary>
        /// The caller owns the transaction, so this method neither commits nor rolls back.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return new SecenekDAL().Save(ConvertToParameterArray(), transaction);
        }
    }
}
