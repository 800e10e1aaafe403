/*
 * Maps occupation records between data rows and the MeslekID and MeslekAdi properties, and passes
 * lookups to MesleklerDAL. The static members use one shared DAL. The instance Find instead
 * creates its own MesleklerDAL on each call.
 */
using BelteRio.GNL.Business;
using BelteRio.OD.Enumeration;
using BelteRio.YNL.Data;
using System.Collections;
using System.Data;
using System;

namespace BelteRio.YNL.Business.Entities
{
    #region MesleklerBLL

    public class MesleklerBLL : Entity
    {
        #region DAL

        /// <summary>
        /// Shared by all instances and static methods; YNL_XMLConverter also reads FIELD_MESLEKADI
        /// from it.
        /// </summary>
        public static MesleklerDAL DAL = new MesleklerDAL();

        #endregion

        #region Properties

        private int _MeslekID;
        public int MeslekID
        {
            get { return _MeslekID; }
            set { _MeslekID = value; }
        }

        private string _MeslekAdi = "";
        public string MeslekAdi
        {
            get { return _MeslekAdi; }
            set { _MeslekAdi = value; }
        }
        #endregion

        #region Methods

        #region Find()
        /// <summary>
        /// Unlike the static members, this must be called on an instance and builds a new
        /// MesleklerDAL per call.
        /// </summary>
        public DataSet Find()
        {
            MesleklerDAL _MesleklerDAL = new MesleklerDAL();
            return _MesleklerDAL.Find();
        }
        #endregion
                           
        public static int GetMaxMeslekID()
        {
            // Takes the FIELD_MESLEKID entry of the DAL result through Convert.ToInt32, so a null
            // entry yields 0.
            return Convert.ToInt32(DAL.GetMaxMeslekID()[DAL.FIELD_MESLEKID]);
        }

        #region FindByMeslekAdiXml

        public static DataSet FindByMeslekAdiXml(string xmlDoc)
        {
            return DAL.FindByMeslekAdiXml(xmlDoc);
        } 

        #endregion
                
        #region FindByOkulTurIDHedefOkulIdList

        /// <summary>
        /// Both arguments are ID lists held in single strings; they reach the DAL unchanged.
        /// </summary>
        public static DataTable FindByOkulTurIDHedefOkulIdList(string listOkulTurId, string listOkulId)
        {
            return DAL.FindByOkulTurIDHedefOkulIdList(listOkulTurId, listOkulId);       
        } 

        #endregion                

        #region ConvertToEntity
        /// <summary>
        /// A null row does nothing. MeslekID is unboxed by a direct int cast, so that column must
        /// hold a non-null Int32. A DBNull name turns into an empty string through ToString.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }
            MeslekID = (int)dataRow[DAL.FIELD_MESLEKID];
            MeslekAdi = dataRow[DAL.FIELD_MESLEKADI].ToString();
        }
        #endregion

        #region ConvertToParameterArray
        /// <summary>
        /// Uses as keys the same field names that ConvertToEntity reads from the row.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters =
                new System.Collections.Generic.Dictionary<string, object>();
            parameters.Add(DAL.FIELD_MESLEKID, MeslekID);
            parameters.Add(DAL.FIELD_MESLEKADI, MeslekAdi);
            return parameters;
        }
        #endregion

        #region GetInstance
        public override Entity GetInstance()
        {
            return new MesleklerBLL();
        }
        #endregion

        #endregion
    }
    #endregion
}
