/*
 * Maps a room row between a DataRow, typed properties and a parameter dictionary whose keys are
 * the static DAL's FIELD_ names. Save writes the room and its school links for the exam in one
 * transaction it opens itself. The room is written first because its returned id feeds the
 * school-link call, and that call's boolean result decides commit or rollback. Delete follows the
 * same own-transaction pattern, and Get fills this instance from DAL.GetByID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Room record on a floor (KatID). Written from its callers over MekanlarDAL, in the pattern
    /// of KatlarBLL.
    /// </summary>
    public class MekanlarBLL : Entity
    {
        #region Fields
        /// <summary>
        /// MekanKodu starts as an empty string, but the other string fields start null and
        /// MekanTurID starts at the enum's zero value.
        /// </summary>
        private string _MekanID;
        private string _KatID;
        private MekanTurleri _MekanTurID;
        private string _MekanKodu = string.Empty;
        private string _MekanAciklama;
        private short _Kapasite;

        public static MekanlarDAL DAL = new MekanlarDAL();
        #endregion

        #region Constructor
        public MekanlarBLL() { }
        #endregion

        #region Members
        public string MekanID
        {
            get { return _MekanID; }
            set { _MekanID = value; }
        }

        public string KatID
        {
            get { return _KatID; }
            set { _KatID = value; }
        }

        public MekanTurleri MekanTurID
        {
            get { return _MekanTurID; }
            set { _MekanTurID = value; }
        }

        public string MekanKodu
        {
            get { return _MekanKodu; }
            set { _MekanKodu = value; }
        }

        public string MekanAciklama
        {
            get { return _MekanAciklama; }
            set { _MekanAciklama = value; }
        }

        public short Kapasite
        {
            get { return _Kapasite; }
            set { _Kapasite = value; }
        }
        #endregion

        #region Entity Members
        /// <summary>
        /// A null row leaves every property unchanged.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            MekanID = dataRow[DAL.FIELD_MEKANID].ToString();
            KatID = dataRow[DAL.FIELD_KATID].ToString();
            // The int is cast without any check, so a column value with no matching MekanTurleri
            // member is still stored, for example 7 becomes (MekanTurleri)7. DBNull throws
            // InvalidCastException.
            MekanTurID = (MekanTurleri)Convert.ToInt32(dataRow[DAL.FIELD_MEKANTURID]);
            MekanKodu = dataRow[DAL.FIELD_MEKANKODU].ToString();
            MekanAciklama = dataRow[DAL.FIELD_MEKANACIKLAMA].ToString();
            // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767, for
            // example 40000, and InvalidCastException for DBNull.
            Kapasite = Convert.ToInt16(dataRow[DAL.FIELD_KAPASITE]);
        }

        /// <summary>
        /// The room type goes in as its number, because the DAL parses the value's text as Int32.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_MEKANID, MekanID);
            parameters.Add(DAL.FIELD_KATID, KatID);
            parameters.Add(DAL.FIELD_MEKANTURID, (int)MekanTurID);
            parameters.Add(DAL.FIELD_MEKANKODU, MekanKodu);
            parameters.Add(DAL.FIELD_MEKANACIKLAMA, MekanAciklama);
            // Capacity goes in as a short, the same type the property holds.
            parameters.Add(DAL.FIELD_KAPASITE, Kapasite);
            return parameters;
        }

        public override Entity GetInstance()
        {
            return new MekanlarBLL();
        }
        #endregion

        #region Find
        public DataSet Find_BySinavIDMekanID(string sinavID, string mekanID)
        {
            return DAL.Find_BySinavIDMekanID(sinavID, mekanID);
        }
        #endregion

        #region Get
        public void Get(string mekanID)
        {
            // If GetByID yields null, the earlier property values stay, so a reused instance can
            // still hold another room's data.
            ConvertToEntity(DAL.GetByID(mekanID));
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves the room and, in the same transaction, the schools (okulXML) that use it in the
        /// exam. The schools' save reports failure as false, and then nothing is kept.
        /// </summary>
        public string Save(string sinavID, string okulXML)
        {
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    // The room is saved first because SaveXML_SinavOkulMekan needs its id. Both
                    // calls share the transaction, so neither write is kept without the other.
                    string mekanID = DAL.Save(ConvertToParameterArray(), transaction);
                    if (DAL.SaveXML_SinavOkulMekan(sinavID, mekanID, okulXML, transaction))
                        transaction.Commit();
                    else
                        transaction.Rollback();
                    // mekanID is returned after either commit or rollback, so the value alone does
                    // not show whether the room was kept.
                    return mekanID;
                }
                catch
                {
                    // Any exception from either DAL call or from the commit undoes both writes and
                    // is then rethrown unchanged.
                    transaction.Rollback();
                    throw;
                }
            }
        }
        #endregion

        #region Delete
        public void Delete(string mekanID)
        {
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    // Unlike Save, there is no boolean result to check here. Only an exception
                    // leads to rollback.
                    DAL.Delete(mekanID, transaction);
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
