/*
 * Represents one course-pool row and sends its queries and writes to a single shared
 * DersHavuzlariDAL. Rows read through Get become properties via ConvertToEntity. Properties go
 * back out as a name-to-value map via ConvertToParameterArray for Save. The static Find methods
 * return the DAL's DataSet unchanged and take the education year and level as the EgitimYillari
 * and Seviyeler enums. OncekiYildanAktar opens, commits and rolls back its own transaction.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml;
using System.Collections.Generic;

using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
    public class DersHavuzlariBLL : Entity
    {
        #region "Private Members"
        /// <summary>
        /// Until they are set or loaded, the strings hold empty text, the hour count is 0 and the
        /// visibility flag is false.
        /// </summary>
        private string _dersHavuzuID = string.Empty;
        private string _okulSeviyeID = string.Empty;
        private string _okulDersID = string.Empty;
        private decimal _haftalikDersSaati;
        private string _dersAdi = string.Empty;
	    private bool _isWebServiceVisible;
        #endregion
        #region "Public Properties"
        
		public string DersHavuzuID
		{
		    get{return _dersHavuzuID;}
		    set{_dersHavuzuID = value;}
		}

        public string OkulSeviyeID
        {
            get{return _okulSeviyeID;}
            set{_okulSeviyeID = value;}
        }

        public string OkulDersID
        {
            get{return _okulDersID;}
            set{_okulDersID = value;}
        }

        public decimal HaftalikDersSaati
        {
            get{return _haftalikDersSaati;}
            set{_haftalikDersSaati = value;}
        }

        public string DersAdi
        {
            get { return _dersAdi; }
            set { _dersAdi = value; }
        }

	    public bool IsWebServiceVisible
        {
            get { return _isWebServiceVisible; }
            set { _isWebServiceVisible = value; }
	    }
        #endregion

        /// <summary>
        /// Every method in this class, static or instance, goes through this one shared instance
        /// and also reads its field-name constants.
        /// </summary>
        public static DersHavuzlariDAL DAL = new DersHavuzlariDAL();

        #region "Constructors"
        public DersHavuzlariBLL()
        {}

        /// <summary>
        /// The arguments come in a different order from the properties: okulDersID comes before
        /// okulSeviyeID. Callers that pass them by position must keep that order.
        /// </summary>
        public DersHavuzlariBLL(string dersHavuzuID, string okulDersID, string okulSeviyeID, decimal haftalikDersSaati, string dersAdi, bool isWebServiceVisible)
        {
            this.DersHavuzuID = dersHavuzuID;
            this.OkulDersID = okulDersID;
            this.OkulSeviyeID = okulSeviyeID;
            this.HaftalikDersSaati = haftalikDersSaati;
            this.DersAdi = dersAdi;
            this.IsWebServiceVisible = isWebServiceVisible;
        }
        #endregion

        #region "ConvertToEntity - ConvertToParameterArray"
        /// <summary>
        /// A null row returns early. The ID and name columns go through ToString, so a DBNull
        /// becomes empty text. The hour and visibility columns are unboxed with casts, which throw
        /// unless the column holds exactly a decimal and a bool. A DBNull or an int value in either
        /// column fails.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            this.DersHavuzuID = dataRow[DAL.FIELD_DERSHAVUZUID].ToString();
            this.OkulDersID = dataRow[DAL.FIELD_OKULDERSID].ToString();
            this.OkulSeviyeID = dataRow[DAL.FIELD_OKULSEVIYEID].ToString();
            this.HaftalikDersSaati = (decimal)dataRow[DAL.FIELD_HAFTALIKDERSSAATI];
            this.DersAdi = dataRow[DAL.FIELD_DERSADI].ToString();
            this.IsWebServiceVisible = (bool)dataRow[DAL.FIELD_ISWEBSERVICEVISIBLE];
        }

        public override IDictionary ConvertToParameterArray()
        {
            // The keys mirror the ones ConvertToEntity reads. Add throws if two field constants
            // hold the same text.
            IDictionary paramList = new Dictionary<string, object>();

            paramList.Add(DAL.FIELD_DERSHAVUZUID, this.DersHavuzuID);
            paramList.Add(DAL.FIELD_OKULDERSID, this.OkulDersID);
            paramList.Add(DAL.FIELD_OKULSEVIYEID, this.OkulSeviyeID);
            paramList.Add(DAL.FIELD_HAFTALIKDERSSAATI, this.HaftalikDersSaati);
            paramList.Add(DAL.FIELD_DERSADI, this.DersAdi);
            paramList.Add(DAL.FIELD_ISWEBSERVICEVISIBLE, this.IsWebServiceVisible);
            return paramList;
        }
        public override Entity GetInstance()
        {
            return new DersHavuzlariBLL();
        }
        #endregion

        #region "Find-Get methods"
        /// <summary>
        /// Takes the old and the new education year along with the school and level, and leaves the
        /// query itself to the DAL.
        /// </summary>
        public static DataSet FindForOgretimProgramiAktarim(string okulID, EgitimYillari oldEgitimYiliID, Seviyeler seviyeID, EgitimYillari newEgitimYiliID)
        {
            return DAL.FindForOgretimProgramiAktarim(okulID, oldEgitimYiliID, seviyeID, newEgitimYiliID);
        }

        public static DataSet Find(string okulID, EgitimYillari egitimYiliID, Seviyeler seviyeID)
        {
            return DAL.Find(okulID, egitimYiliID, seviyeID);
        }

        public static DataSet FindNewOgretimProgramlari(int egitimYiliId, int kurumGrupId, string xmlDoc)
        {
            return DAL.FindNewOgretimProgramlari(egitimYiliId, kurumGrupId, xmlDoc);
        }

        public static DataSet FindUsingOgretmenDersYetkileri(string kisiId, string okulId, EgitimYillari egitimYiliId, Seviyeler seviyeId)
        {
            return DAL.FindUsingOgretmenDersYetkileri(kisiId, okulId, egitimYiliId, seviyeId);
        }
        public static DataSet FindForKazanimIliskilendirme(string okulID, EgitimYillari egitimYiliID, Seviyeler seviyeID)
        {
            return DAL.FindForKazanimIliskilendirme(okulID, egitimYiliID, seviyeID);
        }

        public static DataSet FindForKomisyonDersleri(string okulID, EgitimYillari egitimYiliID, Seviyeler seviyeID, string okulSoruBankaID)
        {
            return DAL.FindForKomisyonDersleri(okulID, egitimYiliID, seviyeID, okulSoruBankaID);
        }

        public static DataSet Find_ByOkulDersIDSeviye(string okulDersID, Seviyeler seviye)
        {
            return DAL.Find_ByOkulDersIDSeviyeID(okulDersID, seviye);
        }
        #endregion
        #region "Static Save Methods"
       /// <summary>
       /// Any exception from DAL.Delete reaches the caller; nothing is handled here.
       /// </summary>
       public static void Delete(string id)
        {
            try
            {
                DAL.Delete(id);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        #region "Instance Save Methods"

        ///<summary>
        /// gets the current object and confirms the instructions inside instance object according to Datasource operation condition
        ///</summary>  
        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }

        ///<summary>
        /// gets the dbtransaction and passed object parameters and builds up the new dataSource object
        ///</summary>  
        public string Save(System.Data.Common.DbTransaction transaction)
        {
            return DAL.Save(this.ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Opens a transaction from the DAL, runs the copy inside it and commits. On any exception
        /// it rolls back and rethrows. The using block disposes the transaction on both paths. The
        /// instance's own properties are not used.
        /// </summary>
        public void OncekiYildanAktar(string okulID, EgitimYillari egitimYili, Seviyeler baslangicSeviyesi)
        {
            using (System.Data.Common.DbTransaction dbTransaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.OncekiYildanAktar(okulID, egitimYili, baslangicSeviyesi, dbTransaction);
                    dbTransaction.Commit();
                }
                catch (Exception ex)
                {
                    dbTransaction.Rollback();
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Passes the XML text and the flag through and returns the XmlDocument the DAL builds.
        /// </summary>
        public static XmlDocument DersHavuzuAktarWithOgretimProgrami(string okulId, string xmlDoc, EgitimYillari egitimYili, bool sadeceDersHavuzlariniAktar)
        {
            return DAL.DersHavuzuAktarWithOgretimProgrami(okulId, xmlDoc, egitimYili, sadeceDersHavuzlariniAktar);
        }

        #endregion
        #region "Get Methods"
        /// <summary>
        /// Loads into this instance. If DAL.GetByID returns null, ConvertToEntity returns early and
        /// the previous property values stay.
        /// </summary>
        public void Get(string dersHavuzuID)
        {
            this.ConvertToEntity(DAL.GetByID(dersHavuzuID));
        }

        #endregion //End of "Get Methods"
    }
}
