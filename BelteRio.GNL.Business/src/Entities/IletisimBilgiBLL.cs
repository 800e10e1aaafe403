/*
 * Holds a contact record (ID, address ID, e-mail, web address) as strings and maps it to and from
 * rows and parameter maps keyed by IletisimBilgiDAL's field constants. Find and Get return the
 * shared DAL's results unchanged. Both Save overloads send the parameter map to that DAL, one of
 * them inside a caller's transaction. The address link is kept only as an ID string; no address
 * data is loaded here.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    public class IletisimBilgiBLL : Entity
    {
        /// <summary>
        /// All four fields start as empty strings, so unset values are written as "" rather than
        /// null.
        /// </summary>
        private string iletisimBilgiID = string.Empty;
        private string adresID = string.Empty;
        private string ePosta = string.Empty;
        private string webAdresi = string.Empty;

        public string IletisimBilgiID
        {
            get { return iletisimBilgiID; }
            set { iletisimBilgiID = value; }
        }

        public string AdresID
        {
            get { return adresID; }
            set { adresID = value; }
        }

        public string EPosta
        {
            get { return ePosta; }
            set { ePosta = value; }
        }

        public string WebAdresi
        {
            get { return webAdresi; }
            set { webAdresi = value; }
        }

        public static IletisimBilgiDAL DAL = new IletisimBilgiDAL();

        // Constructors
        public IletisimBilgiBLL()
        { }

        public IletisimBilgiBLL(string iletisimBilgiID, string adresID, string ePosta, string webAdresi)
        {
            this.IletisimBilgiID = iletisimBilgiID;
            this.AdresID = adresID;
            this.EPosta = ePosta;
            this.WebAdresi = webAdresi;
        }


        public override Entity GetInstance()
        {
            return new IletisimBilgiBLL();
        }

        /// <summary>
        /// A null row returns early. Every column goes through ToString, so a DBNull becomes an
        /// empty string rather than an exception.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            this.IletisimBilgiID = dataRow[DAL.FIELD_ILETISIMBILGI_ID].ToString();
            this.AdresID = dataRow[DAL.FIELD_ADRES_ID].ToString();
            this.EPosta = dataRow[DAL.FIELD_EPOSTA].ToString();
            this.WebAdresi = dataRow[DAL.FIELD_WEBADRESI].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary paramList = new Dictionary<string, object>();

            paramList.Add(DAL.FIELD_ILETISIMBILGI_ID, this.IletisimBilgiID); 
            paramList.Add(DAL.FIELD_ADRES_ID, this.AdresID);
            paramList.Add(DAL.FIELD_EPOSTA, this.EPosta);
            paramList.Add(DAL.FIELD_WEBADRESI, this.WebAdresi);
                
            return paramList;
        }

        public static DataSet Find()
        {
            return DAL.Find();
        }

        public static DataRow Get(string iletisimBilgiID)
        {
            return DAL.Get(iletisimBilgiID);
        }

        // Instance Save Methods
        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }

        /// <summary>
        /// The string the DAL returns is passed back unchanged. Committing or rolling back the
        /// transaction is left to the caller.
        /// </summary>
        public string Save(System.Data.Common.DbTransaction dbTransaction)
        {
            string generatedKey = DAL.Save(this.ConvertToParameterArray(), dbTransaction);

            return generatedKey;
        }

    }
}
