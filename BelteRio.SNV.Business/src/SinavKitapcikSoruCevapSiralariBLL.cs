/*
 * Converts one choice-order row between three forms: a DataRow, a parameter map, and, in
 * FindBySinavKitapcikIDUseList, a data reader. All three use the same column names from the shared
 * static DAL. The list method reads a whole booklet's rows in one pass and builds a new object per
 * row without touching the current instance. The other finder returns the DAL's DataSet unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Position of one answer (SoruCevaplariID) among the choices of a booklet question
    /// (SinavKitapcikSoruID). Written from its callers over SinavKitapcikSoruCevapSiralariDAL.
    /// </summary>
    [Serializable]
    public class SinavKitapcikSoruCevapSiralariBLL : Entity
    {
        #region Fields
        private string _SinavKitapcikSoruCevapSiraID;
        private string _SinavKitapcikSoruID;
        private string _SoruCevaplariID;
        private int _CevapSiklariSirasi;

        /// <summary>
        /// Static, so it is not part of an instance's serialized state; only the four instance
        /// fields above are.
        /// </summary>
        public static SinavKitapcikSoruCevapSiralariDAL DAL = new SinavKitapcikSoruCevapSiralariDAL();
        #endregion

        #region Constructor
        public SinavKitapcikSoruCevapSiralariBLL() { }
        #endregion

        #region Members
        public string SinavKitapcikSoruCevapSiraID
        {
            get { return _SinavKitapcikSoruCevapSiraID; }
            set { _SinavKitapcikSoruCevapSiraID = value; }
        }

        public string SinavKitapcikSoruID
        {
            get { return _SinavKitapcikSoruID; }
            set { _SinavKitapcikSoruID = value; }
        }

        public string SoruCevaplariID
        {
            get { return _SoruCevaplariID; }
            set { _SoruCevaplariID = value; }
        }

        /// <summary>
        /// The choice's position, compared by callers with the CevapSiklariSirasi values.
        /// </summary>
        public int CevapSiklariSirasi
        {
            get { return _CevapSiklariSirasi; }
            set { _CevapSiklariSirasi = value; }
        }
        #endregion

        #region Entity Members
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            SinavKitapcikSoruCevapSiraID = dataRow[DAL.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID].ToString();
            SinavKitapcikSoruID = dataRow[DAL.FIELD_SINAVKITAPCIKSORUID].ToString();
            SoruCevaplariID = dataRow[DAL.FIELD_SORUCEVAPLARIID].ToString();
            // Throws InvalidCastException if the position column is DBNull; the ID columns read as
            // empty strings in that case.
            CevapSiklariSirasi = Convert.ToInt32(dataRow[DAL.FIELD_CEVAPSIKLARISIRASI]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID, SinavKitapcikSoruCevapSiraID);
            parameters.Add(DAL.FIELD_SINAVKITAPCIKSORUID, SinavKitapcikSoruID);
            parameters.Add(DAL.FIELD_SORUCEVAPLARIID, SoruCevaplariID);
            parameters.Add(DAL.FIELD_CEVAPSIKLARISIRASI, CevapSiklariSirasi);
            return parameters;
        }

        public override Entity GetInstance()
        {
            return new SinavKitapcikSoruCevapSiralariBLL();
        }
        #endregion

        #region Find
        /// <summary>
        /// Choices of one question as seen by one student.
        /// </summary>
        public DataSet Find_BySivavKitapcikSoruIDSinavOgrenciID(string sinavKitapcikSoruID, string sinavOgrenciID)
        {
            // Uses neither this instance's properties nor ConvertToEntity; the caller reads the
            // DataSet directly.
            return DAL.Find_BySivavKitapcikSoruIDSinavOgrenciID(sinavKitapcikSoruID, sinavOgrenciID);
        }

        /// <summary>
        /// Every choice row of the booklet's questions, in the order the procedure returns them.
        /// </summary>
        public static List<SinavKitapcikSoruCevapSiralariBLL> FindBySinavKitapcikIDUseList(string sinavKitapcikID)
        {
            // A booklet with no rows gives an empty list, never null.
            List<SinavKitapcikSoruCevapSiralariBLL> list = new List<SinavKitapcikSoruCevapSiralariBLL>();
            // The reader stays open while the loop runs and is closed below once every row has
            // been read, so this method owns its lifetime.
            IDataReader reader = DAL.FindBySinavKitapcikIDUseReader(sinavKitapcikID);
            while (reader.Read())
            {
                SinavKitapcikSoruCevapSiralariBLL item = new SinavKitapcikSoruCevapSiralariBLL();
                // Fields are looked up by column name on every row, with the same names
                // ConvertToEntity uses. A row read here and the same row read through a DataRow
                // give equal objects.
                item.SinavKitapcikSoruCevapSiraID = reader[DAL.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID].ToString();
                item.SinavKitapcikSoruID = reader[DAL.FIELD_SINAVKITAPCIKSORUID].ToString();
                item.SoruCevaplariID = reader[DAL.FIELD_SORUCEVAPLARIID].ToString();
                // As in ConvertToEntity, a DBNull position throws and leaves the list unreturned.
                item.CevapSiklariSirasi = Convert.ToInt32(reader[DAL.FIELD_CEVAPSIKLARISIRASI]);
                list.Add(item);
            }
            // Close runs only while the reader is still open.
            if (!reader.IsClosed)
            {
                reader.Close();
            }
            return list;
        }
        #endregion
    }
}
