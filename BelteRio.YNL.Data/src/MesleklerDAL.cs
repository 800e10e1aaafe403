/*
 * Reads occupation data for YNL_Meslekler through stored procedures via the MaintainableDAL
 * helpers, with no state kept between calls. Find and GetMaxMeslekID let execution exceptions
 * reach the caller. The XML search and the list search catch any exception and return null
 * instead. The FIELD_MESLEKID value is also read by FakultelerDAL as a parameter name, so it links
 * the two classes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Collections;
using BelteRio.GNL.Data;

namespace BelteRio.YNL.Data
{
    public class MesleklerDAL : MaintainableDAL
    {

        #region Table Name
        private const string TABLE_NAME = "YNL_Meslekler";
        #endregion
        #region Procedures
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_FIND = "PRC_YNL_Meslekler_Find";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_SAVE = "";
        private const string PROCEDURE_GETMAXMESLEKID = "PRC_YNL_Meslekler_GetMaxMeslekID";
        private const string PROCEDURE_FINDBYMESLEKADIXML = "PRC_YNL_Meslekler_FindByMeslekAdi_Xml";
        private const string PROCEDURE_FINDBYOKULTURIDHEDEFOKULIDLIST = "PRC_YNL_Meslekler_FindByOkulTurIDHedefOkulIDList";
        #endregion

        #region Column Names
        /// <summary>
        /// FakultelerDAL uses this string as the MeslekID parameter name, so changing it changes
        /// that call as well.
        /// </summary>
        public readonly string FIELD_MESLEKID = "MeslekID";
        public readonly string FIELD_MESLEKADI = "MeslekAdi";
        #endregion


        #region Abstract Methods
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        #endregion

        #region IDAL Members

        public override string GetDeleteProcedureName
        {
            get { return ""; }
        }
        public override string GetGetProcedureName
        {
            get { return ""; }
        }
        public override string GetIDFieldName
        {
            get { return FIELD_MESLEKID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        public DataSet Find()
        {
            // Returns the whole DataSet from ExecuteDataSet, whereas FakultelerDAL.Find returns a
            // single DataTable from a reader. Exceptions are not caught here.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }

        public DataRow GetMaxMeslekID()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GETMAXMESLEKID);
            DataSet ds = ExecuteDataSet(dbCommand);
            // Returns null when no table or no row comes back. Otherwise it returns only the first
            // row of the first table: a one-row result gives that row, and a three-row result
            // still gives only row 0.
            if ((ds.Tables.Count != 0) && (ds.Tables[0].Rows.Count != 0))
            {
                return ds.Tables[0].Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Meslek Adına Göre Bulur FindByMeslekAdi_Xml
        /// </summary>
        public DataSet FindByMeslekAdiXml(string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYMESLEKADIXML);
            // The XML is sent unchanged as the XMLData parameter. Any failure in the try below
            // becomes a null return.
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

            try
            {
                return ExecuteDataSet(dbCommand);
            }
            catch
            {
                return null;
            }
        }

        public DataTable FindByOkulTurIDHedefOkulIdList(string listOkulTurId, string listOkulId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOKULTURIDHEDEFOKULIDLIST);
            // ListOkulTurID and ListOkulID are sent as two VarChar strings and are not checked
            // here. Any execution exception is caught and turned into null.
            AddInParameter(dbCommand, "ListOkulTurID", SqlDbType.VarChar, listOkulTurId);
            AddInParameter(dbCommand, "ListOkulID", SqlDbType.VarChar, listOkulId);
            try
            {
                return GetDataTableUseReader(dbCommand);
            }
            catch
            {
                return null;
            }
        }
    }
}
