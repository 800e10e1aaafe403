/*
 * Forwards four DataSet queries keyed by sinavID to a shared static DAL, three of which also take
 * an XML string. All three Entity overrides throw, so instances of this class cannot be mapped to
 * or from rows, cannot produce parameters and cannot create new instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.OD.Data;

namespace BelteRio.OD.Business.Entities
{
    public class SinavDersveKonulariBLL : Entity
    {
        public static SinavDersveKonulariDAL DAL = new SinavDersveKonulariDAL();

        public DataSet FindSinavOgrencileriWithDersveKonulariXML(string sinavID, string xml)
        {
            // The xml argument is handed to the DAL as given, with no checks or reformatting.
            return DAL.FindSinavOgrencileriWithDersveKonulariXML(sinavID, xml);
        }

        public DataSet FindSinavDersveKonulariWithSinifXML(string sinavID, string xml)
        {
            return DAL.FindSinavDersveKonulariWithSinifXML(sinavID, xml);
        }

        public DataSet FindSinavSiniflariWithDersveKonulariXML(string sinavID, string xml)
        {
            return DAL.FindSinavSiniflariWithDersveKonulariXML(sinavID, xml);
        }

        public DataSet FindSinavDersVeKonulariForSinavBilgisi(string sinavID)
        {
            return DAL.FindSinavDersVeKonulariForSinavBilgisi(sinavID);
        }

        #region Abstract Methods

        /// <summary>
        /// Any base-class path that reaches these overrides fails with an exception, so only the
        /// query methods above can be used.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Entity GetInstance()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
