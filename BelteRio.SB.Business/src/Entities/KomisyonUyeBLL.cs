/*
 * Carries one commission membership between database rows and save parameters: the membership id,
 * the commission id, the school-teacher id and an active flag. Every read and write goes to the
 * shared static KomisyonUyeDAL. Get loads a row by id through ConvertToEntity. Save builds the
 * parameter dictionary from the current properties, either on its own or inside a transaction the
 * caller owns, so a membership can be written together with other rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// A teacher's membership of a review commission. A removed member is kept with IsAktif false.
    /// </summary>
    public class KomisyonUyeBLL : Entity
    {
        public static KomisyonUyeDAL DAL = new KomisyonUyeDAL();

        #region Properties

        private string komisyonUyeID = string.Empty;
        public string KomisyonUyeID
        {
            get { return komisyonUyeID; }
            set { komisyonUyeID = value; }
        }

        private string komisyonID = string.Empty;
        public string KomisyonID
        {
            get { return komisyonID; }
            set { komisyonID = value; }
        }

        private string okulOgretmenID = string.Empty;
        public string OkulOgretmenID
        {
            get { return okulOgretmenID; }
            set { okulOgretmenID = value; }
        }

        /// <summary>
        /// Defaults to false, so a member saved without setting this flag is stored with IsAktif
        /// false.
        /// </summary>
        private bool isAktif;
        public bool IsAktif
        {
            get { return isAktif; }
            set { isAktif = value; }
        }

        #endregion

        #region Class Methods

        public KomisyonUyeBLL()
            : base()
        {
        }

        /// <summary>
        /// Sets every field, the flag included, so no field is left at its default.
        /// </summary>
        public KomisyonUyeBLL(string komisyonUyeID, string komisyonID, string okulOgretmenID, bool isAktif)
        {
            KomisyonUyeID = komisyonUyeID;
            KomisyonID = komisyonID;
            OkulOgretmenID = okulOgretmenID;
            IsAktif = isAktif;
        }

        public override Entity GetInstance()
        {
            return new KomisyonUyeBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // The early return means Get keeps the entity's earlier values whenever GetByID yields
            // null.
            if (dataRow == null)
            {
                return;
            }

            KomisyonUyeID = dataRow[DAL.FIELD_KOMISYONUYE_ID].ToString();
            KomisyonID = dataRow[DAL.FIELD_KOMISYON_ID].ToString();
            OkulOgretmenID = dataRow[DAL.FIELD_OKULOGRETMENID].ToString();
            // Convert.ToBoolean throws on DBNull, so the active column must hold a value. The id
            // columns above read as empty strings when they are null.
            IsAktif = Convert.ToBoolean(dataRow[DAL.FIELD_ISAKTIF]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_KOMISYONUYE_ID, KomisyonUyeID);
            parameters.Add(DAL.FIELD_KOMISYON_ID, KomisyonID);
            parameters.Add(DAL.FIELD_OKULOGRETMENID, OkulOgretmenID);
            parameters.Add(DAL.FIELD_ISAKTIF, IsAktif);

            return parameters;
        }

        #endregion

        #region SB Logic

        public void Get(string komisyonUyeID)
        {
            ConvertToEntity(DAL.GetByID(komisyonUyeID));
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Neither commits nor rolls back; the caller that owns the transaction does that.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Uses no instance state. The argument, not the KomisyonID property, selects the rows.
        /// </summary>
        public DataSet FindByKomisyonID(string komisyonID)
        {
            return DAL.FindByKomisyonID(komisyonID);
        }

        public DataSet FindByUserID(string userID)
        {
            return DAL.FindByUserID(userID);
        }

        #endregion
    }
}
