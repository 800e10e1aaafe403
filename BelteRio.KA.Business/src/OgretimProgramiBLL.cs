/*
 * Holds one OgretimProgrami row (DersHavuzuID, ModelID, SureGirilenDuzeyID, a decimal
 * ToplamDersSaati and an IsSecmeli flag). It maps that row to and from DataRows and parameter
 * dictionaries using OgretimProgramiDAL's column names. Lookup, save and delete methods forward to
 * the DAL and return DataSets, a DataRow, a string or a bool. Every one of them except
 * FindByOkulDersIdXml creates a new OgretimProgramiDAL per call; FindByOkulDersIdXml uses the
 * shared static instance.
 */
using System;
using System.Collections;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.KA.Data;
using System.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.KA.Business
{
    [Serializable]
    public class OgretimProgramiBLL : Entity
    {
        //******_PRIVATE_MEMBERS_START_*************
        private string _OgretimProgramiID = String.Empty;
        private string _DersHavuzuID = String.Empty;
        private string _ModelID = String.Empty;
        private decimal _ToplamDersSaati = new decimal();
        private bool _IsSecmeli = false;
        private string _sureGirilenDuzeyID = String.Empty;
        //******_PRIVATE_MEMBERS_END_*************

        public static OgretimProgramiDAL DAL = new OgretimProgramiDAL();

        public string OgretimProgramiID
        {
            get { return _OgretimProgramiID; }
            set { _OgretimProgramiID = value; }
        }

        public string DersHavuzuID
        {
            get { return _DersHavuzuID; }
            set { _DersHavuzuID = value; }
        }

        public string ModelID
        {
            get { return _ModelID; }
            set { _ModelID = value; }
        }

        public decimal ToplamDersSaati
        {
            get { return _ToplamDersSaati; }
            set { _ToplamDersSaati = value; }
        }

        public bool IsSecmeli
        {
            get { return _IsSecmeli; }
            set { _IsSecmeli = value; }
        }

        public string SureGirilenDuzeyID
        {
            get { return _sureGirilenDuzeyID; }
            set { _sureGirilenDuzeyID = value; }
        }

        //******_CTOR_START_*************

        public OgretimProgramiBLL()
        {
        }

        public OgretimProgramiBLL(String ogretimProgramiID, String dersHavuzuID, String modelID, decimal toplamDersSaati, bool isSecmeli, string sureGirilenDuzeyID)
        {
            OgretimProgramiID = ogretimProgramiID;
            DersHavuzuID = dersHavuzuID;
            ModelID = modelID;
            ToplamDersSaati = toplamDersSaati;
            IsSecmeli = isSecmeli;
            SureGirilenDuzeyID = sureGirilenDuzeyID;
        }

        //******_CTOR_END_*************

        public override Entity GetInstance()
        {
            // Returns a new default instance with empty-string ids, not a copy of this one.
            return new OgretimProgramiBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns early and leaves the current values in place.
            if (dataRow == null) return;
            OgretimProgramiID = dataRow[DAL.FIELD_OGRETIMPROGRAMIID].ToString();
            DersHavuzuID = dataRow[DAL.FIELD_DERSHAVUZUID].ToString();
            ModelID = dataRow[DAL.FIELD_MODELID].ToString();
            // ToplamDersSaati and IsSecmeli are direct casts, so the columns must hold a decimal
            // and a bool, and DBNull throws InvalidCastException. The string ids instead turn
            // DBNull into empty strings through ToString.
            ToplamDersSaati = (decimal)dataRow[DAL.FIELD_TOPLAMDERSSAATI];
            IsSecmeli = (bool)dataRow[DAL.FIELD_ISSECMELI];
            SureGirilenDuzeyID = dataRow[DAL.FIELD_SUREGIRILENDUZEYID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Uses the same six keys that ConvertToEntity reads, so a row read in can be written
            // back with the same column names.
            IDictionary parameterArray = new System.Collections.Generic.Dictionary<string, Object>();
            parameterArray.Add(DAL.FIELD_OGRETIMPROGRAMIID, OgretimProgramiID);
            parameterArray.Add(DAL.FIELD_DERSHAVUZUID, DersHavuzuID);
            parameterArray.Add(DAL.FIELD_MODELID, ModelID);
            parameterArray.Add(DAL.FIELD_TOPLAMDERSSAATI, ToplamDersSaati);
            parameterArray.Add(DAL.FIELD_ISSECMELI, IsSecmeli);
            parameterArray.Add(DAL.FIELD_SUREGIRILENDUZEYID, SureGirilenDuzeyID);
            return parameterArray;
        }

        public static DataSet FindByDersHavuzuID(string dersHavuzuID)
        {
            return new OgretimProgramiDAL().FindByDersHavuzuID(dersHavuzuID);
        }

        public static DataSet FindByModelID(string modelID)
        {
            return new OgretimProgramiDAL().FindByModelID(modelID);
        }

        public DataSet FindByDersYiliID(string dersYiliID)
        {
            return new OgretimProgramiDAL().FindByDersYiliID(dersYiliID);
        }

        public DataSet FindByOkulSeviyeID(string okulSeviyeID)
        {
            return new OgretimProgramiDAL().FindByOkulSeviyeID(okulSeviyeID);
        }

        public DataSet FindByDugumIDForKazanimSecimi(string dugumId)
        {
            return new OgretimProgramiDAL().FindByDugumIDForKazanimSecimi(dugumId);
        }

        /// <summary>
        /// The only lookup that uses the static DAL; egitimYiliId is passed through as the
        /// EgitimYillari enum value.
        /// </summary>
        public DataSet FindByOkulDersIdXml(string xml, string okulSoruBankaId, string ogretmenId, EgitimYillari egitimYiliId)
        {
            return DAL.FindByOkulDersIdXml(xml, okulSoruBankaId, ogretmenId, egitimYiliId);
        }

        /// <summary>
        /// Uses only the two ids passed in, not this instance's fields. It runs inside the caller's
        /// transaction and does not commit it.
        /// </summary>
        public void SaveWithBlankOgretimProgrami(String dersHavuzuID, String modelID, DbTransaction transaction)
        {
            new OgretimProgramiDAL().SaveWithBlankOgretimProgrami(dersHavuzuID, modelID, transaction);
        }

         public String Save()
        {
            // Sends the current field values through ConvertToParameterArray and returns whatever
            // string the DAL's Save gives back.
            return new OgretimProgramiDAL().Save(ConvertToParameterArray());
        }

        public bool Delete(string id)
        {
            // The id is passed separately from OgretimProgramiID, so it does not have to match the
            // loaded row; the DAL's bool result is returned unchanged.
            return new OgretimProgramiDAL().Delete(id);
        }

        /// <summary>
        /// A static, lower-case method that returns the raw DataRow for the id without converting
        /// it. Pass the row to ConvertToEntity on an instance to get typed fields.
        /// </summary>
        public static DataRow get(string ogretimProgramID)
        {
            return new OgretimProgramiDAL().Get(ogretimProgramID);
        }
    }
}
