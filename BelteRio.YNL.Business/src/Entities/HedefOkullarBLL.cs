/*
 * Holds target school data (HedefOkulID, HedefOkulAdi, IlID) and forwards lookups to a shared
 * static HedefOkullarDAL. The list lookups take their ID lists as single strings, passed to the
 * DAL unchanged. FindByOkulAdiXml takes an XML string of the kind
 * YNL_XMLConverter.MakeXmlForFindByOkulAdiXml builds from a list of these objects.
 */
using System;
using System.Collections;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.YNL.Data;

namespace BelteRio.YNL.Business.Entities
{
    public class HedefOkullarBLL : Entity
    {
        #region DAL

        public static HedefOkullarDAL DAL = new HedefOkullarDAL(); 

        #endregion

        #region Properties

        public int HedefOkulID { get; set; }

        /// <summary>
        /// Has no initializer, so it starts as null. MakeXmlForFindByOkulAdiXml calls ToString on
        /// it, so it must be set first.
        /// </summary>
        public string HedefOkulAdi { get; set; }

        public int IlID { get; set; }

        #endregion

        #region ConvertToEntity
        public override void ConvertToEntity(DataRow dataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region ConvertToParameterArray
        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region GetInstance
        public override Entity GetInstance()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region FindByOkulAdiXml

        public static DataSet FindByOkulAdiXml(string xmlDoc)
        {
            return DAL.FindByOkulAdiXml(xmlDoc);
        } 

        #endregion

        #region FindByOkulTurIDIlIDList
        public static DataTable FindByHedefOkulTurIdList(string listOkulTurId)
        {
            return DAL.FindByHedefOkulTurIdList(listOkulTurId);
        }

        /// <summary>
        /// Both lists go to the DAL as given, one string each, with no splitting or checking here.
        /// </summary>
        public static DataTable FindByHedefOkulTurIdIlIdList(string listOkulTurId, string listIlId)
        {
            return DAL.FindByHedefOkulTurIdIlIdList(listOkulTurId, listIlId);
        }

        public static DataTable HedefOkulIlleriFindByHedefOkulTurIdList(string listOkulTurId)
        {
            return DAL.HedefOkulIlleriFindByHedefOkulTurIdList(listOkulTurId);
        }  
		#endregion
    }
}
