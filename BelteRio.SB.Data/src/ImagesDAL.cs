/*
 * Stores file and folder records, including their binary content, through the MaintainableDAL
 * base. The overrides give the base the table, the ID column, and the get and delete procedure
 * names. Save sends all eight columns and uses the ID as an input-output parameter. Get hands off
 * to the base GetByID, FindByPath queries by path string, and Delete adds nothing to the base
 * behaviour.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
	/// <summary>
	/// Summary description for ImagesDAL.
	/// </summary>
	public class ImagesDAL : MaintainableDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public ImagesDAL() 
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

		const string TABLE_NAME = "SB_Images";
		const string PROCEDURE_GET = "PRC_SB_Images_Get";
		const string PROCEDURE_FIND = "";
		const string PROCEDURE_DELETE = "";
		const string PROCEDURE_SAVE = "PRC_SB_Images_Save";
		const string PROCEDURE_FINDBYPATH = "PRC_SB_Images_FindByPath";

		/// <summary>
		/// These are instance readonly fields rather than constants, so reading them requires an
		/// ImagesDAL instance. Each one doubles as the Save dictionary key and the procedure
		/// parameter name.
		/// </summary>
		public readonly string FIELD_ID = "id";
		public readonly string FIELD_PATH = "path";
		public readonly string FIELD_ISDIR = "isdir";
		public readonly string FIELD_PARENTPATH = "parentpath";
		public readonly string FIELD_CREATEDT = "createdt";
		public readonly string FIELD_FILENAME = "filename";
		public readonly string FIELD_FILESIZE = "filesize";
		public readonly string FIELD_FILEDATA = "filedata";

		#endregion //FIELDS

		#region PROPERTIES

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
			get { return this.FIELD_ID; }
		}
		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
		/// <summary>
		/// Runs on the caller's transaction and returns the ID read back from the input-output
		/// parameter.
		/// </summary>
		public override string Save (IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

			// The ID travels both ways. The converted incoming ID is sent, and after execution the
			// parameter holds whatever the procedure wrote there, which Save returns. ToString on
			// the entry means a null ID throws NullReferenceException.
			AddParameter(command, FIELD_ID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ID , DataRowVersion.Default, base.GuidIDConverter(parameterArray[FIELD_ID].ToString()));
			// Path, parent path and file name go through ToString, so a null entry throws. The
			// directory flag, creation date and file data are passed unconverted.
			AddInParameter(command, FIELD_PATH , DbType.String , parameterArray[FIELD_PATH ].ToString());
			AddInParameter(command, FIELD_ISDIR , DbType.Boolean , parameterArray [FIELD_ISDIR]);
			AddInParameter(command, FIELD_PARENTPATH , DbType.String , parameterArray[FIELD_PARENTPATH ].ToString());
			AddInParameter(command, FIELD_CREATEDT , DbType.DateTime , parameterArray [FIELD_CREATEDT]);
			AddInParameter(command, FIELD_FILENAME , DbType.String , parameterArray[FIELD_FILENAME ].ToString());
			// The file size is sent in its string form under DbType.Int32, which leaves the
			// numeric conversion to the data provider at execution time.
			AddInParameter(command, FIELD_FILESIZE , DbType.Int32 , parameterArray[FIELD_FILESIZE ].ToString());
			AddInParameter(command, FIELD_FILEDATA , DbType.Binary , parameterArray [FIELD_FILEDATA]);

			ExecuteNonQuery(command, transaction);

			return GetParameterValue(command, FIELD_ID).ToString();
		}

		#endregion //PROPERTIES

		#region METHODS

		/// <summary>
		/// Returns a single DataRow from the base GetByID, whereas the other Get methods in this
		/// namespace return a DataSet.
		/// </summary>
		public DataRow Get(string id)
		{
			return GetByID(id);
		}
		public DataSet Find()
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);

			return ExecuteDataSet(command);
		}

		/// <summary>
		/// The path value is sent unchanged as a string under the same name that Save uses for the
		/// path column.
		/// </summary>
		public DataSet FindByPath(string path)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FINDBYPATH);
			AddInParameter(command, FIELD_PATH, DbType.String, path);
			return ExecuteDataSet(command);
		}

		/// <summary>
		/// Passes the ID and transaction straight to the base Delete.
		/// </summary>
		public override void Delete(string id, DbTransaction transaction)
		{
			base.Delete(id, transaction);
		}

		#endregion //METHODS
	}
}
