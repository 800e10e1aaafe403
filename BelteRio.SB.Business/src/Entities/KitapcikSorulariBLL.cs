/*
 * Keeps one question's place in a booklet and wraps the static KitapcikSorulariDAL. Instance
 * methods load (Get), save and query through it. The static Delete and UpdateSoruSiralari act on
 * IDs alone, and their Xml variants do the same for an XML list inside the caller's transaction.
 * Delete does not renumber the remaining questions itself; UpdateSoruSiralari is a separate call.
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
    /// A question in a question booklet, with its place (Sira) in the booklet.
    /// </summary>
    public class KitapcikSorulariBLL : Entity
    {
        public static KitapcikSorulariDAL DAL = new KitapcikSorulariDAL();

        #region Properties

        private string kitapcikSorulariID = string.Empty;
        public string KitapcikSorulariID
        {
            get { return kitapcikSorulariID; }
            set { kitapcikSorulariID = value; }
        }

        private string soruKitapcikID = string.Empty;
        public string SoruKitapcikID
        {
            get { return soruKitapcikID; }
            set { soruKitapcikID = value; }
        }

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        private int sira;
        public int Sira
        {
            get { return sira; }
            set { sira = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new KitapcikSorulariBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            KitapcikSorulariID = dataRow[DAL.FIELD_KITAPCIKSORULARIID].ToString();
            SoruKitapcikID = dataRow[DAL.FIELD_SORUKITAPCIKID].ToString();
            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            // Read with Convert.ToInt32, so a DBNull Sira throws InvalidCastException, while the
            // string IDs just become empty.
            Sira = Convert.ToInt32(dataRow[DAL.FIELD_SIRA]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_KITAPCIKSORULARIID, KitapcikSorulariID);
            parameters.Add(DAL.FIELD_SORUKITAPCIKID, SoruKitapcikID);
            parameters.Add(DAL.FIELD_SORUID, SoruID);
            parameters.Add(DAL.FIELD_SIRA, Sira);

            return parameters;
        }

        #endregion

        #region SB Logic

        public void Get(string kitapcikSorulariID)
        {
            // Loads by ID through DAL.GetByID; a null row leaves the object unchanged.
            ConvertToEntity(DAL.GetByID(kitapcikSorulariID));
        }

        public string Save()
        {
            // Sends all four properties, passing an empty KitapcikSorulariID as is, and returns
            // the DAL's string result.
            return DAL.Save(ConvertToParameterArray());
        }

        public static void Delete(string kitapcikSorulariID)
        {
            // Static and by ID only; the booklet's remaining Sira values stay as they were until
            // UpdateSoruSiralari runs.
            DAL.Delete(kitapcikSorulariID);
        }

        /// <summary>
        /// Renumbers the booklet's questions after a removal.
        /// </summary>
        public static void UpdateSoruSiralari(string soruKitapcikID)
        {
            DAL.UpdateSoruSiralari(soruKitapcikID);
        }

        public static void DeleteXml(string xmlDoc, DbTransaction transaction)
        {
            // Takes the caller's transaction and does not commit it, so deletions made here and a
            // following UpdateSoruSiralariXml can be rolled back together.
            DAL.DeleteXml(xmlDoc, transaction);
        }

        public static void UpdateSoruSiralariXml(string xmlDoc, DbTransaction transaction)
        {
            DAL.UpdateSoruSiralariXml(xmlDoc, transaction);
        }

        public DataSet FindBySoruID(string soruID)
        {
            return DAL.FindBySoruID(soruID);
        }

        public DataSet FindBySoruKitapcikID(string soruKitapcikID)
        {
            return DAL.FindBySoruKitapcikID(soruKitapcikID);
        }

        public DataSet FindByKitapcikID(string soruKitapcikID)
        {
            // Takes a booklet ID like FindBySoruKitapcikID but calls a different DAL query;
            // neither method reads this object's state.
            return DAL.FindByKitapcikID(soruKitapcikID);
        }

        public DataSet FindByKitapcikIDTasnifNoOrdered(string soruKitapcikID)
        {
            return DAL.FindByKitapcikIDTasnifNoOrdered(soruKitapcikID);
        }

        #endregion
    }
}
