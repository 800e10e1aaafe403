/*
 * Represents a SinavBolumKategoriSabitleri record with string ids and connects it to the data
 * layer through a shared static DAL. The row and dictionary conversions cover only
 * SinavBolumKategoriSabitID and SinavBolumKategoriCarpimKatsayiID. SP_SinavKategoriID is filled
 * only by the list method, from a column whose name comes from another DAL class. Creating default
 * values by sinavID has two overloads, and one of them runs inside a DbTransaction supplied by the
 * caller.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.OD.Data;
using System.Data.Common;

namespace BelteRio.OD.Business.Entities
{
    public class SinavBolumKategoriSabitleriBLL : Entity
    {
        public static SinavBolumKategoriSabitleriDAL DAL = new SinavBolumKategoriSabitleriDAL();

        private string _SinavBolumKategoriSabitID;

        public string SinavBolumKategoriSabitID
        {
            get { return _SinavBolumKategoriSabitID; }
            set { _SinavBolumKategoriSabitID = value; }
        }

        private string _SinavBolumKategoriCarpimKatsayiID;

        public string SinavBolumKategoriCarpimKatsayiID
        {
            get { return _SinavBolumKategoriCarpimKatsayiID; }
            set { _SinavBolumKategoriCarpimKatsayiID = value; }
        }

        /// <summary>
        /// Neither ConvertToEntity nor ConvertToParameterArray touches this field, so it is lost on
        /// Get and is never sent by Save. Only FindBySinavBolumKategoriSabitleriIDUseList sets it.
        /// </summary>
        private string _SP_SinavKategoriID;

        public string SP_SinavKategoriID
        {
            get { return _SP_SinavKategoriID; }
            set { _SP_SinavKategoriID = value; }
        }


        public SinavBolumKategoriSabitleriBLL()
        {
        }

        /// <summary>
        /// SP_SinavKategoriID stays null on objects built here.
        /// </summary>
        public SinavBolumKategoriSabitleriBLL(string sinavBolumKategoriSabitID, string sinavBolumKategoriCarpimKatsayiID)
        {
            SinavBolumKategoriSabitID = sinavBolumKategoriSabitID;
            SinavBolumKategoriCarpimKatsayiID = sinavBolumKategoriCarpimKatsayiID;
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // Calling ToString turns a DBNull column into an empty string rather than null.
            SinavBolumKategoriSabitID = dataRow[DAL.FIELD_SINAVBOLUMKATEGORISABITID].ToString();
            SinavBolumKategoriCarpimKatsayiID = dataRow[DAL.FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dictionary = new Dictionary<string, object>();

            dictionary.Add(DAL.FIELD_SINAVBOLUMKATEGORISABITID, SinavBolumKategoriSabitID);
            dictionary.Add(DAL.FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID, SinavBolumKategoriCarpimKatsayiID);

            return dictionary;
        }

        public override Entity GetInstance()
        {
            return new SinavBolumKategoriSabitleriBLL();
        }

        public DataSet Find()
        {
            return DAL.Find();
        }

        public void Get(string sinavBolumKategoriSabitID)
        {
            // A null row from GetByID leaves this object's earlier values in place.
            this.ConvertToEntity(DAL.GetByID(sinavBolumKategoriSabitID));
        }

        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }

        public void Delete(string sinavBolumKategoriSabitID)
        {
            DAL.Delete(sinavBolumKategoriSabitID);
        }

        /// <summary>
        /// Runs with no caller transaction. Use the overload below when the default rows must
        /// commit or roll back together with other writes.
        /// </summary>
        public static void SaveWithDefaultValuesBySinavID(string sinavID)
        {
            DAL.SaveWithDefaultValuesBySinavID(sinavID);
        }

        public static void SaveWithDefaultValuesBySinavID(string sinavID, DbTransaction transaction)
        {
            // The transaction is passed through, so the caller stays responsible for committing or
            // rolling it back.
            DAL.SaveWithDefaultValuesBySinavID(sinavID, transaction);
        }


        public static List<SinavBolumKategoriSabitleriBLL> FindBySinavBolumKategoriSabitleriIDUseList(string sinavID)
        {
            // The reader is indexed by this column name, so the query result must contain the
            // column that SinavBolumKategoriCarpimKatsayilariDAL names; otherwise the indexer
            // throws.
            string field_sinavkategoriID = new OD.Data.SinavBolumKategoriCarpimKatsayilariDAL().FIELD_SINAVKATEGORIID;
            List<SinavBolumKategoriSabitleriBLL> sinavDersKategorilerList = new List<SinavBolumKategoriSabitleriBLL>();
            // The reader is disposed when reading ends or fails, which also releases its connection
            // when the data layer opened it to close with the reader.
            using (IDataReader reader = DAL.FindBySinavBolumKategoriSabitleriIDUseReader(sinavID))
            while (reader.Read())
            {
                // Each row becomes a new object with all three ids set as strings. A DBNull column
                // becomes an empty string.
                SinavBolumKategoriSabitleriBLL bolumKategoriSabitleri = new SinavBolumKategoriSabitleriBLL();
                bolumKategoriSabitleri.SinavBolumKategoriSabitID = reader[DAL.FIELD_SINAVBOLUMKATEGORISABITID].ToString();
                bolumKategoriSabitleri.SinavBolumKategoriCarpimKatsayiID = reader[DAL.FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID].ToString();
                bolumKategoriSabitleri.SP_SinavKategoriID = reader[field_sinavkategoriID].ToString();

                sinavDersKategorilerList.Add(bolumKategoriSabitleri);
            }

            // When the reader returns no rows, the result is an empty list, not null.
            return sinavDersKategorilerList;
        }
    }
}
