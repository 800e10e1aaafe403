/*
 * Holds one review row of a question and converts it both ways. ConvertToEntity copies a DataRow
 * into the properties, and ConvertToParameterArray turns them back into a dictionary keyed by the
 * same DegerlendirilmisSoruDAL field names. It holds no DAL object and has no load or save method
 * of its own.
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
    /// A commission member's review of a question. Only SecenekBLL.GetInstance creates it.
    /// </summary>
    public class DegerlendirilmisSoruBLL : Entity
    {
        #region Properties

        private string degerlendirilmeID = string.Empty;
        public string DegerlendirilmeID
        {
            get { return degerlendirilmeID; }
            set { degerlendirilmeID = value; }
        }

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        /// <summary>
        /// SoruOnayiID is the one int key; the other IDs are strings.
        /// </summary>
        private int soruOnayiID;
        public int SoruOnayiID
        {
            get { return soruOnayiID; }
            set { soruOnayiID = value; }
        }

        private string komisyonUyeKisiID = string.Empty;
        public string KomisyonUyeKisiID
        {
            get { return komisyonUyeKisiID; }
            set { komisyonUyeKisiID = value; }
        }

        private DateTime tarih;
        public DateTime Tarih
        {
            get { return tarih; }
            set { tarih = value; }
        }

        private string aciklama = string.Empty;
        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Returns a new, empty review with default values; nothing of this object is copied.
        /// </summary>
        public override Entity GetInstance()
        {
            return new DegerlendirilmisSoruBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every property as it was.
            if (dataRow == null)
            {
                return;
            }

            // String columns use ToString, so DBNull becomes an empty string, but Convert.ToInt32
            // and Convert.ToDateTime throw InvalidCastException on DBNull; if one throws, the
            // properties set before it keep their new values.
            DegerlendirilmeID = dataRow[DegerlendirilmisSoruDAL.FIELD_DEGERLENDIRILME_ID].ToString();
            SoruID = dataRow[DegerlendirilmisSoruDAL.FIELD_SORU_ID].ToString();
            SoruOnayiID = Convert.ToInt32(dataRow[DegerlendirilmisSoruDAL.FIELD_SORUONAYI_ID]);
            KomisyonUyeKisiID = dataRow[DegerlendirilmisSoruDAL.FIELD_KOMISYONUYEKISI_ID].ToString();
            Tarih = Convert.ToDateTime(dataRow[DegerlendirilmisSoruDAL.FIELD_TARIH]);
            Aciklama = dataRow[DegerlendirilmisSoruDAL.FIELD_ACIKLAMA].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so the field constants
            // must all differ; an unset Tarih goes out as DateTime's default value.
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DegerlendirilmisSoruDAL.FIELD_DEGERLENDIRILME_ID, DegerlendirilmeID);
            parameters.Add(DegerlendirilmisSoruDAL.FIELD_SORU_ID, SoruID);
            parameters.Add(DegerlendirilmisSoruDAL.FIELD_SORUONAYI_ID, SoruOnayiID);
            parameters.Add(DegerlendirilmisSoruDAL.FIELD_KOMISYONUYEKISI_ID, KomisyonUyeKisiID);
            parameters.Add(DegerlendirilmisSoruDAL.FIELD_TARIH, Tarih);
            parameters.Add(DegerlendirilmisSoruDAL.FIELD_ACIKLAMA, Aciklama);

            return parameters;
        }

        #endregion
    }
}
