/*
 * Maps one address record between a DataRow, a name-to-value parameter map and the AdresDAL data
 * layer. ConvertToEntity fills the properties from a row whose column names come from AdresDAL's
 * field constants, with the district column named by IlceBLL.DAL instead. ConvertToParameterArray
 * turns the properties back into a map under the same keys, and both Save overloads hand that map
 * to AdresDAL. The static Find and Get and the instance Delete pass straight through to a fresh
 * AdresDAL.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    public class AdresBLL : Entity
    {
        #region  Private Members
        /// <summary>
        /// The string fields start empty rather than null, so a new instance yields empty strings
        /// in ConvertToParameterArray until they are set.
        /// </summary>
        private string adresID = string.Empty;
        private int ilceID;
        private string adres = string.Empty;
        private string postaKodu = string.Empty;
        private string semt = string.Empty;
        private string beldeAdi = string.Empty;
        private string koyAdi = string.Empty;
        private bool irtibat;
        #endregion //  Private Members

        #region Public Properties
        public string AdresID
        {
            
            get { return adresID; }
            set { adresID = value; }
        }

        public int IlceID
        {
            get { return ilceID; }
            set { ilceID = value; }
        }

        public string Adres
        {
            get { return adres; }
            set { adres = value; }
        }

        public string PostaKodu
        {
            get { return postaKodu; }
            set { postaKodu = value; }
        }

        public string Semt
        {
            get { return semt; }
            set { semt = value; }
        }

        public string BeldeAdi
        {
            get { return beldeAdi; }
            set { beldeAdi = value; }
        }

        public string KoyAdi
        {
            get { return koyAdi; }
            set { koyAdi = value; }
        }

        public bool Irtibat
        {
            get { return irtibat; }
            set { irtibat = value; }
        }
        #endregion //End of Public Properties

       /// <summary>
       /// In this class the shared instance is read only for its field-name constants. Every data
       /// call below builds its own AdresDAL.
       /// </summary>
       public static AdresDAL DAL = new AdresDAL();
       public AdresBLL()
        { }

        public AdresBLL(string adresID, int ilceID, string adres, string postaKodu, string semt, string beldeAdi, string koyAdi, bool irtibat)
        {
            this.AdresID = adresID;
            this.IlceID = ilceID;
            this.Adres = adres;
            this.PostaKodu = postaKodu;
            this.Semt = semt;
            this.BeldeAdi = beldeAdi;
            this.KoyAdi = koyAdi;
            this.Irtibat = irtibat;
        }

        public override Entity GetInstance()
        {
            return new AdresBLL();
        }

        /// <summary>
        /// A null row returns early and leaves every property as it was. Text columns go through
        /// ToString, so a DBNull becomes an empty string. The district and Irtibat columns go
        /// through Convert, which throws on DBNull.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            this.AdresID = dataRow[DAL.FIELD_ADRES_ID].ToString();
            // The district column is named by IlceBLL's data layer. This key and the matching key
            // in ConvertToParameterArray change if IlceBLL.DAL.FIELD_ILCE_ID changes.
            this.IlceID = Convert.ToInt32(dataRow[IlceBLL.DAL.FIELD_ILCE_ID]);
            this.Adres = dataRow[DAL.FIELD_ADRES].ToString();
            this.PostaKodu = dataRow[DAL.FIELD_POSTAKODU].ToString();
            this.Semt = dataRow[DAL.FIELD_SEMT].ToString();
            this.BeldeAdi = dataRow[DAL.FIELD_BELDEADI].ToString();
            this.KoyAdi = dataRow[DAL.FIELD_KOYADI].ToString();
            this.Irtibat = Convert.ToBoolean(dataRow[DAL.FIELD_IRTIBAT]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            // The keys must match the ones ConvertToEntity reads. Add throws if two field
            // constants hold the same text.
            IDictionary paramList = new Dictionary<string, object>();

            paramList.Add(DAL.FIELD_ADRES_ID, this.AdresID);
            paramList.Add(IlceBLL.DAL.FIELD_ILCE_ID, this.IlceID);
            paramList.Add(DAL.FIELD_ADRES, this.Adres);
            paramList.Add(DAL.FIELD_POSTAKODU, this.PostaKodu);
            paramList.Add(DAL.FIELD_SEMT, this.Semt);
            paramList.Add(DAL.FIELD_BELDEADI, this.BeldeAdi);
            paramList.Add(DAL.FIELD_KOYADI, this.KoyAdi);
            paramList.Add(DAL.FIELD_IRTIBAT, this.Irtibat);

            return paramList;
        }

        public static DataSet Find()
        {
            AdresDAL adresDal = new AdresDAL();
            return adresDal.Find();
        }

        public static DataRow Get(string adresID)
        {
            AdresDAL adresDal = new AdresDAL();
            return adresDal.Get(adresID);
        }

        #region Delete Methods
        /// <summary>
        /// Deletes by the adresID argument, not by this instance's AdresID. The transaction is
        /// passed through, so the delete commits or rolls back with the caller's other work.
        /// </summary>
        public void Delete(string adresID, System.Data.Common.DbTransaction transaction)
        {
            AdresDAL adresDal = new AdresDAL();
            adresDal.Delete(adresID, transaction);
        }
        #endregion //End of "Delete Methods"

        #region "Instance Save Methods"

        ///<summary>
        /// gets the current object and confirms the instructions inside instance object according to Datasource operation condition
        ///</summary>  
        public string Save()
        {
            AdresDAL adresDal = new AdresDAL();
            // Returns whatever string AdresDAL.Save gives back for this parameter map.
            return adresDal.Save(this.ConvertToParameterArray());   
        }

        ///<summary>
        /// gets the dbtransaction and passed object parameters and builds up the new dataSource object
        ///</summary>  
        public string Save(System.Data.Common.DbTransaction dbtransaction)
        {
            AdresDAL adresDal = new AdresDAL();
            return adresDal.Save(this.ConvertToParameterArray(),dbtransaction);
        } 
        #endregion //End of "Instance Save Methods"
    }
}
