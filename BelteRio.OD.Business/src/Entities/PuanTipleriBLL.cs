/*
 * Maps a PuanTipleri record (an integer id, a code and a name) between DataRow and
 * parameter-dictionary form. It also forwards a lookup by sinavTurID to a shared static DAL.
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
    public class PuanTipleriBLL : Entity
    {

        public static PuanTipleriDAL DAL = new PuanTipleriDAL();

        private int _PuanTipID;

        public int PuanTipID
        {
            get { return _PuanTipID; }
            set { _PuanTipID = value; }
        }
        
        private string _PuanTipKodu;

        public string PuanTipKodu
        {
            get { return _PuanTipKodu; }
            set { _PuanTipKodu = value; }
        }
        
        private string _PuanTipAdi;

        public string PuanTipAdi
        {
            get { return _PuanTipAdi; }
            set { _PuanTipAdi = value; }
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // The id is parsed from its string form, so a DBNull id throws FormatException. A
            // DBNull code or name becomes an empty string.
            PuanTipID = Convert.ToInt32(dataRow[DAL.FIELD_PUANTIPID].ToString());
            PuanTipAdi = dataRow[DAL.FIELD_PUANTIPADI].ToString();
            PuanTipKodu = dataRow[DAL.FIELD_PUANTIPKODU].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Keys match the FIELD_ names read in ConvertToEntity, so all three values survive a
            // round trip even though the order differs.
            IDictionary dictionary = new Dictionary<string, object>();
            dictionary.Add(DAL.FIELD_PUANTIPID, PuanTipID);
            dictionary.Add(DAL.FIELD_PUANTIPKODU, PuanTipKodu);
            dictionary.Add(DAL.FIELD_PUANTIPADI, PuanTipAdi);
            return dictionary;
        }

        public override Entity GetInstance()
        {
            return new PuanTipleriBLL();
        }

        public DataSet Find_BySinavTurID(int sinavTurID)
        {
            // Returns the DAL's DataSet unchanged; no rows are converted into PuanTipleriBLL
            // objects.
            return DAL.Find_BySinavTurID(sinavTurID);
        }
    }
}
