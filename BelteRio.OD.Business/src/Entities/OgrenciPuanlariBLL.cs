/*
 * Maps a record with the fields OgrenciPuanID, SinavPuanTipID, SinavOgrenciID and Puan between a
 * DataRow, the entity's properties and a name-to-value dictionary. It also forwards several lookup
 * queries to one shared DAL object. Both conversion directions use the same DAL column-name
 * constants, so the mapping stays symmetric only while those names agree. The Find methods add no
 * logic of their own and return the DAL's DataSet unchanged.
 */
using System;

using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.GNL.Business;
using BelteRio.OD.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Enumeration;
using BelteRio.SNV.Enumeration;


namespace BelteRio.OD.Business.Entities
{
    public class OgrenciPuanlariBLL : Entity
    {
        #region Declerations / Fields
        /// <summary>
        /// The ID fields start as String.Empty, not null, so an unfilled instance sends empty
        /// strings from ConvertToParameterArray.
        /// </summary>
        private string _OgrenciPuanID = String.Empty;
        private string _SinavPuanTipID = String.Empty;
        private string _SinavOgrenciID = String.Empty;
        private decimal? _Puan;
        #endregion

        #region Constructors
        public OgrenciPuanlariBLL()
        {
        }

        public OgrenciPuanlariBLL(string ogrenciPuanID, string sinavPuanTipID, string sinavOgrenciID, decimal? puan)
        {
            OgrenciPuanID = ogrenciPuanID;
            SinavPuanTipID = sinavPuanTipID;
            SinavOgrenciID = sinavOgrenciID;
            Puan = puan;
        }
        #endregion

        /// <summary>
        /// Static and public: every instance shares this one DAL, and reassigning it changes the
        /// column names and queries for all of them.
        /// </summary>
        public static OgrenciPuanlariDAL DAL = new OgrenciPuanlariDAL();

        #region Properties
        public string OgrenciPuanID
        {
            get { return _OgrenciPuanID; }
            set { _OgrenciPuanID = value; }
        }

        public string SinavPuanTipID
        {
            get { return _SinavPuanTipID; }
            set { _SinavPuanTipID = value; }
        }

        public string SinavOgrenciID
        {
            get { return _SinavOgrenciID; }
            set { _SinavOgrenciID = value; }
        }

        public decimal? Puan
        {
            get { return _Puan; }
            set { _Puan = value; }
        }
        #endregion

        #region Implemented Methods
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns early and leaves every property as it was.
            if (dataRow == null)
            {
                return;
            }

            // ToString turns a DBNull ID column into an empty string rather than null.
            OgrenciPuanID = dataRow[DAL.FIELD_OGRENCIPUANID].ToString();
            SinavPuanTipID = dataRow[DAL.FIELD_SINAVPUANTIPID].ToString();
            SinavOgrenciID = dataRow[DAL.FIELD_SINAVOGRENCIID].ToString();
            // On DBNull, Puan keeps whatever value it already had rather than being reset to null.
            if (dataRow[DAL.FIELD_PUAN] != System.DBNull.Value)
            {
                // The value passes through its string form, which ToString and Convert.ToDecimal
                // both handle with the current culture, so a stored 85.5 round-trips whether the
                // text is "85.5" or "85,5".
                Puan = Convert.ToDecimal(dataRow[DAL.FIELD_PUAN].ToString());
            }
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so the four DAL field
            // names must differ; a null Puan goes in as plain null, not DBNull.
            IDictionary rtn = new Dictionary<string, object>();
            rtn.Add(DAL.FIELD_OGRENCIPUANID, OgrenciPuanID);
            rtn.Add(DAL.FIELD_SINAVPUANTIPID, SinavPuanTipID);
            rtn.Add(DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
            rtn.Add(DAL.FIELD_PUAN, Puan);
            return rtn;
        }

        public override Entity GetInstance()
        {
            return new OgrenciPuanlariBLL();
        }

        #endregion
        /// <summary>
        /// Pass-through: arguments reach the static DAL unchanged and its DataSet is returned with
        /// no checks here.
        /// </summary>
        public System.Data.DataSet FindDersSinavlariByEgitimYiliIDSinavTurID(string ogrenciID, string dersID, BelteRio.GNL.Enumeration.EgitimYillari BaslangicEgitimYiliID, BelteRio.SNV.Enumeration.SinavTurleri sinavTuru)
        {
            return DAL.FindDersSinavlariByEgitimYiliIDSinavTurID(ogrenciID, dersID, BaslangicEgitimYiliID, sinavTuru);
        }

        public System.Data.DataSet FindSinavDersleriByEgitimYiliIDSinavTurID(string ogrenciID, BelteRio.GNL.Enumeration.EgitimYillari BaslangicEgitimYiliID, BelteRio.SNV.Enumeration.SinavTurleri sinavTuru)
        {
            return DAL.FindSinavDersleriByEgitimYiliIDSinavTurID(ogrenciID, BaslangicEgitimYiliID, sinavTuru);
        }

        public System.Data.DataSet FindSinavDersleriByOgrenciIDSinavID(string ogrenciID, string sinavID)
        {
            return DAL.FindSinavDersleriByOgrenciIDSinavID(ogrenciID, sinavID);
        }
        public System.Data.DataSet FindSinavPuanlariByOgrenciIDSinavID(string ogrenciID, string sinavID)
        {
            return DAL.FindSinavPuanlariByOgrenciIDSinavID(ogrenciID, sinavID);
        }

        public System.Data.DataSet FindPuanlarSiralamalar_BySinavOgrenciIDSiralamaTipleriXML(string sinavID, string sinavOgrenciID, string siralamaTipleriXML)
        {
            return DAL.FindPuanlarSiralamalar_BySinavOgrenciIDSiralamaTipleriXML(sinavID, sinavOgrenciID, siralamaTipleriXML);
        }

        public System.Data.DataSet FindForSms(int sinavTurId, string xmlDoc)
        {
            return DAL.FindForSms(sinavTurId, xmlDoc);
        }
    }
}
