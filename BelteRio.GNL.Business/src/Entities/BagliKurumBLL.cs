/*
 * Maps one row of the linked-institution table to an object and back, and passes queries, saves
 * and deletes to BagliKurumDAL. ConvertToEntity fills the three ID properties from a DataRow, and
 * ConvertToParameterArray writes them back under the same DAL field-name constants, so a loaded
 * object saves with matching names. Most data methods build a fresh BagliKurumDAL per call, while
 * FindAltKurumlarByKurumId goes through the static shared DAL.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// BagliKurum Tablosunu Temsil Eden Business Class
    /// </summary>
    public class BagliKurumBLL : Entity
    {
        #region Public Properties

        public string BagliKurumID
        {
            get { return bagliKurumID; }
            set { bagliKurumID = value; }
        }

        public string UstKurumID
        {
            get { return ustKurumID; }
            set { ustKurumID = value; }
        }

        public string KurumID
        {
            get { return kurumID; }
            set { kurumID = value; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Empty strings rather than null, so an object that was never loaded still yields non-null
        /// values in ConvertToParameterArray.
        /// </summary>
        private string bagliKurumID = string.Empty;
        private string ustKurumID = string.Empty;
        private string kurumID = string.Empty;

        #endregion
        
        #region Constructors

        public BagliKurumBLL()
        {
        }

        public BagliKurumBLL(string bagliKurumID, string ustKurumID, string kurumID)
        {

            this.BagliKurumID = bagliKurumID;
            this.UstKurumID = ustKurumID;
            this.KurumID = kurumID;
        }

        #endregion

        #region Overrides
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every property as it was instead of throwing, which also covers a
            // null result passed in by Get(string).
            if (dataRow == null) return;

            // ToString on a DBNull column gives an empty string, which matches the field defaults.
            this.BagliKurumID = dataRow[BagliKurumBLL.DAL.FIELD_BAGLIKURUMID].ToString();
            this.UstKurumID = dataRow[BagliKurumBLL.DAL.FIELD_USTKURUMID].ToString();
            this.KurumID = dataRow[BagliKurumBLL.DAL.FIELD_KURUMID].ToString();
        }

        /// <summary>
        /// Keys are the same constants ConvertToEntity reads, so the parameter names line up with
        /// the row's column names.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            //Parametre Turu
            IDictionary tempParameter = new Dictionary<string, object>();

            //Parametreleri Yukleme
            tempParameter.Add(BagliKurumBLL.DAL.FIELD_BAGLIKURUMID, this.BagliKurumID);
            tempParameter.Add(BagliKurumBLL.DAL.FIELD_USTKURUMID, this.UstKurumID);
            tempParameter.Add(BagliKurumBLL.DAL.FIELD_KURUMID, this.KurumID);
            
            return tempParameter;
        }

        public override Entity GetInstance()
		{
            return new BagliKurumBLL();
        }
        #endregion

        #region DAL Functions

        public DataSet findByAltKurumID(string altKurumID)
        {
            return (new BagliKurumDAL()).findByAltKurumID(altKurumID);
        }

        public DataSet find(string ustKurumID)
        {
            return (new BagliKurumDAL()).find(ustKurumID);
        }

        public DataSet FindAltKurumlarByKurumId(string kurumId)
        {
            return DAL.FindAltKurumlarByKurumId(kurumId);
        }

        public DataSet findBagliOlmayanKurumlar_ByIlceID(string kurumID,int ilceID)
        {
            return (new BagliKurumDAL()).findBagliOlmayanKurumlar_ByIlceID(kurumID,ilceID);
        }
        
        public string Save(System.Data.Common.DbTransaction dbTransaction)
        {
            // Hands the caller's transaction to the DAL along with the parameters, and returns the
            // DAL's string result unchanged.
            return (new BagliKurumDAL()).Save(this.ConvertToParameterArray(), dbTransaction);
        }

        public string Save()
        {
            return (new BagliKurumDAL()).Save(this.ConvertToParameterArray());
        }

        public void Delete(string bagliKurumID)
        {
            (new BagliKurumDAL()).Delete(bagliKurumID);
        }

        public void Get(string kurumID, string ustKurumID)
        {
            DataSet tempDataSet = (new BagliKurumDAL()).Get(kurumID, ustKurumID);

            // Tables[0] must exist; with no matching rows the object keeps its current values, and
            // with several rows only the first is loaded.
            if (tempDataSet.Tables[0].Rows.Count > 0)
            {
                this.ConvertToEntity(tempDataSet.Tables[0].Rows[0]);
            }
        }

        public void Get(string BagliKurumID)
        {
            this.ConvertToEntity(new BagliKurumDAL().GetByID(BagliKurumID));
        }

        public void DeleteAltKurumBosSinif(string kurumID, EgitimYillari egitimYiliID)
        {
            new BagliKurumDAL().DeleteAltKurumBosSinif(kurumID, egitimYiliID);
        }

        #endregion

        #region Static Members

        /// <summary>
        /// Created once when the class is first used and shared by every BagliKurumBLL; among the
        /// data methods only FindAltKurumlarByKurumId uses it.
        /// </summary>
        public static BagliKurumDAL DAL = new BagliKurumDAL();

        #endregion
    }
}
