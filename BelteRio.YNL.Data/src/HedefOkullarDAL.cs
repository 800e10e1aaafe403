/*
 * Reads target-school data for YNL_HedefOkullar through stored procedures, using the
 * MaintainableDAL helpers to build and run each command. One method sends an XML document as
 * XMLData and returns a DataSet. The other three send id lists as VarChar strings and return
 * DataTables read through GetDataTableUseReader. Every query method catches any exception and
 * returns null, so a null result marks a failed query. Its public column-name fields are also read
 * by FakultelerDAL to name stored-procedure parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Collections;
using BelteRio.GNL.Data;

namespace BelteRio.YNL.Data
{
    public class HedefOkullarDAL : MaintainableDAL
    {

        #region Table Name
        private const string TABLE_NAME = "YNL_HedefOkullar";
        #endregion
        #region Procedures
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_SAVE = "";
        private const string PROCEDURE_FINDBYOKULADIXML = "PRC_YNL_HedefOkullar_FindByOkulAdi_Xml";
        private const string PROCEDURE_FINDBYHEDEFOKULTURIDLIST = "PRC_YNL_HedefOkullar_FindByHedefOkulTurIDList";
        private const string PROCEDURE_FINDBYHEDEFOKULTURIDILIDLIST = "PRC_YNL_HedefOkullar_FindByHedefOkulTurIDIlIDList";
        private const string PROCEDURE_HEDEFOKULILLERIFINDBYHEDEFOKULTURIDLIST = "PRC_YNL_HedefOkulIlleri_FindByHedefOkulTurIDList";
        #endregion

        #region Column Names
        /// <summary>
        /// FakultelerDAL reads this value as a parameter name. Changing it also changes the
        /// HedefOkulID parameter sent to PRC_YNL_Fakulteler_Find_ByHedefOkulIDMeslekID.
        /// </summary>
        public readonly string FIELD_HEDEFOKULID = "HedefOkulID";
        public readonly string FIELD_HEDEFOKULADI = "HedefOkulAdi";
        public readonly string FIELD_ILID = "IlID";
        public readonly string FIELD_HEDEFOKULTURID = "HedefOkulTurID";
        public readonly string FIELD_WEBSITEURL = "WebSiteUrl";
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
            // Reports HedefOkulID as the key column for the base class.
            get { return FIELD_HEDEFOKULID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion


        public DataSet FindByOkulAdiXml(string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOKULADIXML);
            // The XML text is passed as-is with DbType.Xml under the name XMLData. Nothing here
            // parses or validates it before execution.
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

        public DataTable FindByHedefOkulTurIdList(string listOkulTurId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYHEDEFOKULTURIDLIST);
            // The list is passed whole as a single VarChar parameter through the SqlDbType form of
            // AddInParameter. This method does not split or validate it.
            AddInParameter(dbCommand, "ListOkulTurID", SqlDbType.VarChar, listOkulTurId);
            try
            {
                return GetDataTableUseReader(dbCommand);
            }
            catch
            {
                return null;
            }
        }

        public DataTable FindByHedefOkulTurIdIlIdList(string listOkulTurId, string listIlID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYHEDEFOKULTURIDILIDLIST);
            AddInParameter(dbCommand, "ListOkulTurID", SqlDbType.VarChar, listOkulTurId);
            // Both lists go on the same command as separate VarChar parameters, ListOkulTurID
            // first and then ListIlID. As with the single-list search, a failure yields null
            // rather than an exception.
            AddInParameter(dbCommand, "ListIlID", SqlDbType.VarChar, listIlID);
            try
            {
                return GetDataTableUseReader(dbCommand);
            }
            catch
            {
                return null;
            }
        }


        public DataTable HedefOkulIlleriFindByHedefOkulTurIdList(string listOkulTurId)
        {
            // Takes the same ListOkulTurID input as FindByHedefOkulTurIdList but runs
            // PRC_YNL_HedefOkulIlleri_FindByHedefOkulTurIDList instead, so the same list value
            // produces a different result set.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_HEDEFOKULILLERIFINDBYHEDEFOKULTURIDLIST);
            AddInParameter(dbCommand, "ListOkulTurID", SqlDbType.VarChar, listOkulTurId);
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
