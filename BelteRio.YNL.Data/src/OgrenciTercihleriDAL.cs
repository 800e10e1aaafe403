/*
 * Manages a student's preference rows in YNL_OgrenciTercihleri through stored procedures. It reads
 * them by student, rewrites their order from an XML document, deletes selected entries, and runs
 * two undo procedures keyed on the student. Methods that take a student id convert it with
 * GuidIDConverter and bind it as a Guid named OgrenciID. The two read methods catch any exception
 * and return null, while every write method lets exceptions reach the caller, so a failed delete,
 * undo or reorder is never silent.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using BelteRio.KA.Data;
using System.Collections;

namespace BelteRio.YNL.Data
{
    public class OgrenciTercihleriDAL : MaintainableDAL
    {

        #region Table Name
        private const string TABLE_NAME = "YNL_OgrenciTercihleri";
        #endregion
        #region Procedures
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_DELETE = "";

        private const string PROCEDURE_FINDBYOGRENCIID = "PRC_YNL_OgrenciTercihleri_FindByOgrenciID";
        private const string PROCEDURE_UPDATETERCIHSIRALARI_XML = "PRC_YNL_OgrenciTercihleri_UpdateTercihSiralari_Xml";
        private const string PROCEDURE_DELETESELECTEDOKULLARBYOGRENCIIDHEDEFOKULBOLUMIDLISTFOROKUL = "PRC_YNL_OgrenciTercihleri_DeleteByOgrenciIDHedefOkulBolumIDListForOkul";
        private const string PROCEDURE_DELETESELECTEDOKULLARBYOGRENCIIDHEDEFOKULBOLUMIDLIST = "PRC_YNL_OgrenciTercihleri_DeleteByOgrenciIDHedefOkulBolumIDList";
        private const string PROCEDURE_UNDOMAXDELETEORDERBYOGRENCIID = "PRC_YNL_OgrenciTercihleri_UndoMaxDeleteOrderByOgrenciID";
        private const string PROCEDURE_UNDOALLDELETEORDERBYOGRENCIID = "PRC_YNL_OgrenciTercihleri_UndoAllDeleteOrderByOgrenciID";
        private const string PROCEDURE_GETALLORDERBYTERCIHSIRASI = "PRC_YNL_OgrenciTercihleri_GetAllOrderByTercihSirasi";
        #endregion

        #region Column Names
        public readonly string FIELD_OGRENCITERCIHID = "OgrenciTercihID";
        public readonly string FIELD_OGRENCIID = "OgrenciID";
        public readonly string FIELD_HEDEFOKULBOLUMID = "HedefOkulBolumID";
        public readonly string FIELD_TERCIHSIRASI = "TercihSirasi";
        public readonly string FIELD_DELETEORDER = "DeleteOrder";
        private readonly string SP_PARAM_XMLDATA = "XMLData";
        private readonly string SP_PARAM_LISTHEDEFOKULBOLUMID = "ListHedefOkulBolumID";
        /// <summary>
        /// SP_PARAM_OGRENCIID and FIELD_OGRENCIID hold the same text, so the parameter is named
        /// OgrenciID whichever field a method uses.
        /// </summary>
        public readonly string SP_PARAM_OGRENCIID = "OgrenciID";
        #endregion

        public void UndoMaxDeleteOrder(string ogrenciId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UNDOMAXDELETEORDERBYOGRENCIID);

            // The string id passes through GuidIDConverter before being bound as DbType.Guid. How
            // an unparsable string is handled depends on that converter.
            AddInParameter(dbCommand, SP_PARAM_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciId));
            // The catch only rethrows, so the result is the same as having no try: the original
            // exception reaches the caller.
            try
            {
                ExecuteNonQuery(dbCommand);
            }
            catch
            {
                throw;
            }
        }

        public void UndoAllDeleteOrder(string ogrenciId)
        {
            // Same shape as UndoMaxDeleteOrder, but runs the UndoAllDeleteOrder procedure for the
            // student.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UNDOALLDELETEORDERBYOGRENCIID);

            AddInParameter(dbCommand, SP_PARAM_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciId));
            try
            {
                ExecuteNonQuery(dbCommand);
            }
            catch
            {
                throw;
            }
        }

        public void DeleteSelectedOkullar(string listHedefOkulBolumId, string ogrenciId)
        {
            // Uses the procedure whose name ends in ForOkul. DeleteSelectedBolumler takes the same
            // two inputs but calls the procedure without that suffix, so the two methods are not
            // interchangeable.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETESELECTEDOKULLARBYOGRENCIIDHEDEFOKULBOLUMIDLISTFOROKUL);
            AddInParameter(dbCommand, SP_PARAM_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciId));
            // The HedefOkulBolumID list is bound as one VarChar string alongside the student Guid,
            // and this code does not validate it.
            AddInParameter(dbCommand, SP_PARAM_LISTHEDEFOKULBOLUMID, SqlDbType.VarChar, listHedefOkulBolumId);
            try
            {
                ExecuteNonQuery(dbCommand);
            }
            catch
            {
                throw;
            }
        }

        public void DeleteSelectedBolumler(string listHedefOkulBolumId, string ogrenciId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETESELECTEDOKULLARBYOGRENCIIDHEDEFOKULBOLUMIDLIST);
            AddInParameter(dbCommand, SP_PARAM_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciId));
            AddInParameter(dbCommand, SP_PARAM_LISTHEDEFOKULBOLUMID, SqlDbType.VarChar, listHedefOkulBolumId);
            try
            {
                ExecuteNonQuery(dbCommand);
            }
            catch
            {
                throw;
            }
        }

        public DataTable FindByOgrenciId(string ogrenciId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOGRENCIID);
            // Binds with FIELD_OGRENCIID, which equals SP_PARAM_OGRENCIID, so the procedure
            // receives the same OgrenciID parameter as the delete and undo calls.
            AddInParameter(dbCommand, FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciId));
            try
            {
                return GetDataTableUseReader(dbCommand);
            }
            catch
            {
                return null;
            }
        }

        public DataTable GetAllOrderByTercihSirasi(string ogrenciId)
        {
            // Takes the same input as FindByOgrenciId but runs a different procedure. Any ordering
            // of rows comes from that procedure, since this code does no sorting.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GETALLORDERBYTERCIHSIRASI);
            AddInParameter(dbCommand, FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciId));
            try
            {
                return GetDataTableUseReader(dbCommand);
            }
            catch
            {
                return null;
            }
        }
        public void UpdateTercihSiralariXml(string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATETERCIHSIRALARI_XML);
            // No student id is bound; only the XML document is sent as XMLData. With no try block,
            // any failure propagates to the caller.
            AddInParameter(dbCommand, SP_PARAM_XMLDATA, DbType.Xml, xmlDoc);
            ExecuteNonQuery(dbCommand);
        }
        #region Abstract Methods
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        #endregion

        #region IDAL Members

        public override string GetDeleteProcedureName
        {
            get { throw new System.Exception("The method or operation is not implemented."); }
        }

        public override string GetGetProcedureName
        {
            get { throw new System.Exception("The method or operation is not implemented."); }
        }
        public override string GetIDFieldName
        {
            get { throw new System.Exception("The method or operation is not implemented."); }
        }


        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion
    }
}
