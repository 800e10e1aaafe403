/*
 * Represents a commission row tied to a school question bank and moves it between a DataRow, a
 * parameter dictionary and the shared static KomisyonDAL. Column names come from the DAL's FIELD_
 * constants, so ConvertToEntity and ConvertToParameterArray use the same keys. Reads go straight
 * to the DAL, and Save sends the dictionary built from the current properties. Delete wraps the
 * DAL delete in a transaction that it opens itself and then commits or rolls back.
 */
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    public class KomisyonBLL : Entity
    {
        /// <summary>
        /// Every KomisyonBLL and the static methods share this one DAL instance; assigning a
        /// different object here changes the target for all of them.
        /// </summary>
        public static KomisyonDAL DAL = new KomisyonDAL();

        #region Properties

        private string komisyonID = string.Empty;
        public string KomisyonID
        {
            get { return komisyonID; }
            set { komisyonID = value; }
        }

        private string okulSoruBankaID = string.Empty;
        public string OkulSoruBankaID
        {
            get { return okulSoruBankaID; }
            set { okulSoruBankaID = value; }
        }

        private string komisyonAdi = string.Empty;
        public string KomisyonAdi
        {
            get { return komisyonAdi; }
            set { komisyonAdi = value; }
        }

        #endregion

        #region Class Methods

        public KomisyonBLL()
            : base()
        {
        }

        public KomisyonBLL(string komisyonID, string okulSoruBankaID, string komisyonAdi)
        {
            KomisyonID = komisyonID;
            OkulSoruBankaID = okulSoruBankaID;
            KomisyonAdi = komisyonAdi;
        }

        public override Entity GetInstance()
        {
            return new KomisyonBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            KomisyonID = dataRow[DAL.FIELD_KOMISYON_ID].ToString();
            // This writes the backing field directly, which matches assigning OkulSoruBankaID
            // because that setter does nothing extra.
            okulSoruBankaID = dataRow[DAL.FIELD_OKULSORUBANKAID].ToString();
            KomisyonAdi = dataRow[DAL.FIELD_KOMISYONADI].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_KOMISYON_ID, KomisyonID);
            parameters.Add(DAL.FIELD_OKULSORUBANKAID, okulSoruBankaID);
            parameters.Add(DAL.FIELD_KOMISYONADI, KomisyonAdi);

            return parameters;
        }

        public static DataSet Find_BySoruBankaID(string soruBankaID)
        {
            return DAL.Find_ByOkulSoruBankaID(soruBankaID);
        }

        /// <summary>
        /// Unlike Get in the other entities, this returns a single DataRow, which can be passed
        /// straight to ConvertToEntity.
        /// </summary>
        public static DataRow Get(string komisyonID)
        {
            return DAL.GetByID(komisyonID);
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// The delete runs in its own transaction. Any exception rolls it back and is then rethrown
        /// to the caller.
        /// </summary>
        public static void Delete(string komisyonID)
        {
            using (DbTransaction transaction = new BelteRio.GNL.Data.DAL().GetTransaction())
            {
                try
                {
                    // Commit runs only if the DAL delete returns without throwing, and the using
                    // block disposes the transaction after either outcome.
                    DAL.Delete(komisyonID, transaction);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        #endregion
    }
}
