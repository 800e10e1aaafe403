/*
 * Holds one question of an exam booklet and moves it between database rows and its properties,
 * handing every query and write to one shared static DAL object. ConvertToEntity and
 * ConvertToParameterArray cover only the four core fields, so Get, Save and the constructors work
 * on those fields alone. The static FindBySinavKitapcikIDUseList loader works differently: it
 * reads rows through a data reader and also fills the SP_ properties. It also gives each question
 * its own answer-order list, split out from a single list loaded for the whole booklet before any
 * question is read. Every other method passes its arguments straight to the DAL and returns the
 * DAL's result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Enumeration;


namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// SinavKitapcikSorulariBLL Class
    /// </summary>
    [Serializable]
    public class SinavKitapcikSorulariBLL : Entity
    {
        #region Fields

        /// <summary>
        /// All instances and the static loaders share this one DAL object, and the column-name
        /// constants used to map rows are read from it.
        /// </summary>
        public static SinavKitapcikSorulariDAL DAL = new SinavKitapcikSorulariDAL();

        #endregion Fields

        #region Attributes

        private string _SinavKitapcikSoruID;

        /// <summary>
        /// This key is the value Get and Delete look up, and the list loader matches answer-order
        /// entries against it.
        /// </summary>
        public string SinavKitapcikSoruID
        {
            get { return _SinavKitapcikSoruID; }
            set { _SinavKitapcikSoruID = value; }
        }

        private string _SinavKitapcikID;

        public string SinavKitapcikID
        {
            get { return _SinavKitapcikID; }
            set { _SinavKitapcikID = value; }
        }

        private string _SinavSoruID;

        public string SinavSoruID
        {
            get { return _SinavSoruID; }
            set { _SinavSoruID = value; }
        }

        /// <summary>
        /// ConvertToEntity reads this value from the Sira column, but the list loader fills it from
        /// the row-number column the reader returns, so the two paths can give different numbers
        /// for the same question.
        /// </summary>
        private int _Sira;

        public int Sira
        {
            get { return _Sira; }
            set { _Sira = value; }
        }
        /// <summary>
        /// Only FindBySinavKitapcikIDUseList fills this score; ConvertToEntity leaves it at 0 and
        /// ConvertToParameterArray never sends it.
        /// </summary>
        private decimal _SP_SoruPuani;
        public decimal SP_SoruPuani
        {
            get { return _SP_SoruPuani; }
            set { _SP_SoruPuani = value; }
        }


        private List<SinavKitapcikSoruCevapSiralariBLL> _SinavKitapcikSoruCevapSiralari;
        public List<SinavKitapcikSoruCevapSiralariBLL> SinavKitapcikSoruCevapSiralari
        {
            get 
            {
                // The getter creates the list on first use, and again if the setter was given
                // null, so callers can Add to it without a null check.
                if (_SinavKitapcikSoruCevapSiralari == null)
                {
                    _SinavKitapcikSoruCevapSiralari = new List<SinavKitapcikSoruCevapSiralariBLL>();
                }
                return _SinavKitapcikSoruCevapSiralari;
            }
            set { _SinavKitapcikSoruCevapSiralari = value; }
        }
        /// <summary>
        /// Like the other SP_ properties, this is filled only by the list loader and is never
        /// saved, so it keeps its default of 0 after Get or the constructors.
        /// </summary>
        private int _SP_SinavDersSabitID;
        public int SP_SinavDersSabitID
        {
            get { return _SP_SinavDersSabitID; }
            set { _SP_SinavDersSabitID = value; }
        }

        private string _SP_SoruCevaplariID;
        public string SP_SoruCevaplariID
        {
            get { return _SP_SoruCevaplariID; }
            set { _SP_SoruCevaplariID = value; }
        }
                private int _SP_SinavSoruDurumID;

        public int SP_SinavSoruDurumID
        {
            get { return _SP_SinavSoruDurumID; }
            set { _SP_SinavSoruDurumID = value; }
        }
        #endregion Attributes

        #region Constructors

        /// <summary>
        /// SinavKitapcikSorulariBLL constructor
        /// </summary>
        public SinavKitapcikSorulariBLL()
        {
        }

        /// <summary>
        /// SinavKitapcikSorulariBLL constructor
        /// </summary>
        public SinavKitapcikSorulariBLL(string sinavKitapcikSoruID, string sinavKitapcikID, string sinavSoruID, int sira)
        {
            // Only the four core fields are set here; the SP_ properties keep their defaults and
            // the answer-order list stays unset until it is first read.
            SinavKitapcikSoruID = sinavKitapcikSoruID;
            SinavKitapcikID = sinavKitapcikID;
            SinavSoruID = sinavSoruID;
            Sira = sira;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Converts to entity.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every property as it was, so a Get that finds nothing does not
            // clear this instance.
            if (dataRow == null) { return; }

            SinavKitapcikSoruID = dataRow[DAL.FIELD_SINAVKITAPCIKSORUID].ToString();
            SinavKitapcikID = dataRow[DAL.FIELD_SINAVKITAPCIKID].ToString();
            SinavSoruID = dataRow[DAL.FIELD_SINAVSORUID].ToString();
            // A null Sira column turns into an empty string, which Convert.ToInt32 rejects with a
            // FormatException.
            Sira = Convert.ToInt32(dataRow[DAL.FIELD_SIRA].ToString());
        }

        /// <summary>
        /// Converts to parameter array.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            // Only the four core fields become parameters; the SP_ values and the answer-order
            // list are left out, so Save never writes them.
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVKITAPCIKSORUID, SinavKitapcikSoruID);
            parameters.Add(DAL.FIELD_SINAVKITAPCIKID, SinavKitapcikID);
            parameters.Add(DAL.FIELD_SINAVSORUID, SinavSoruID);
            parameters.Add(DAL.FIELD_SIRA, Sira);
            return parameters;
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <returns></returns>
        public override Entity GetInstance()
        {
            return new SinavKitapcikSorulariBLL();
        }

        #region Custom

        /// <summary>
        /// Finds the by sinav ID.
        /// </summary>
        /// <param name="sinavID">The sinav ID.</param>
        /// <returns>DataSet</returns>
        public DataSet findbySinavID(string sinavID)
        {
            // These finders are instance methods but use only the static DAL, so even an empty
            // instance can call them; they return raw DataSets, not entities.
            return DAL.findbySinavID(sinavID);
        }

        /// <summary>
        /// Finds the specified sinav kitapcik ID.
        /// </summary>
        /// <param name="sinavKitapcikID">The sinav kitapcik ID.</param>
        public DataSet Find(string sinavKitapcikID)
        {
            return DAL.Find(sinavKitapcikID);
        }

        /// <summary>
        /// Finds the cevap anahtari.
        /// </summary>
        /// <param name="sinavKitapcikID">The sinav kitapcik ID.</param>
        public DataSet FindCevapAnahtari(string sinavKitapcikID)
        {
            return DAL.FindCevapAnahtari(sinavKitapcikID);        
        }

        /// <summary>
        /// Finds the by sinav ders ID.
        /// </summary>
        /// <param name="sinavDersID">The sinav ders ID.</param>
        /// <returns></returns>
        public DataSet FindBySinavDersID(string sinavDersID)
        {
            return DAL.FindBySinavDersID(sinavDersID);        
        }

        public DataSet FindBySinavDersIDSinavOgrenciID(string sinavDersID, string sinavOgrenciID)
        {
            return DAL.FindBySinavDersIDSinavOgrenciID(sinavDersID, sinavOgrenciID);
        }

        public static List<SinavKitapcikSorulariBLL> FindBySinavKitapcikIDUseList(string sinavKitapcikID)
        {
            List<SinavKitapcikSorulariBLL> sinavKitapcikSorulari = new List<SinavKitapcikSorulariBLL>();
            // All answer orderings for the booklet are loaded in one call before the reader opens;
            // they are then split per question in memory instead of being queried once per
            // question.
            List<SinavKitapcikSoruCevapSiralariBLL> sinavKitapcikSoruCevapSiralari = SinavKitapcikSoruCevapSiralariBLL.FindBySinavKitapcikIDUseList(sinavKitapcikID);
            IDataReader reader = DAL.FindBySinavKitapcikIDUseReader(sinavKitapcikID);
            while (reader.Read())
            {
                SinavKitapcikSorulariBLL item = new SinavKitapcikSorulariBLL();
                item.SinavKitapcikSoruID = reader[DAL.FIELD_SINAVKITAPCIKSORUID].ToString();
                item.SinavKitapcikID = reader[DAL.FIELD_SINAVKITAPCIKID].ToString();
                item.SinavSoruID = reader[DAL.FIELD_SINAVSORUID].ToString();
                // Sira takes the row number column from the reader rather than the stored Sira
                // field.
                item.Sira = Convert.ToInt32(reader[DAL.SP_FIELD_ROWNUMBER].ToString());

                item.SP_SinavDersSabitID = Convert.ToInt32(reader[DAL.SP_FIELD_SINAVDERSSABITID].ToString());
                item.SP_SinavSoruDurumID = Convert.ToInt32(reader[DAL.SP_FIELD_SINAVSORUDURUMID].ToString());
                item.SP_SoruCevaplariID = reader[DAL.SP_FIELD_SORUCEVAPLARIID].ToString();
                // This is an unboxing cast, so it succeeds only when the score column holds a
                // decimal; a DBNull or another numeric type throws InvalidCastException.
                item.SP_SoruPuani = (decimal)reader[SinavSorulariBLL.DAL.FIELD_SORUPUANI];

                // Each question gets a new filtered list. For example, if the booklet has 8
                // orderings, 4 with question id A and 4 with id B, question A receives those 4; a
                // question with no match receives an empty list.
                item.SinavKitapcikSoruCevapSiralari = GetSinavKitapcikSoruCevapSiralari(sinavKitapcikSoruCevapSiralari, item.SinavKitapcikSoruID);
                sinavKitapcikSorulari.Add(item);
            }
            // The reader is closed only after the loop has read every row.
            if (!reader.IsClosed)
            {
                reader.Close();
            }
            return sinavKitapcikSorulari;
        }

        private static List<SinavKitapcikSoruCevapSiralariBLL> GetSinavKitapcikSoruCevapSiralari(List<SinavKitapcikSoruCevapSiralariBLL> sinavKitapcikSoruCevapSiralari, string sinavKitapcikSoruID)
        {
            // FindAll walks the whole list once per question, so the total work is questions times
            // orderings. The string == test is exact and case-sensitive, and the matches keep
            // their original order.
            List<SinavKitapcikSoruCevapSiralariBLL> result = sinavKitapcikSoruCevapSiralari.FindAll(delegate(SinavKitapcikSoruCevapSiralariBLL soruCevabi)
            {
                return soruCevabi.SinavKitapcikSoruID == sinavKitapcikSoruID;
            });
            return result;
        }

        #endregion Custom

        /// <summary>
        /// Finds the By dugumID userID okulID seviye programModule.
        /// </summary>
        /// <param name="dugumID">The dugum ID.</param>
        /// <param name="userID">The user ID.</param>
        /// <param name="okulID">The okul ID.</param>
        /// <param name="seviye">The seviye.</param>
        /// <param name="programModule">The program module.</param>
        /// <returns></returns>
        public DataSet FindByDugumIDUserIDOkulIDSeviyeIDProgramModule(string dugumID, string userID, string okulID, Seviyeler seviye, FenrarioProgramlari programModule)
        {
            return DAL.FindByDugumIDUserIDOkulIDSeviyeIDProgramModule(dugumID, userID, okulID, seviye, programModule);
        }

        /// <summary>
        /// Gets the specified SinavKitapcikSoruID.
        /// </summary>
        /// <param name="SinavKitapcikSoruID">The SinavKitapcikSoruID.</param>
        public void Get(string SinavKitapcikSoruID)
        {
            // The parameter has the same name as the property and hides it, so the lookup uses the
            // argument; the result is written into this instance.
            ConvertToEntity(DAL.GetByID(SinavKitapcikSoruID));
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public string Save()
        {
            // The DAL's string result is passed back to the caller unchanged.
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Transfers the booklet questions of the specified sinav.
        /// </summary>
        /// <param name="sinavID"></param>
        /// <param name="soruNumaraAktarmaBicimi"></param>
        public void Aktar(string sinavID, SoruNumaralandirmaBicimleri soruNumaraAktarmaBicimi)
        {
            // The numbering style is passed to the DAL as given; this method does not change any
            // property of the instance.
            DAL.Aktar(sinavID, soruNumaraAktarmaBicimi);
        }

        /// <summary>
        /// Saves the booklet questions from XML.
        /// </summary>
        /// <param name="sinavKitapcikSorulariXML"></param>
        /// <param name="seceneklerKaristirilsinMi"></param>
        public void SaveXML(string sinavKitapcikSorulariXML, bool seceneklerKaristirilsinMi)
        {
            // The booklet XML and the option-shuffle flag go straight to the DAL; this instance's
            // own fields play no part.
            DAL.SaveXML(sinavKitapcikSorulariXML, seceneklerKaristirilsinMi);
        }

        /// <summary>
        /// Saves the question orders from XML.
        /// </summary>
        /// <param name="xml"></param>
        public void SaveSoruSiralariXML(string xml)
        {
            DAL.SaveSoruSiralariXML(xml);
        }

        /// <summary>
        /// Updates the answer key from a file.
        /// </summary>
        /// <param name="sinavId"></param>
        /// <param name="xmlDoc"></param>
        public void UpdateDosyadanCevapAnahtari(string sinavId, string xmlDoc)
        {
            // The answer key is updated for the given exam id from the passed XML text, without
            // using this instance's fields.
            DAL.UpdateDosyadanCevapAnahtari(sinavId, xmlDoc);             
        }

        /// <summary>
        /// Deletes the specified SinavKitapcikSoruID.
        /// </summary>
        /// <param name="SinavKitapcikSoruID">The SinavKitapcikSoruID.</param>
        public void Delete(string SinavKitapcikSoruID)
        {
            // The parameter again hides the property of the same name, so the row deleted is the
            // one for the argument, not for this instance's own SinavKitapcikSoruID.
            DAL.Delete(SinavKitapcikSoruID);
        }

        #endregion Methods
    }

}
