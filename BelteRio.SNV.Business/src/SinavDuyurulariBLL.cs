/*
 * Holds one exam announcement record as an entity and moves it between database rows and save
 * parameters. ConvertToEntity fills the properties from a DataRow. ConvertToParameterArray turns
 * them back into a dictionary. Both use the shared static DAL's field-name constants as column
 * names and keys. Get runs GetByID through ConvertToEntity, and Save hands the dictionary to
 * DAL.Save. The remaining methods pass their arguments straight to the DAL and do not read or
 * change the instance.
 */
using System;
using System.Collections;
using System.Data;
using KMDAL = BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class SinavDuyurulariBLL : Entity
    {
        #region Variables
        private string _SinavDuyuruID;
        private string _KurumID;
        private string _SinavOkulID;
        private string _UserID;
        private int _SinavDuyuruTuruID;
        private string _Mesaj;
        private string _Baslik;
        private bool _isAktif;
        private DateTime _DuyuruTarihi;
        #endregion

        #region Properties
        public string SinavDuyuruID
        {
            get { return _SinavDuyuruID; }
            set { _SinavDuyuruID = value; }
        }
        public string KurumID
        {
            get { return _KurumID; }
            set { _KurumID = value; }
        }
        public string SinavOkulID
        {
            get { return _SinavOkulID; }
            set { _SinavOkulID = value; }
        }
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public int SinavDuyuruTuruID
        {
            get { return _SinavDuyuruTuruID; }
            set { _SinavDuyuruTuruID = value; }
        }
        public string Mesaj
        {
            get { return _Mesaj; }
            set { _Mesaj = value; }
        }
        public string Baslik
        {
            get { return _Baslik; }
            set { _Baslik = value; }
        }
        public bool IsAktif
        {
            get { return _isAktif; }
            set { _isAktif = value; }
        }
        public DateTime DuyuruTarihi
        {
            get { return _DuyuruTarihi; }
            set { _DuyuruTarihi = value; }
        }

        /// <summary>
        /// Static, so all instances share one DAL object. Its FIELD_ constants name the columns
        /// read in ConvertToEntity and the keys written in ConvertToParameterArray, which keeps the
        /// two methods in step.
        /// </summary>
        public static SinavDuyurulariDAL DAL = new SinavDuyurulariDAL();
        #endregion

        #region Constructors
        public SinavDuyurulariBLL()
        {
        }
        /// <summary>
        /// The underscore-named parameters hide the fields of the same name, so inside this body
        /// those names mean the arguments. The values are stored through the property setters.
        /// </summary>
        public SinavDuyurulariBLL(string SinavDuyuruID, string KurumID, string SinavOkulID, string UserID,
                                 int _SinavDuyuruTuruID, string _Mesaj, string _Baslik, bool _isAktif, DateTime _DuyuruTarihi)
        {
            this.SinavDuyuruID = SinavDuyuruID;
            this.KurumID = KurumID;
            this.SinavOkulID = SinavOkulID;
            this.UserID = UserID;
            SinavDuyuruTuruID = _SinavDuyuruTuruID;
            Mesaj = _Mesaj;
            Baslik = _Baslik;
            IsAktif = _isAktif;
            DuyuruTarihi = _DuyuruTarihi;            
        }
        #endregion

        #region Methods
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every property as it was, so Get given a null row from GetByID
            // keeps the instance's earlier values.
            if (dataRow == null)
                return;

            SinavDuyuruID = dataRow[DAL.FIELD_SINAVDUYURUID].ToString();
            KurumID = dataRow[DAL.FIELD_KURUMID].ToString();
            SinavOkulID = dataRow[DAL.FIELD_SINAVOKULID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
            // Values go through ToString first, so a DBNull becomes an empty string. The string
            // columns then hold "", while Convert.ToInt32("") here and the bool and date
            // conversions below throw FormatException.
            SinavDuyuruTuruID = Convert.ToInt32(dataRow[DAL.FIELD_SINAVDUYURUTURUID].ToString());
            Mesaj = dataRow[DAL.FIELD_MESAJ].ToString();
            Baslik = dataRow[DAL.FIELD_BASLIK].ToString();
            // A bool column's ToString gives "True" or "False", which Convert.ToBoolean parses
            // back.
            IsAktif = Convert.ToBoolean(dataRow[DAL.FIELD_ISAKTIF].ToString());
            // The date makes a round trip through text, so it is formatted and parsed with the
            // current culture.
            DuyuruTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_DUYURUTARIHI].ToString());            
        }
        public override IDictionary ConvertToParameterArray()
        {
            // A generic Dictionary used through the non-generic IDictionary; Add throws on a
            // repeated key, so every FIELD_ constant below must be distinct.
            IDictionary inputParameters = new System.Collections.Generic.Dictionary<string, object>();

            inputParameters.Add(DAL.FIELD_SINAVDUYURUID, SinavDuyuruID);
            inputParameters.Add(DAL.FIELD_KURUMID, KurumID);
            inputParameters.Add(DAL.FIELD_SINAVOKULID, SinavOkulID);
            inputParameters.Add(DAL.FIELD_USERID, UserID);
            inputParameters.Add(DAL.FIELD_SINAVDUYURUTURUID, SinavDuyuruTuruID);
            inputParameters.Add(DAL.FIELD_MESAJ, Mesaj);
            inputParameters.Add(DAL.FIELD_BASLIK, Baslik);
            inputParameters.Add(DAL.FIELD_ISAKTIF, IsAktif);
            inputParameters.Add(DAL.FIELD_DUYURUTARIHI, DuyuruTarihi);            
            return inputParameters;
        }
        public override Entity GetInstance()
        {
            return new SinavDuyurulariBLL();
        }

        public DataSet Find(string userID)
        {
            return DAL.Find(userID);
        }

        public void Get(string sinavDuyuruID)
        {
            ConvertToEntity(DAL.GetByID(sinavDuyuruID));
        }

        /// <summary>
        /// Returns whatever string DAL.Save gives back; no property of this instance, SinavDuyuruID
        /// included, is updated from it.
        /// </summary>
        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }
        public void SaveXML(string sinavDuyurulariXML)
        {
            DAL.SaveXML(sinavDuyurulariXML);
        }
        /// <summary>
        /// Uses none of this instance's properties; the exam id and the message parts go to the DAL
        /// in the order received.
        /// </summary>
        public void SaveForSinavSonuc(string sinavID, string msgBaslik, string msgOgrenciPart1, string msgOgrenciPart2, string msgGenel, string msgOkulPart1, string msgOkulPart2, string msgOkulPart3)
        {
            DAL.SaveForSinavSonuc(sinavID, msgBaslik, msgOgrenciPart1, msgOgrenciPart2, msgGenel, msgOkulPart1, msgOkulPart2, msgOkulPart3);
        }
        public void Delete(string sinavDuyuruID)
        {
            DAL.Delete(sinavDuyuruID);
        }
        #endregion
    }
}
