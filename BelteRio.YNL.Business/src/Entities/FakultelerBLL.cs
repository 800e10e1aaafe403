/*
 * Wraps faculty records for the business layer. ConvertToEntity copies a row read through the
 * shared static FakultelerDAL into FakulteID and FakulteAdi. ConvertToParameterArray turns those
 * two properties back into a dictionary keyed by the same DAL field names. The static lookups pass
 * their arguments straight to that DAL and return its tables and data sets unchanged.
 */
using BelteRio.GNL.Business;
using BelteRio.YNL.Data;
using System;
using System.Collections;
using System.Data;

namespace BelteRio.YNL.Business.Entities
{
    #region FakultelerBLL

    public class FakultelerBLL : Entity
    {
        #region DAL

        /// <summary>
        /// One DAL instance shared by every FakultelerBLL; YNL_XMLConverter also reads its FIELD_
        /// names when it builds XML.
        /// </summary>
        public static FakultelerDAL DAL = new FakultelerDAL();
        
        #endregion

        #region Properties

        private int _FakulteID;
        public int FakulteID
        {
            get { return _FakulteID; }
            set { _FakulteID = value; }
        }

        /// <summary>
        /// Starts as an empty string, so a new instance has a non-null name that
        /// MakeXmlForFindByFakulteAdiXml can call ToString on.
        /// </summary>
        private string _FakulteAdi = "";
        public string FakulteAdi
        {
            get { return _FakulteAdi; }
            set { _FakulteAdi = value; }
        }
        #endregion

        #region Methods

        #region Find()
        public static DataTable Find()
        {
            return DAL.Find();
        }
        #endregion

        public DataSet Find_ByHedefOkulIDMeslekID(int hedefOkulID, int meslekID)
        {
            return DAL.Find_ByHedefOkulIDMeslekID(hedefOkulID, meslekID);
        }
                          
        /// <summary>
        /// Reads the FIELD_FAKULTEID entry of whatever the DAL returns and passes it through
        /// Convert.ToInt32, which gives 0 for a null entry.
        /// </summary>
        public static int GetMaxFakulteID()
        {
            return Convert.ToInt32(DAL.GetMaxFakulteID()[DAL.FIELD_FAKULTEID]);
        }        

        #region FindByFakulteAdiXml

        public static DataSet FindByFakulteAdiXml(string xmlDoc)
        {
            return DAL.FindByFakulteAdiXml(xmlDoc);
        }
        #endregion
                
        #region ConvertToEntity
        /// <summary>
        /// A null row leaves the instance unchanged. The ID column is unboxed with a direct int
        /// cast, so it must hold an Int32 and not DBNull. The name goes through ToString, so a
        /// DBNull name becomes an empty string.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }
            FakulteID = (int)dataRow[DAL.FIELD_FAKULTEID];
            FakulteAdi = dataRow[DAL.FIELD_FAKULTEADI].ToString();
        }
        #endregion

        #region ConvertToParameterArray
        /// <summary>
        /// The keys are the same field names ConvertToEntity reads, so an entity round-trips
        /// through a row and a parameter dictionary.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = 
                new System.Collections.Generic.Dictionary<string, object>();
            parameters.Add(DAL.FIELD_FAKULTEID, FakulteID);
            parameters.Add(DAL.FIELD_FAKULTEADI, FakulteAdi);
            return parameters;
        }
        #endregion

        #region GetInstance
        /// <summary>
        /// Returns a fresh FakultelerBLL with ID 0 and an empty name.
        /// </summary>
        public override Entity GetInstance()
        {
            return new FakultelerBLL();
        }
        #endregion

        #endregion
    }
    #endregion
}
