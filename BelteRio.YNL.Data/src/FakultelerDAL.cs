/*
 * Reads faculty data for the YNL_Fakulteler table through stored procedures, using the
 * MaintainableDAL helpers. Each query method builds a command with GetStoredProcCommand, adds any
 * inputs with AddInParameter, and runs it with either GetDataTableUseReader or ExecuteDataSet. No
 * state is kept between calls apart from constant names, so the methods can be called in any
 * order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Collections;
using BelteRio.GNL.Data;

namespace BelteRio.YNL.Data
{
    public class FakultelerDAL : MaintainableDAL
    {

        #region Table Name
        private const string TABLE_NAME = "YNL_Fakulteler";
        #endregion
        #region Procedures
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_FIND = "PRC_YNL_Fakulteler_Find";
        private const string PROCEDURE_FINDBYHEDEFOKULIDMESLEKID = "PRC_YNL_Fakulteler_Find_ByHedefOkulIDMeslekID";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_SAVE = "";
        private const string PROCEDURE_GETMAXFAKULTEID = "PRC_YNL_Fakulteler_GetMaxFakulteID";
        private const string PROCEDURE_FINDBYFAKULTEADIXML = "PRC_YNL_Fakulteler_FindByFakulteAdi_Xml";
        #endregion

        #region Column Names
        public readonly string FIELD_FAKULTEID = "FakulteID";
        public readonly string FIELD_FAKULTEADI = "FakulteAdi";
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
        /// <summary>
        /// Overrides the base member so that FakulteID is reported as the key column.
        /// </summary>
        public override string GetIDFieldName
        {
            get { return FIELD_FAKULTEID; }
        }
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion

        /// <summary>
        /// Tüm veriyi bulur.
        /// </summary>
        public DataTable Find()
        {
            // Takes no inputs and returns one DataTable read through a reader, whereas the other
            // query methods in this class return a whole DataSet.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return GetDataTableUseReader(dbCommand);
        }
        public DataSet Find_ByHedefOkulIDMeslekID(int hedefOkulID, int meslekID)
        {
            var dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYHEDEFOKULIDMESLEKID);
            // The parameter names come from the column fields of HedefOkullarDAL and MesleklerDAL
            // (HedefOkulID and MeslekID), so they follow any change in those classes. A new
            // instance of each is created here because the fields are instance members.
            AddInParameter(dbCommand, new HedefOkullarDAL().FIELD_HEDEFOKULID, DbType.Int32, hedefOkulID);
            AddInParameter(dbCommand, new MesleklerDAL().FIELD_MESLEKID, DbType.Int32, meslekID);          
            return ExecuteDataSet(dbCommand);
        }

        public DataRow GetMaxFakulteID()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GETMAXFAKULTEID);
            DataSet ds = ExecuteDataSet(dbCommand);
            // Both checks are needed. If no table comes back, or the first table has no rows, the
            // method returns null, so callers must test for null before reading the row. When
            // there are several rows, only row 0 of table 0 is returned.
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
        /// Fakülte Adına Göre Bulur FindByFakulteAdi_Xml
        /// </summary>
        public DataSet FindByFakulteAdiXml(string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYFAKULTEADIXML);
            // The XML text is bound unchanged under the literal parameter name XMLData. It is not
            // parsed or checked here.
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

            // Any exception from running the procedure is caught and turned into a null result.
            // Callers must therefore check for null as well as for empty tables.
            try
            {
                return ExecuteDataSet(dbCommand);
            }
            catch
            {
                return null;
            }
        }
    }
}
