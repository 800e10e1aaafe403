/*
 * Holds one four-column BolumKategoriCarpimKatsayilari record and maps it to and from the data
 * layer through the Entity hooks. ConvertToEntity fills it from a DataRow, ConvertToParameterArray
 * turns it into a column-keyed dictionary, and GetInstance supplies blank objects. The remaining
 * methods pass straight to one shared static DAL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using System.Data;
using BelteRio.OD.Data;


namespace BelteRio.OD.Business.Entities
{
    public class BolumKategoriCarpimKatsayilariBLL : GNL.Business.Entity
    {
        /// <summary>
        /// One DAL instance is shared by every object of this class. Its FIELD_ names key both
        /// conversion directions, so a value read from a column is written back under the same
        /// name.
        /// </summary>
        public static BolumKategoriCarpimKatsayilariDAL DAL = new BolumKategoriCarpimKatsayilariDAL();

        private int _BolumKategoriCarpimKatsayiID;

        public int BolumKategoriCarpimKatsayiID
        {
            get { return _BolumKategoriCarpimKatsayiID; }
            set { _BolumKategoriCarpimKatsayiID = value; }
        }

        private int _BolumKategoriID;

        public int BolumKategoriID
        {
            get { return _BolumKategoriID; }
            set { _BolumKategoriID = value; }
        }

        private int _PuanTipID;

        public int PuanTipID
        {
            get { return _PuanTipID; }
            set { _PuanTipID = value; }
        }

        private decimal _Katsayi;

        public decimal Katsayi
        {
            get { return _Katsayi; }
            set { _Katsayi = value; }
        }

        public BolumKategoriCarpimKatsayilariBLL()
        {
        }

        public BolumKategoriCarpimKatsayilariBLL(int _bolumKategoriCarpimKatsayiID, int _bolumKategoriID, int _puanTipID, decimal _katsayi)
        {
            BolumKategoriCarpimKatsayiID = _bolumKategoriCarpimKatsayiID;
            BolumKategoriID = _bolumKategoriID;
            PuanTipID = _puanTipID;
            Katsayi = _katsayi;
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every property at its current value instead of throwing.
            if (dataRow == null)
                return;

            // Each value is turned into a string before parsing. A DBNull becomes an empty string,
            // and Convert.ToInt32 then throws FormatException; a stored 5 reads back as 5.
            BolumKategoriCarpimKatsayiID = Convert.ToInt32(dataRow[DAL.FIELD_BOLUMKATEGORICARPIMKATSAYIID].ToString());
            BolumKategoriID = Convert.ToInt32(dataRow[DAL.FIELD_BOLUMKATEGORIID].ToString());
            PuanTipID = Convert.ToInt32(dataRow[DAL.FIELD_PUANTIPID].ToString());
            // The decimal goes through a string and is parsed with the current culture, so the
            // round trip holds only while formatting and parsing use the same culture.
            Katsayi = Convert.ToDecimal(dataRow[DAL.FIELD_KATSAYI].ToString());
        }

        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            // Keys are the same FIELD_ names read in ConvertToEntity. IDictionary.Add throws on a
            // repeated key, so each column can appear only once.
            IDictionary dictionary = new System.Collections.Generic.Dictionary<string, object>();

            dictionary.Add(DAL.FIELD_BOLUMKATEGORICARPIMKATSAYIID, BolumKategoriCarpimKatsayiID);
            dictionary.Add(DAL.FIELD_BOLUMKATEGORIID, BolumKategoriID);
            dictionary.Add(DAL.FIELD_PUANTIPID, PuanTipID);
            dictionary.Add(DAL.FIELD_KATSAYI, Katsayi);

            return dictionary;
        }

        public override Entity GetInstance()
        {
            // Returns an object with all properties at their defaults: zero ids and a zero
            // Katsayi.
            return new BolumKategoriCarpimKatsayilariBLL();
        }

        public DataSet Find_BySinavTurID(int sinavTurID)
        {
            return DAL.Find_BySinavTurID(sinavTurID);
        }

        public DataSet Find_BySinavTurIDPuanTipID(int sinavTurID, int puanTipID)
        {
            return DAL.Find_BySinavTurIDPuanTipID(sinavTurID, puanTipID);
        }

        public bool saveXML(string bolumKategoriCarpimKatsayilariXML)
        {
            // The XML string reaches the DAL unchanged, and its bool result is returned as is.
            return DAL.saveXML(bolumKategoriCarpimKatsayilariXML);
        }
    }
}
