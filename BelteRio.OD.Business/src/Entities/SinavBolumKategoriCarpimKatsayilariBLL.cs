/*
 * Maps a record with the fields SinavBolumKategoriCarpimKatsayiID, BolumKategoriCarpimKatsayiID,
 * SinavKategoriID and Katsayi between a DataRow, the entity's properties and a name-to-value
 * dictionary. Load, save, update and delete calls are forwarded to one static DAL. Instance
 * methods work on this object's mapped values, while the static methods take only an ID or an XML
 * string and never touch an instance. DeleteBySinavID and SaveWithDefaultValuesBySinavID run
 * inside a transaction the caller supplies and must commit or roll back. The nested
 * WillBeSavedKatsayilar class is a separate holder that no method in this class reads or writes.
 */
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Data;
using BelteRio.OD.Enumeration;
using BelteRio.SNV.Enumeration;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace BelteRio.OD.Business.Entities
{
    public class SinavBolumKategoriCarpimKatsayilariBLL : Entity
    {
        /// <summary>
        /// Holds BolumKategoriID, SinavKategoriID, PuanTipID and Katsayi together with column-name
        /// strings for them. The FIELD_ names are readonly instance fields, not constants, so each
        /// object carries its own copy and they are read through an instance.
        /// </summary>
        public class WillBeSavedKatsayilar
        {
            #region Public Members

            public readonly string FIELD_BOLUMKATEGORIID = "BolumKategoriID";
            public readonly string FIELD_SINAVKATEGORIID = "SinavKategoriID";
            public readonly string FIELD_PUANTIPID = "PuanTipID";
            public readonly string FIELD_KATSAYI = "Katsayi";

            #endregion Public Members


            private int _BolumKategoriID;
            public int BolumKategoriID
            {
                get { return _BolumKategoriID; }
                set { _BolumKategoriID = value; }
            }

            /// <summary>
            /// PuanTipID is typed as the PuanTipleri enumeration here, whereas
            /// FindBySinavIDPuanTipID takes a plain int.
            /// </summary>
            private BelteRio.OD.Enumeration.PuanTipleri _PuanTipID;
            public BelteRio.OD.Enumeration.PuanTipleri PuanTipID
            {
                get { return _PuanTipID; }
                set { _PuanTipID = value; }
            }

            private string _SinavKategoriID;
            public string SinavKategoriID
            {
                get { return _SinavKategoriID; }
                set { _SinavKategoriID = value; }
            }

            private decimal _Katsayi;
            public decimal Katsayi
            {
                get { return _Katsayi; }
                set { _Katsayi = value; }
            }
        }

        #region Declerations / Fields

        private string _SinavBolumKategoriCarpimKatsayiID;
        /// <summary>
        /// The only integer key among the entity's fields; the others are strings, and all four
        /// start at their type defaults, null or 0.
        /// </summary>
        private int _BolumKategoriCarpimKatsayiID;
        private string _SinavKategoriID;
        private decimal _Katsayi;

        #endregion
        #region Constructors
        public SinavBolumKategoriCarpimKatsayilariBLL()
        {
        }

        public SinavBolumKategoriCarpimKatsayilariBLL(string sinavBolumKategoriCarpimKatsayiID, int bolumKategoriCarpimKatsayiID, string sinavKategoriID, decimal katsayi)
        {
            SinavBolumKategoriCarpimKatsayiID = sinavBolumKategoriCarpimKatsayiID;
            BolumKategoriCarpimKatsayiID = bolumKategoriCarpimKatsayiID;
            SinavKategoriID = sinavKategoriID;
            Katsayi = katsayi;
        }
        #endregion

        /// <summary>
        /// Static and public, so all instances and static methods share it.
        /// </summary>
        public static SinavBolumKategoriCarpimKatsayilariDAL DAL = new SinavBolumKategoriCarpimKatsayilariDAL();

        #region Properties
        public string SinavBolumKategoriCarpimKatsayiID
        {
            get { return _SinavBolumKategoriCarpimKatsayiID; }
            set { _SinavBolumKategoriCarpimKatsayiID = value; }
        }

        public int BolumKategoriCarpimKatsayiID
        {
            get { return _BolumKategoriCarpimKatsayiID; }
            set { _BolumKategoriCarpimKatsayiID = value; }
        }

        public string SinavKategoriID
        {
            get { return _SinavKategoriID; }
            set { _SinavKategoriID = value; }
        }

        public decimal Katsayi
        {
            get { return _Katsayi; }
            set { _Katsayi = value; }
        }
        #endregion

        #region Implemented Methods
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns early with every property unchanged.
            if (dataRow == null)
            {
                return;
            }

            SinavBolumKategoriCarpimKatsayiID = dataRow[DAL.FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID].ToString();
            // The value is converted via its string form; a DBNull becomes an empty string and
            // Convert.ToInt32 then throws FormatException, so this column must be non-null.
            BolumKategoriCarpimKatsayiID = Convert.ToInt32(dataRow[DAL.FIELD_BOLUMKATEGORICARPIMKATSAYIID].ToString());
            SinavKategoriID = dataRow[DAL.FIELD_SINAVKATEGORIID].ToString();
            // Convert.ToDecimal throws InvalidCastException on DBNull, so Katsayi must also be
            // non-null.
            Katsayi = Convert.ToDecimal(dataRow[DAL.FIELD_KATSAYI]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Add throws on a duplicate key, so the four DAL field names must be distinct.
            IDictionary rtn = new Dictionary<string, object>();
            rtn.Add(DAL.FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID, SinavBolumKategoriCarpimKatsayiID);
            rtn.Add(DAL.FIELD_BOLUMKATEGORICARPIMKATSAYIID, BolumKategoriCarpimKatsayiID);
            rtn.Add(DAL.FIELD_SINAVKATEGORIID, SinavKategoriID);
            rtn.Add(DAL.FIELD_KATSAYI, Katsayi);
            return rtn;
        }

        public override Entity GetInstance()
        {
            return new SinavBolumKategoriCarpimKatsayilariBLL();
        }
        #endregion

        public DataSet Find()
        {
            return DAL.Find();
        }

        public static DataSet FindBySinavID(string sinavID)
        {
            return DAL.FindBySinavID(sinavID);
        }

        public static DataSet FindBySinavIDPuanTipID(string sinavId, int puanTipId)
        {
            return DAL.FindBySinavIDPuanTipID(sinavId, puanTipId);
        }

        /// <summary>
        /// Copies the DAL row for the given ID into this instance; a null result leaves the old
        /// values in place.
        /// </summary>
        public void Get(string sinavBolumKategoriCarpimKatsayiID)
        {
            ConvertToEntity(
                DAL.GetByID(sinavBolumKategoriCarpimKatsayiID));
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Static variant taking an XML string with no transaction parameter, unlike
        /// DeleteBySinavID and SaveWithDefaultValuesBySinavID.
        /// </summary>
        public static void Save(string xmlDoc)
        {
            DAL.Save(xmlDoc);

        }

        public static void UpdateXml(string xmlDoc)
        {
            DAL.UpdateXml(xmlDoc);
        }

        public void Delete(string sinavBolumKategoriCarpimKatsayiID)
        {
            DAL.Delete(sinavBolumKategoriCarpimKatsayiID);
        }

        /// <summary>
        /// Instance method that uses no instance state; the transaction stays owned by the caller.
        /// </summary>
        public void DeleteBySinavID(string sinavId, DbTransaction transaction)
        {
            DAL.DeleteBySinavID(sinavId, transaction);
        }

        public static void UpdatedWithDefaultValuesBySinavID(string sinavID)
        {
            DAL.UpdatedWithDefaultValuesBySinavID(sinavID);
        }

        /// <summary>
        /// Takes the SinavTurleri enumeration and a caller-owned transaction, both passed on to the
        /// DAL unchanged.
        /// </summary>
        public static void SaveWithDefaultValuesBySinavID(string sinavID, BelteRio.SNV.Enumeration.SinavTurleri sinavTuru, DbTransaction transaction)
        {
            DAL.SaveWithDefaultValuesBySinavID(sinavID, sinavTuru, transaction);
        }
    }
}
