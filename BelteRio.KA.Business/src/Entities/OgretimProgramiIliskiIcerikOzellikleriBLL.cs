/*
 * Holds the three identifier values of one ogretimprogramiiliskiicerikozellikleri record and moves
 * them between a DataRow, a column-keyed dictionary and the database through the shared static
 * DAL. Get reads a row with GetByID and loads it into this instance through ConvertToEntity. The
 * instance Save passes the ConvertToParameterArray dictionary to DAL and returns its string
 * result. The static Save turns a whole list into one XML string with KA_XMLConverter and writes
 * it inside the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.KA.Data;
using System.Data.Common;
using System.Collections;

namespace BelteRio.KA.Business.Entities
{
    /// <summary>
    /// BinaryFormatter-based serialization, as in ObjectByteArrayConverter.ObjectToByteArray, needs
    /// this attribute on the class.
    /// </summary>
    [Serializable()]   
    public class OgretimProgramiIliskiIcerikOzellikleriBLL : Entity
    {
        #region -Fields-

        /// <summary>
        /// One static instance is shared by every entity; it supplies the column-name constants
        /// used as dictionary keys and row indexes, and it runs every database call below.
        /// </summary>
        public static OgretimProgramiIliskiIcerikOzellikleriDAL DAL = new OgretimProgramiIliskiIcerikOzellikleriDAL();
        
        /// <summary>
        /// ConvertToEntity fills all three fields with ToString(), so a DBNull column becomes an
        /// empty string rather than null.
        /// </summary>
        private string iliskiIcerikOzellikId;
        private string iliskiOzellikId;
        private string iliskiIcerikId;

        #endregion

        #region -Properties-
        
        public string IliskiIcerikOzellikId
        {
            get
            {
                return iliskiIcerikOzellikId;
            }
            set
            {
                iliskiIcerikOzellikId = value;
            }
        }

        public string IliskiOzellikId
        {
            get
            {
                return iliskiOzellikId;
            }
            set
            {
                iliskiOzellikId = value;
            }
        }

        public string IliskiIcerikId
        {
            get
            {
                return iliskiIcerikId;
            }
            set
            {
                iliskiIcerikId = value;
            }
        }

        #endregion

        #region -Construction-

        public OgretimProgramiIliskiIcerikOzellikleriBLL()
        { 
        }

        /// <summary>
        /// Values are stored as given, with no checks, so null identifiers are accepted here.
        /// </summary>
        public OgretimProgramiIliskiIcerikOzellikleriBLL(string iliskiIcerikOzellikId, string iliskiOzellikId, string iliskiIcerikId)
        {
            this.iliskiIcerikOzellikId = iliskiIcerikOzellikId;
            this.iliskiOzellikId       = iliskiOzellikId;
            this.iliskiIcerikId        = iliskiIcerikId;
        }

        #endregion

        #region -IBusinessEntity Members-

        /// <summary>
        /// DataRow nesnesi içerisindeki kolonların mapping kuralına göre
        /// sınıfın özelliklerine aktarılması
        /// </summary>
        /// <param name="dataRow">Kolonların aktarılacağı data row objesi</param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns without touching the fields, so the entity keeps whatever values
            // it held before.
            if (dataRow == null) return;

            iliskiIcerikOzellikId = dataRow[DAL.FIELD_ILISKIICERIKOZELLIKID].ToString();
            iliskiOzellikId       = dataRow[DAL.FIELD_ILISKIOZELLIKID].ToString();
            iliskiIcerikId        = dataRow[DAL.FIELD_ILISKIICERIKID].ToString();
        }

        /// <summary>
        /// Sınıfın özelliklerinin mapping kuralına göre key-value çiftleri 
        /// olarak IDictionary'a dönüştürülmesi
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            // The keys are the same DAL column names that ConvertToEntity reads, so a row loaded
            // and then saved maps each value back to its own column.
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_ILISKIICERIKOZELLIKID, iliskiIcerikOzellikId);
            parameters.Add(DAL.FIELD_ILISKIOZELLIKID, iliskiOzellikId);
            parameters.Add(DAL.FIELD_ILISKIICERIKID, iliskiIcerikId);

            return parameters;
        }

        #endregion

        #region -Virtual Members-

        public override Entity GetInstance()
        {
            return new OgretimProgramiIliskiIcerikOzellikleriBLL();
        }

        #endregion

        #region -Operations-

        public DataSet Find()
        {
            return DAL.Find();
        }

        public void Get(string id)
        {
            // A null result passes through the cast and hits the null check in ConvertToEntity; a
            // non-null result that is not a DataRow throws InvalidCastException.
            ConvertToEntity((DataRow)DAL.GetByID(id)) ;
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Nothing is committed or rolled back here, so the caller that owns the transaction must
        /// finish it.
        /// </summary>
        public static void Save(List<OgretimProgramiIliskiIcerikOzellikleriBLL> ogretimProgramiIliskiIcerikOzellikleriBlls, DbTransaction transaction)
        {
            string xml = KA_XMLConverter.MakeXmlForOgretimProgramiIliskiIcerikOzellikleri(ogretimProgramiIliskiIcerikOzellikleriBlls);
            DAL.Save(xml, transaction);
        }

        /// <summary>
        /// Unlike the list Save, this call takes no transaction.
        /// </summary>
        public void Delete(string id)
        {
            DAL.Delete(id);
        }

        #endregion
    }
}
