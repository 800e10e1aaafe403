/*
 * Reads and writes SNV_MekanSorumlulari rows through stored procedures; each row links a SinavID,
 * a MekanID and a UserID and carries an Aciklama text. The MaintainableDAL overrides supply the
 * table name, the ID field and the get and delete procedure names, and Get hands its work to the
 * inherited GetByID. Save builds one command from a dictionary inside the caller's transaction and
 * returns the ID that the procedure writes back. The other methods each run a single procedure
 * with no transaction, and saveXML passes a UserXML string together with a SinavID and MekanID
 * pair.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
	/// <summary>
	/// Summary description for MekanSorumlulariDAL.
	/// </summary>
	public class MekanSorumlulariDAL : MaintainableDAL
	{
		#region Constants

		private const string TABLE_NAME = "SNV_MekanSorumlulari";
		private const string PROCEDURE_GET = "PRC_SNV_MekanSorumlulari_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_MekanSorumlulari_Find";
		private const string PROCEDURE_DELETE = "PRC_SNV_MekanSorumlulari_Delete";
		private const string PROCEDURE_SAVE = "PRC_SNV_MekanSorumlulari_Save";
        private const string PROCEDURE_SAVEXML = "PRC_SNV_MekanSorumlulari_SaveXML";
        private const string PROCEDURE_FIND_BYSINAVIDMEKANID = "PRC_SNV_MekanSorumlulari_FindBySinavIDMekanID";

		#endregion

		#region Fields

		/// <summary>
		/// These public instance fields are both the dictionary keys that Save reads and the
		/// parameter names sent to the procedures, so changing a value changes both at once.
		/// </summary>
		public readonly string FIELD_MEKANSORUMLULARIID = "MekanSorumlulariID";
		public readonly string FIELD_SINAVID = "SinavID";
		public readonly string FIELD_MEKANID = "MekanID";
		public readonly string FIELD_USERID = "UserID";
        public readonly string FIELD_ACIKLAMA = "Aciklama";

        #endregion



		#region MaintainableDAL Members

		public override string GetDeleteProcedureName
		{
			get { return PROCEDURE_DELETE; }
		}

		public override string GetGetProcedureName
		{
			get { return PROCEDURE_GET; }
		}

		public override string GetIDFieldName
		{
			get { return FIELD_MEKANSORUMLULARIID; }
		}

		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}

		/// <summary>
		/// Each ID goes through GuidIDConverter in its ToString form, so a null entry for any of
		/// the five keys throws before anything reaches the database. The ID parameter is
		/// InputOutput so the procedure can hand back the saved row's ID, which is read after
		/// execution and returned as a string.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(cmd, FIELD_MEKANSORUMLULARIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_MEKANSORUMLULARIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_MEKANSORUMLULARIID].ToString()));
            AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVID].ToString()));
			AddInParameter(cmd, FIELD_MEKANID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_MEKANID].ToString()));
			AddInParameter(cmd, FIELD_USERID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            AddInParameter(cmd, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
			

			ExecuteNonQuery(cmd, transaction);

            return GetParameterValue(cmd, FIELD_MEKANSORUMLULARIID).ToString();
		}

		#endregion
        #region Public Methods
        public DataRow Get(string id)
        {
            return GetByID(id);
        }

        public DataSet Find(string mekanID, string sinavID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(cmd, FIELD_MEKANID, DbType.Guid, GuidIDConverter(mekanID));
            AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// This sends the same two parameters as Find but to a different procedure, and it takes
        /// SinavID first; swapping the arguments would pass each ID under the other's name.
        /// </summary>
        public DataSet Find_BySinavIDMekanID(string sinavID, string mekanID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDMEKANID);
            AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(cmd, FIELD_MEKANID, DbType.Guid, GuidIDConverter(mekanID));
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Runs the delete procedure outside any transaction, passing only a SinavID parameter.
        /// </summary>
        public void DeleteBySinavID(string sinavID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_DELETE);
            AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Returns true once the procedure has run. Any exception, whether from GuidIDConverter or
        /// from the database, is caught and turned into false, so callers get no error details.
        /// </summary>
        public bool saveXML(string sinavID, string mekanID, string userXML)
        {
            bool islem;
            try
            {
                DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVEXML);
                AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
                AddInParameter(cmd, FIELD_MEKANID, DbType.Guid, GuidIDConverter(mekanID));
                AddInParameter(cmd, "UserXML", DbType.String, userXML);
                ExecuteNonQuery(cmd);
                islem = true;
            }
            catch
            {
                islem = false;
            }
            return islem;
        }
        #endregion
    }
}
