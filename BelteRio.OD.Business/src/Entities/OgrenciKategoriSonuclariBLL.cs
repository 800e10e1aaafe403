/*
 * Represents an OgrenciKategoriSonuclari record whose five fields are all strings, the score
 * fields included, and maps it between DataRow and parameter-dictionary form. Get, Save and Delete
 * work on one record by id through a shared static DAL. FindBySinavOgrenciIDXml turns a table of
 * SinavOgrenciID values into XML through OD_XMLConverter. It then streams the matching rows from a
 * reader into a list of partly filled objects.
 */
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using System.Data;
using BelteRio.OD.Data;

namespace BelteRio.OD.Business.Entities
{
    public class OgrenciKategoriSonuclariBLL : Entity
    {
        public static OgrenciKategoriSonuclariDAL DAL = new OgrenciKategoriSonuclariDAL();

        private string _OgrenciKategoriSonucID;

        public string OgrenciKategoriSonucID
        {
            get { return _OgrenciKategoriSonucID; }
            set { _OgrenciKategoriSonucID = value; }
        }

        private string _SinavOgrenciID;

        public string SinavOgrenciID
        {
            get { return _SinavOgrenciID; }
            set { _SinavOgrenciID = value; }
        }

        private string _SinavBolumKategoriSabitID;

        public string SinavBolumKategoriSabitID
        {
            get { return _SinavBolumKategoriSabitID; }
            set { _SinavBolumKategoriSabitID = value; }
        }

        /// <summary>
        /// KategoriPuani and HamPuani keep the column values as text, so any arithmetic on them
        /// must parse them first.
        /// </summary>
        private string _KategoriPuani;

        public string KategoriPuani
        {
            get { return _KategoriPuani; }
            set { _KategoriPuani = value; }
        }

        private string _HamPuani;

        public string HamPuani
        {
            get { return _HamPuani; }
            set { _HamPuani = value; }
        }

        public OgrenciKategoriSonuclariBLL()
        {
        }

        public OgrenciKategoriSonuclariBLL(string ogrenciKategoriSonucID, string sinavOgrenciID, string sinavBolumKategoriSabitID, string kategoriPuani, string hamPuani)
        {
            OgrenciKategoriSonucID = ogrenciKategoriSonucID;
            SinavOgrenciID = sinavOgrenciID;
            SinavBolumKategoriSabitID = sinavBolumKategoriSabitID;
            KategoriPuani = kategoriPuani;
            HamPuani = hamPuani;
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // Calling ToString on each column turns a DBNull into an empty string, so no property
            // is left null by this method.
            OgrenciKategoriSonucID = dataRow[DAL.FIELD_OGRENCIKATEGORISONUCID].ToString();
            SinavOgrenciID = dataRow[DAL.FIELD_SINAVOGRENCIID].ToString();
            SinavBolumKategoriSabitID = dataRow[DAL.FIELD_SINAVBOLUMKATEGORISABITID].ToString();
            KategoriPuani = dataRow[DAL.FIELD_KATEGORIPUANI].ToString();
            HamPuani = dataRow[DAL.FIELD_HAMPUANI].ToString();
        }

        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            IDictionary dictionary = new Dictionary<string, object>();

            // Every value goes in as a string, so the DAL receives text even for the score
            // columns.
            dictionary.Add(DAL.FIELD_OGRENCIKATEGORISONUCID, OgrenciKategoriSonucID);
            dictionary.Add(DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
            dictionary.Add(DAL.FIELD_SINAVBOLUMKATEGORISABITID, SinavBolumKategoriSabitID);
            dictionary.Add(DAL.FIELD_KATEGORIPUANI, KategoriPuani);
            dictionary.Add(DAL.FIELD_HAMPUANI, HamPuani);

            return dictionary;
        }

        public override Entity GetInstance()
        {
            return new OgrenciKategoriSonuclariBLL();
        }

        public DataSet Find()
        {
            return DAL.Find();
        }


        /// <summary>
        /// Builds one XML node per row of sinavOgrencileri from its FIELD_SINAVOGRENCIID column and
        /// sends that XML as the only query argument. A table without that column makes the XML
        /// builder throw. An empty table still yields a root element with no children.
        /// </summary>
        public static List<OgrenciKategoriSonuclariBLL> FindBySinavOgrenciIDXml(DataTable sinavOgrencileri)          
        {
            List<OgrenciKategoriSonuclariBLL> sinavOgrenciKategorilerList = new List<OgrenciKategoriSonuclariBLL>();
            // The reader is disposed once the loop finishes; whether the connection closes with it
            // depends on how the data layer built it.
            using (IDataReader reader = DAL.FindBySinavOgrenciIdXmlUseReader(OD_XMLConverter.MakeXmlForOgrenciKategoriSonuclari(sinavOgrencileri)))
            while (reader.Read())
            {
                // Only three ids are copied from the reader. KategoriPuani and HamPuani stay null
                // on these objects even when the result set carries those columns.
                OgrenciKategoriSonuclariBLL sinavKategoriOgrenciSonuclari = new OgrenciKategoriSonuclariBLL();
                sinavKategoriOgrenciSonuclari.OgrenciKategoriSonucID = reader[DAL.FIELD_OGRENCIKATEGORISONUCID].ToString();
                sinavKategoriOgrenciSonuclari.SinavOgrenciID = reader[DAL.FIELD_SINAVOGRENCIID].ToString();
                sinavKategoriOgrenciSonuclari.SinavBolumKategoriSabitID = reader[DAL.FIELD_SINAVBOLUMKATEGORISABITID].ToString();
                sinavOgrenciKategorilerList.Add(sinavKategoriOgrenciSonuclari);
            }

            // When the reader returns no rows, the result is an empty list, not null.
            return sinavOgrenciKategorilerList;
        }

        public void Get(string ogrenciKategoriSonucID)
        {
            // If GetByID returns null, ConvertToEntity returns early and this object keeps its
            // earlier values.
            this.ConvertToEntity(DAL.GetByID(ogrenciKategoriSonucID));
        }

        public string Save()
        {
            // Builds the parameters from the current property values and returns whatever string
            // the DAL Save hands back.
            return DAL.Save(this.ConvertToParameterArray());
        }

        public void Delete(string ogrenciKategoriSonucID)
        {
            DAL.Delete(ogrenciKategoriSonucID);
        }
    }
}
