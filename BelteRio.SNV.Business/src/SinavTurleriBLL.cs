/*
 * Represents one exam type of a school group and converts it between a DataRow and a parameter map
 * keyed by the DAL's column names. Get loads a row into this instance through ConvertToEntity, and
 * Save writes the properties back. Both go through the shared static DAL with no transaction.
 * Find_ByKurumGrupID and UpdateWithDefaultValues_ByKurumGrupID use no instance state and take the
 * school group as an OkulGrup value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Exam type constants of a school group (KurumGrupID). Written from its callers over
    /// SinavTurleriDAL.
    /// </summary>
    public class SinavTurleriBLL : Entity
    {
        #region Fields
        private int _SinavTurID;
        private int _KurumGrupID;
        private string _SinavTurAdi;
        private string _SinavTurAciklama;
        private int _SecenekSayisi;

        public static SinavTurleriDAL DAL = new SinavTurleriDAL();
        #endregion

        #region Constructor
        public SinavTurleriBLL() { }
        #endregion

        #region Members
        public int SinavTurID
        {
            get { return _SinavTurID; }
            set { _SinavTurID = value; }
        }

        public int KurumGrupID
        {
            get { return _KurumGrupID; }
            set { _KurumGrupID = value; }
        }

        public string SinavTurAdi
        {
            get { return _SinavTurAdi; }
            set { _SinavTurAdi = value; }
        }

        public string SinavTurAciklama
        {
            get { return _SinavTurAciklama; }
            set { _SinavTurAciklama = value; }
        }

        public int SecenekSayisi
        {
            get { return _SecenekSayisi; }
            set { _SecenekSayisi = value; }
        }
        #endregion

        #region Entity Members
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // SinavTurID, KurumGrupID and SecenekSayisi throw InvalidCastException when DBNull;
            // the two text columns become empty strings.
            SinavTurID = Convert.ToInt32(dataRow[DAL.FIELD_SINAVTURID]);
            KurumGrupID = Convert.ToInt32(dataRow[DAL.FIELD_KURUMGRUPID]);
            SinavTurAdi = dataRow[DAL.FIELD_SINAVTURADI].ToString();
            SinavTurAciklama = dataRow[DAL.FIELD_SINAVTURACIKLAMA].ToString();
            SecenekSayisi = Convert.ToInt32(dataRow[DAL.FIELD_SECENEKSAYISI]);
        }

        /// <summary>
        /// The identifier is sent with the other values, so Save writes whatever SinavTurID this
        /// instance holds.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVTURID, SinavTurID);
            parameters.Add(DAL.FIELD_KURUMGRUPID, KurumGrupID);
            parameters.Add(DAL.FIELD_SINAVTURADI, SinavTurAdi);
            parameters.Add(DAL.FIELD_SINAVTURACIKLAMA, SinavTurAciklama);
            parameters.Add(DAL.FIELD_SECENEKSAYISI, SecenekSayisi);
            return parameters;
        }

        public override Entity GetInstance()
        {
            return new SinavTurleriBLL();
        }
        #endregion

        #region Methods
        public DataSet Find_ByKurumGrupID(OkulGrup kurumGrupID)
        {
            return DAL.Find_ByKurumGrupID(kurumGrupID);
        }

        /// <summary>
        /// Loads in place. A null row leaves the current values, so reusing an instance for another
        /// id can keep the earlier type's data.
        /// </summary>
        public void Get(int sinavTurID)
        {
            ConvertToEntity(DAL.GetByID(sinavTurID));
        }

        /// <summary>
        /// Runs without a transaction, so it cannot be grouped with other saves. The returned
        /// string is the DAL's result unchanged.
        /// </summary>
        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Restores the default names of every exam type of the school group.
        /// </summary>
        public void UpdateWithDefaultValues_ByKurumGrupID(OkulGrup kurumGrupID)
        {
            DAL.UpdateWithDefaultValues_ByKurumGrupID(kurumGrupID);
        }
        #endregion
    }
}
