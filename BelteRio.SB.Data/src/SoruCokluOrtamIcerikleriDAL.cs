/*
 * Stores the multimedia attachments of questions. Save writes one item with its binary content,
 * file name and extension, upload date, active flag and media type. Find_BySoruID lists a
 * question's items. The overrides give the MaintainableDAL base the table, the ID column, and the
 * get and delete procedure names. Save returns the ID left in its input-output parameter after
 * execution.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.SB.Data
{
	/// <summary>
	/// Summary description for SoruCokluOrtamIcerikleriDAL.
	/// </summary>
	public class SoruCokluOrtamIcerikleriDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public SoruCokluOrtamIcerikleriDAL() 
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

		const string TABLE_NAME = "SB_SoruCokluOrtamIcerikleri";
		const string PROCEDURE_DELETE = "";
		const string PROCEDURE_FIND = "";
		const string PROCEDURE_SAVE = "PRC_SB_SoruCokluOrtamIcerikleri_Save";
		const string PROCEDURE_GET = "PRC_SB_SoruCokluOrtamIcerikleri_Get";
        const string PROCEDURE_FINDBYSORUID = "PRC_SB_SoruCokluOrtamIcerikleri_FindBySoruID";

		/// <summary>
		/// These instance readonly names serve as both the Save dictionary keys and the procedure
		/// parameter names.
		/// </summary>
		public readonly string FIELD_SORUCOKLUORTAMICERIKID = "SoruCokluOrtamIcerikID";
		public readonly string FIELD_SORUID = "SoruID";
		public readonly string FIELD_ICERIK = "Icerik";
		public readonly string FIELD_DOSYAADI = "DosyaAdi";
		public readonly string FIELD_DOSYAUZANTISI = "DosyaUzantisi";
		public readonly string FIELD_YUKLEMETARIHI = "YuklemeTarihi";
		public readonly string FIELD_ISAKTIF = "isAktif";
		public readonly string FIELD_COKLUORTAMTURID = "CokluOrtamTurID";

		#endregion //FIELDS

		#region PROPERTIES

		public override string Save (IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

			// The converted ID is sent in, and whatever value the procedure leaves behind is what
			// Save returns.
			AddParameter(command, FIELD_SORUCOKLUORTAMICERIKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUCOKLUORTAMICERIKID, DataRowVersion.Default, base.GuidIDConverter(parameterArray[FIELD_SORUCOKLUORTAMICERIKID].ToString()));
			AddInParameter(command, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUID].ToString()));
			// The binary content passes through unconverted as the SQL Server image type.
			AddInParameter(command, FIELD_ICERIK, SqlDbType.Image, parameterArray[FIELD_ICERIK]);
			AddInParameter(command, FIELD_DOSYAADI , DbType.String , parameterArray[FIELD_DOSYAADI].ToString());
			AddInParameter(command, FIELD_DOSYAUZANTISI , DbType.String , parameterArray[FIELD_DOSYAUZANTISI].ToString());
			// The date is written to text and parsed back, both in the current culture. The
			// default ToString drops fractions of a second, so a value of 10:15:30.500 arrives as
			// 10:15:30.
			AddInParameter(command, FIELD_YUKLEMETARIHI , DbType.DateTime , Convert.ToDateTime(parameterArray[FIELD_YUKLEMETARIHI].ToString()));
			// Convert.ToBoolean on the string accepts only True or False, in any letter case. A
			// stored bool true becomes True and parses back, while the text 1 throws
			// FormatException.
			AddInParameter(command, FIELD_ISAKTIF , DbType.Boolean , Convert.ToBoolean(parameterArray[FIELD_ISAKTIF].ToString()));
			// The entry is turned into text and then parsed. An int 2 becomes 2, but a boxed enum
			// turns into its member name and throws FormatException.
			AddInParameter(command, FIELD_COKLUORTAMTURID , DbType.Int32 , Convert.ToInt32(parameterArray[FIELD_COKLUORTAMTURID].ToString()));

			ExecuteNonQuery(command, transaction);

			return GetParameterValue(command, FIELD_SORUCOKLUORTAMICERIKID).ToString();
		}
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
			get { return FIELD_SORUCOKLUORTAMICERIKID; }
		}
		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}

		#endregion //PROPERTIES

		#region METHODS
        /// <summary>
        /// Lists a question's attachments, with the question ID sent as a GUID.
        /// </summary>
        public DataSet Find_BySoruID(string soruID)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDBYSORUID);

            AddInParameter(command, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));

            return ExecuteDataSet(command);
        }
		#endregion //METHODS
	}
}
