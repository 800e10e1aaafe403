/*
 * Maps a KurumTurDonem row between a DataRow and a dictionary of named parameters keyed by the
 * same column names. Persistence and lookup are passed to KurumTurDonemDAL. The static DAL field
 * serves the XML Save and Find. The parameterless Save creates its own KurumTurDonemDAL on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Links an institution type to a term for one school year. This class sits in
    /// BelteRio.GNL.Business, not in the .Entities namespace of its sibling classes.
    /// </summary>
    public class KurumTurDonemBLL : Entity
    {
        public KurumTurDonemBLL()
        { }

        public string KurumTurDonemID
        {
            get { return kurumTurDonemID; }
            set { kurumTurDonemID = value; }
        }

        public int KurumTurID
        {
            get { return kurumTurID; }
            set { kurumTurID = value; }
        }

        public int DonemID
        {
            get { return donemID; }
            set { donemID = value; }
        }

        public int EgitimYiliID
        {
            get { return egitimYiliID; }
            set { egitimYiliID = value; }
        }

        public static KurumTurDonemDAL DAL = new KurumTurDonemDAL();

        /// <summary>
        /// KurumTurDonemID starts as an empty string, and the int IDs start at 0.
        /// </summary>
        private string kurumTurDonemID = string.Empty;

        private int kurumTurID;
        private int donemID;
        private int egitimYiliID;

        /// <summary>
        /// GetInstance()
        /// </summary>
        public override Entity GetInstance()
        {
            return new KurumTurDonemBLL();
        }

        /// <summary>
        /// Fills the entity object using the given DataRow.
        /// </summary>
        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            // DBNull in KurumTurDonemID becomes an empty string, but in any int column
            // Convert.ToInt32 throws InvalidCastException.
            this.KurumTurDonemID = dataRow["KurumTurDonemID"].ToString();
            this.KurumTurID = Convert.ToInt32(dataRow["KurumTurID"]);
            this.DonemID = Convert.ToInt32(dataRow["DonemID"]);
            this.EgitimYiliID = Convert.ToInt32(dataRow["EgitimYiliID"]);
        }

        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            System.Collections.IDictionary parametreler = new System.Collections.Generic.Dictionary<string, object>();
            parametreler.Add("KurumTurDonemID", KurumTurDonemID);
            parametreler.Add("KurumTurID", KurumTurID);
            parametreler.Add("DonemID", DonemID);
            parametreler.Add("EgitimYiliID", EgitimYiliID);

            return parametreler;
        }

        public bool Save()
        {
            // This local variable hides the static DAL field within the method, so the shared
            // instance is not used here.
            KurumTurDonemDAL DAL = new KurumTurDonemDAL();
            // Convert.ToBoolean turns null into false and a non-zero number into true, and it
            // needs "True" or "False" if the DAL returns a string.
            return Convert.ToBoolean(DAL.Save(ConvertToParameterArray()));
        }

        public bool Save
       (string xmlDoc, DbTransaction transaction)
        {
            // Uses the shared static DAL and the caller's transaction.
            return DAL.Save(xmlDoc, transaction);
        }

        public static DataSet Find(string kurumTurID, EgitimYillari egitimYiliID)
        {
            // The kurumTurID parameter is a string although the property is an int. The year comes
            // in as the EgitimYillari enum.
            return DAL.Find(kurumTurID, egitimYiliID);
        }
    }
}
