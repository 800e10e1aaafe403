/*
 * Holds one timing row (Ay, Hafta, Saat) tied to an IliskiIcerikId and moves it between ADO.NET
 * DataRows, a parameter dictionary and the shared static DAL. ConvertToEntity reads a row by the
 * DAL's FIELD_ column names, and ConvertToParameterArray writes the same five columns under the
 * same keys. Get and Save route through these two converters. The static Save turns a whole list
 * into XML with KA_XMLConverter and passes it to the DAL inside a caller-supplied transaction, so
 * the caller owns commit and rollback.
 */
using System;
using System.Collections;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.KA.Data;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

namespace BelteRio.KA.Business.Entities
{
    [Serializable]
    public class OgretimProgramiIliskiIcerikZamanlariBLL : Entity
    {
        //******_PRIVATE_MEMBERS_START_*************
        private string iliskiIcerikZamanlariId;
        private string iliskiIcerikId;
        private short ay;
        private short hafta;
        private decimal saat;
        //******_PRIVATE_MEMBERS_END_*************

        public static OgretimProgramiIliskiIcerikZamanlariDAL DAL = new OgretimProgramiIliskiIcerikZamanlariDAL();

        public string IliskiIcerikZamanlariId
        {
            get { return iliskiIcerikZamanlariId; }
            set { iliskiIcerikZamanlariId = value; }
        }

        public string IliskiIcerikId
        {
            get { return iliskiIcerikId; }
            set { iliskiIcerikId = value; }
        }

        public short Ay
        {
            get { return ay; }
            set { ay = value; }
        }

        public short Hafta
        {
            get { return hafta; }
            set { hafta = value; }
        }

        public decimal Saat
        {
            get { return saat; }
            set { saat = value; }
        }

        //******_CTOR_START_*************

        public OgretimProgramiIliskiIcerikZamanlariBLL()
        {
        }

        public OgretimProgramiIliskiIcerikZamanlariBLL(string iliskiIcerikZamanlariId, string iliskiIcerikId, short ay, short hafta, decimal saat)
        {
            this.iliskiIcerikZamanlariId = iliskiIcerikZamanlariId;
            this.iliskiIcerikId = iliskiIcerikId;
            this.ay = ay;
            this.hafta = hafta;
            this.saat = saat;
        }

        //******_CTOR_END_*************

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns early and leaves every field as it was; Get passes DAL.GetByID's
            // result straight in, so it depends on this.
            if (dataRow == null) return;
            iliskiIcerikZamanlariId = dataRow[DAL.FIELD_ILISKIICERIKZAMANLARIID].ToString();
            iliskiIcerikId = dataRow[DAL.FIELD_ILISKIICERIKID].ToString();
            // Ay and Hafta go through ToString before Convert.ToInt16, so the column may hold any
            // type whose text parses as a short; DBNull becomes an empty string, which throws
            // FormatException.
            ay = Convert.ToInt16(dataRow[DAL.FIELD_AY].ToString());
            hafta = Convert.ToInt16(dataRow[DAL.FIELD_HAFTA].ToString());
            // Saat is converted directly, and Convert.ToDecimal on DBNull throws
            // InvalidCastException.
            saat = Convert.ToDecimal(dataRow[DAL.FIELD_SAAT]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            // The keys are the same DAL column names that ConvertToEntity reads, so a row can
            // round-trip through both methods.
            IDictionary parameterArray = new System.Collections.Generic.Dictionary<string, Object>();
            parameterArray.Add(DAL.FIELD_ILISKIICERIKZAMANLARIID, iliskiIcerikZamanlariId);
            parameterArray.Add(DAL.FIELD_ILISKIICERIKID, iliskiIcerikId);
            parameterArray.Add(DAL.FIELD_AY, ay);
            parameterArray.Add(DAL.FIELD_HAFTA, hafta);
            parameterArray.Add(DAL.FIELD_SAAT, saat);
            return parameterArray;
        }

        public override Entity GetInstance()
        {
            return new OgretimProgramiIliskiIcerikZamanlariBLL();
        }

        public DataSet Find()
        {
            return DAL.Find();
        }

        public void Get(string id)
        {
            // Fills this instance in place rather than returning a new object.
            ConvertToEntity(DAL.GetByID(id));
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        public void Delete(string id)
        {
            DAL.Delete(id);
        }

        /// <summary>
        /// Writes the whole list in one DAL call as a single XML document. It neither opens nor
        /// commits the transaction; OgretimProgramiIliskiIcerikleriBLL's static Save supplies one.
        /// </summary>
        public static void Save(List<OgretimProgramiIliskiIcerikZamanlariBLL> list, DbTransaction transaction)
        {
            string xml = KA_XMLConverter.MakeXmlForOgretimProgramiIliskiIcerikZamanlari(list);
            DAL.Save(xml, transaction);
        }
    }
}
