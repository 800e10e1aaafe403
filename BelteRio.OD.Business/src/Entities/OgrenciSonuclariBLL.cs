/*
 * Maps a result record between a DataRow, the entity's properties and a name-to-value dictionary.
 * The record has the fields OgrenciSonucID, SinavOgrenciID and SinavDersID and the decimal counts
 * DogruSayisi, YanlisSayisi, BosSayisi and Net. Load, save, delete and lookup calls all go through
 * one static DAL. Get loads a row by ID and copies it into this instance via ConvertToEntity,
 * while the instance Save sends the ConvertToParameterArray dictionary. The SP_ properties are in
 * neither mapping, so these methods never load or save them.
 */
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.OD.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace BelteRio.OD.Business.Entities
{
    public class OgrenciSonuclariBLL : Entity
    {
        #region Declerations / Fields

        /// <summary>
        /// The string fields default to null, so an unfilled instance sends null IDs through
        /// ConvertToParameterArray; the decimals default to 0.
        /// </summary>
        private string _OgrenciSonucID;
        private string _SinavOgrenciID;
        private string _SinavDersID;
        private decimal _DogruSayisi;
        private decimal _YanlisSayisi;
        private decimal _BosSayisi;
        private decimal _Net;
        private string _SP_SinavKategoriID;
        private string _SP_SinavDersSabitID;

        #endregion
        #region Constructors
        public OgrenciSonuclariBLL()
        {
        }

        /// <summary>
        /// The SP_ properties are not among the parameters and stay null after this constructor.
        /// </summary>
        public OgrenciSonuclariBLL(string ogrenciSonucID, string sinavOgrenciID, string sinavDersID, decimal dogruSayisi, decimal yanlisSayisi, decimal bosSayisi, decimal net)
        {
            OgrenciSonucID = ogrenciSonucID;
            SinavOgrenciID = sinavOgrenciID;
            SinavDersID = sinavDersID;
            DogruSayisi = dogruSayisi;
            YanlisSayisi = yanlisSayisi;
            BosSayisi = bosSayisi;
            Net = net;
        }
        #endregion

        /// <summary>
        /// Static and public, shared by every instance and by the static Save overload; replacing
        /// it affects all of them.
        /// </summary>
        public static OgrenciSonuclariDAL DAL = new OgrenciSonuclariDAL();

        #region Properties
        public string OgrenciSonucID
        {
            get { return _OgrenciSonucID; }
            set { _OgrenciSonucID = value; }
        }

        public string SinavOgrenciID
        {
            get { return _SinavOgrenciID; }
            set { _SinavOgrenciID = value; }
        }

        public string SinavDersID
        {
            get { return _SinavDersID; }
            set { _SinavDersID = value; }
        }
        public decimal DogruSayisi
        {
            get { return _DogruSayisi; }
            set { _DogruSayisi = value; }
        }

        public decimal YanlisSayisi
        {
            get { return _YanlisSayisi; }
            set { _YanlisSayisi = value; }
        }

        public decimal BosSayisi
        {
            get { return _BosSayisi; }
            set { _BosSayisi = value; }
        }


        public decimal Net
        {
            get { return _Net; }
            set { _Net = value; }
        }
        public string SP_SinavKategoriID
        {
            get { return _SP_SinavKategoriID; }
            set { _SP_SinavKategoriID = value; }
        }
        public string SP_BolumKategoriID
        {
            get { return _SP_SinavKategoriID; }
            set { _SP_SinavKategoriID = value; }
        }
        public string SP_SinavDersSabitID
        {
            get { return _SP_SinavDersSabitID; }
            set { _SP_SinavDersSabitID = value; }
        }
        #endregion

        #region Implemented Methods
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns early, leaving all properties untouched.
            if (dataRow == null)
            {
                return;
            }

            OgrenciSonucID = dataRow[DAL.FIELD_OGRENCISONUCID].ToString();
            SinavOgrenciID = dataRow[DAL.FIELD_SINAVOGRENCIID].ToString();
            SinavDersID = dataRow[DAL.FIELD_SINAVDERSID].ToString();
            // Convert.ToDecimal throws InvalidCastException on DBNull, so each of these four count
            // columns must hold a value in any row passed here; the ID columns above instead turn
            // DBNull into an empty string through ToString.
            DogruSayisi = Convert.ToDecimal(dataRow[DAL.FIELD_DOGRUSAYISI]);
            YanlisSayisi = Convert.ToDecimal(dataRow[DAL.FIELD_YANLISSAYISI]);
            BosSayisi = Convert.ToDecimal(dataRow[DAL.FIELD_BOSSAYISI]);
            Net = Convert.ToDecimal(dataRow[DAL.FIELD_NET]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Add throws on a duplicate key, so the seven DAL field names must be distinct.
            IDictionary rtn = new Dictionary<string, object>();
            rtn.Add(DAL.FIELD_OGRENCISONUCID, OgrenciSonucID);
            rtn.Add(DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
            rtn.Add(DAL.FIELD_SINAVDERSID, SinavDersID);
            rtn.Add(DAL.FIELD_DOGRUSAYISI, DogruSayisi);
            rtn.Add(DAL.FIELD_YANLISSAYISI, YanlisSayisi);
            rtn.Add(DAL.FIELD_BOSSAYISI, BosSayisi);
            rtn.Add(DAL.FIELD_NET, Net);
            return rtn;
        }

        public override Entity GetInstance()
        {
            return new OgrenciSonuclariBLL();
        }
        #endregion

        public DataSet Find()
        {
            return DAL.Find();
        }

        /// <summary>
        /// Overwrites this instance's mapped fields with the row the DAL returns; if that row is
        /// null, the instance keeps its earlier values.
        /// </summary>
        public void Get(string ogrenciSonucID)
        {
            ConvertToEntity(
                DAL.GetByID(ogrenciSonucID));
        }

        /// <summary>
        /// Returns the DAL's string result unchanged; OgrenciSonucID on this instance is not
        /// updated from it.
        /// </summary>
        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Static overload taking a prepared XML string and a caller-owned transaction; nothing
        /// here commits or rolls back, so the caller must.
        /// </summary>
        public static void Save(string xmlDoc, DbTransaction transaction)
        {
            DAL.Save(xmlDoc, transaction);

        }

        public void Delete(string ogrenciSonucID)
        {
            DAL.Delete(ogrenciSonucID);
        }

        /// <summary>
        /// The remaining Find methods are pass-throughs: arguments reach the DAL unchanged and its
        /// DataSet is returned as is.
        /// </summary>
        public DataSet FindOgrenciPuanSiralariWithPuanlariBySinavOgrenciID(string sinavOgrenciID)
        {
            return DAL.FindOgrenciPuanSiralariWithPuanlariBySinavOgrenciID(sinavOgrenciID);
        }

        public DataSet FindOgrenciSonuclariWithDersAdiSoruSayisiBySinavOgrenciID(string sinavOgrenciID)
        {
            return DAL.FindOgrenciSonuclariWithDersAdiSoruSayisiBySinavOgrenciID(sinavOgrenciID);
        }

        public DataSet FindOgrenciCevaplariWithSoruCevaplariBySinavOgrenciIDSinavDersID(string sinavOgrenciID, string sinavDersID)
        {
            return DAL.FindOgrenciCevaplariWithSoruCevaplariBySinavOgrenciIDSinavDersID(sinavOgrenciID, sinavDersID);
        }

        public DataSet FindOgrenciPuanlariBySinavDersNetleri(string sinavID, string xmlDoc)
        {
            return DAL.FindOgrenciPuanlariBySinavDersNetleri(sinavID, xmlDoc);
        }

        /// <summary>
        /// Unlike FindOgrenciPuanlariBySinavDersNetleri, this takes an int sinavTurId rather than a
        /// sinavID string alongside the same xmlDoc argument.
        /// </summary>
        public DataSet FindOgrenciPuanlariBySinavDersNetleriUseLookUpTables(int sinavTurId, string xmlDoc)
        {
            return DAL.FindOgrenciPuanlariBySinavDersNetleriUseLookUpTables(sinavTurId, xmlDoc);
        }
    }
}
