/*
 * Represents a link between a node id and a relation-content id, converting it to and from a data
 * row and a parameter dictionary keyed by the DAL's field names. A whole list of these links is
 * saved in one call by serializing it to XML with KA_XMLConverter and handing that XML to the DAL
 * inside a transaction supplied by the caller.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Data.Common;

using BelteRio.GNL.Business;
using BelteRio.KA.Data;

namespace BelteRio.KA.Business.Entities
{
    [Serializable]
    public class OgretimProgramiIliskiIcerikDugumleriBLL : Entity
    {
        #region Private
        private String iliskiIcerikDugumId;
        /// <summary>
        /// One DAL instance shared by all objects and exposed read-only through the DAL property.
        /// The conversion methods use its FIELD_ constants directly.
        /// </summary>
        private readonly static OgretimProgramiIliskiIcerikDugumleriDAL dal = new OgretimProgramiIliskiIcerikDugumleriDAL();
        #endregion
        #region Properties
        public static OgretimProgramiIliskiIcerikDugumleriDAL DAL
        {
            get { return OgretimProgramiIliskiIcerikDugumleriBLL.dal; }
        }
        public string IliskiIcerikDugumId
        {
            get { return iliskiIcerikDugumId; }
            set { iliskiIcerikDugumId = value; }
        }
        public string DugumId
        {
            get { return dugumId; }
            set { dugumId = value; }
        }
        public string IliskiIcerikId
        {
            get { return iliskiIcerikId; }
            set { iliskiIcerikId = value; }
        }

        private String dugumId;

        private String iliskiIcerikId;

        #endregion

        #region Constructor
        public OgretimProgramiIliskiIcerikDugumleriBLL()
        {
        }

        /// <summary>
        /// Stores the three values as given, nulls included, with no checks.
        /// </summary>
        public OgretimProgramiIliskiIcerikDugumleriBLL(String iliskiIcerikDugumId,
                                                       String dugumId,
                                                       String iliskiIcerikId)
        {
            this.iliskiIcerikDugumId = iliskiIcerikDugumId;
            this.dugumId = dugumId;
            this.iliskiIcerikId = iliskiIcerikId;
        }
        #endregion

        #region See Base
        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            // A null row leaves the fields unchanged. DBNull columns become "" through ToString.
            if (dataRow == null) return;
            this.iliskiIcerikDugumId = dataRow[dal.FIELD_ILISKIICERIKDUGUMID].ToString();
            this.dugumId = dataRow[dal.FIELD_DUGUMID].ToString();
            this.iliskiIcerikId = dataRow[dal.FIELD_ILISKIICERIKID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dictionary = new Dictionary<string, object>();
            dictionary.Add(dal.FIELD_ILISKIICERIKDUGUMID, this.iliskiIcerikDugumId);
            dictionary.Add(dal.FIELD_DUGUMID, this.dugumId);
            dictionary.Add(dal.FIELD_ILISKIICERIKID, this.iliskiIcerikId);
            return dictionary;
        }

        public override Entity GetInstance()
        {
            return new OgretimProgramiIliskiIcerikDugumleriBLL();
        }
        #endregion

        #region Static
        /// <summary>
        /// Neither commits nor rolls back. The caller owns the transaction and decides its outcome
        /// after this returns or throws.
        /// </summary>
        public static void Save(List<OgretimProgramiIliskiIcerikDugumleriBLL> list, DbTransaction transaction)
        {
            String xml = KA_XMLConverter.MakeXmlForOgretimProgramiIliskiIcerikDugumleri(list);
            DAL.Save(xml, transaction);
        }
        #endregion

    }
}
