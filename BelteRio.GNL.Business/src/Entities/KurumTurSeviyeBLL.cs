/*
 * Holds one KurumTurSeviye record (KurumTurSeviyeID, KurumTurID, SeviyeID, EgitimYiliID) and
 * converts it between a DataRow and a dictionary of named parameters whose keys repeat the column
 * names. Saving and lookup go through the static KurumTurSeviyeDAL in DAL, shared by all
 * instances. The parameterless Save sends this entity's own fields. The XML overload sends a
 * prepared batch within the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Collections;

using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
    public class KurumTurSeviyeBLL : Entity
    {
        public KurumTurSeviyeBLL()
        {
        }
        public string KurumTurSeviyeID
        {
            get { return kurumTurSeviyeID; }
            set { kurumTurSeviyeID = value; }
        }

        public int KurumTurID
        {
            get { return kurumTurID; }
            set { kurumTurID = value; }
        }

        public string SeviyeID
        {
            get { return seviyeID; }
            set { seviyeID = value; }
        }

        public int EgitimYiliID
        {
            get { return egitimYiliID; }
            set { egitimYiliID = value; }
        }

        public static KurumTurSeviyeDAL DAL = new KurumTurSeviyeDAL();

        /// <summary>
        /// The string IDs start empty rather than null, and the int fields start at 0.
        /// </summary>
        private string kurumTurSeviyeID = string.Empty;

        private int kurumTurID;
        private string seviyeID = string.Empty;
        private int egitimYiliID;

        public override Entity GetInstance()
        {
            return new KurumTurSeviyeBLL();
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

            // SeviyeID is read as text, so DBNull there becomes an empty string. DBNull in
            // KurumTurID or EgitimYiliID makes Convert.ToInt32 throw InvalidCastException.
            this.KurumTurSeviyeID = dataRow["KurumTurSeviyeID"].ToString();
            this.KurumTurID = Convert.ToInt32(dataRow["KurumTurID"]);
            this.SeviyeID = dataRow["SeviyeID"].ToString();
            this.EgitimYiliID = Convert.ToInt32(dataRow["EgitimYiliID"]);
        }

        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            System.Collections.IDictionary parametreler = new System.Collections.Generic.Dictionary<string, object>();
            parametreler.Add("KurumTurSeviyeID", KurumTurSeviyeID);
            parametreler.Add("KurumTurID", KurumTurID);
            parametreler.Add("SeviyeID", SeviyeID);
            parametreler.Add("EgitimYiliID", EgitimYiliID);          

            return parametreler;
        }

        /// <summary>
        /// Whatever DAL.Save returns is passed through Convert.ToBoolean: null gives false, a
        /// non-zero number gives true, and a string must read "True" or "False" or a
        /// FormatException is thrown.
        /// </summary>
        public bool Save()
        {          
                return Convert.ToBoolean(DAL.Save(ConvertToParameterArray()));
        }

        public bool Save
            (string xmlDoc, DbTransaction transaction)
        {
            return DAL.Save(xmlDoc, transaction);
        }

        /// <summary>
        /// kurumTurID is taken as a string here, although the property of that name is an int.
        /// </summary>
        public static DataSet Find(string kurumTurID,EgitimYillari egitimYiliID)
        {
            return DAL.Find(kurumTurID,egitimYiliID);
        }
    }
}
