/*
 * Links questions to learning outcomes in two ways. The Save override writes one link, with its ID
 * going in and coming back, while the Save overload that takes a string sends a whole XML document
 * in a single call. DeleteSoruKazanimlari deletes links by question ID. All three write on the
 * caller's transaction, and the overrides give the MaintainableDAL base the table, the ID column
 * and the procedure names.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.SB.Data
{
	/// <summary>
	/// Summary description for SoruKazanimlariDAL.
	/// </summary>
	public class SoruKazanimlariDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public SoruKazanimlariDAL() 
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

		const string TABLE_NAME = "SB_SoruKazanimlari";
		const string PROCEDURE_DELETE = "";
		const string PROCEDURE_DELETE_SORU = "PRC_SB_SoruKazanimlariSoru_Delete";
		const string PROCEDURE_FIND = "";
		const string PROCEDURE_SAVE = "PRC_SB_SoruKazanimlariSoru_Save";
        const string PROCEDURE_SAVE_XML = "PRC_SB_SoruKazanimlari_Save_XML";
		const string PROCEDURE_GET = "";

		/// <summary>
		/// These instance readonly names are the Save dictionary keys and the procedure parameter
		/// names.
		/// </summary>
		public readonly string FIELD_SORUKAZANIMID = "SoruKazanimID";
		public readonly string FIELD_SORUID = "SoruID";
		public readonly string FIELD_KAZANIMID = "KazanimID";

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
			get { return FIELD_SORUKAZANIMID; }
		}
		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
        /// <summary>
        /// Returns the link ID that remains in the input-output parameter once the procedure has
        /// run.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

            // The incoming ID is converted and sent, and the procedure's final value is read back
            // after ExecuteNonQuery. A null entry throws NullReferenceException at ToString.
            AddParameter(command, FIELD_SORUKAZANIMID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUKAZANIMID, DataRowVersion.Default, base.GuidIDConverter(parameterArray[FIELD_SORUKAZANIMID].ToString()));
            // Both foreign IDs go through ToString and GuidIDConverter, so a null entry fails
            // before anything is sent.
            AddInParameter(command, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUID].ToString()));
            AddInParameter(command, FIELD_KAZANIMID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KAZANIMID].ToString()));
            ExecuteNonQuery(command, transaction);

            return GetParameterValue(command, FIELD_SORUKAZANIMID).ToString();
        }
        
        /// <summary>
        /// Returns nothing and sends no ID. The whole string goes as DbType.Xml under the literal
        /// parameter name XMLData, which has to match the procedure.
        /// </summary>
        public void Save(string xmlDoc, DbTransaction transaction)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE_XML);
            AddInParameter(command, "XMLData", DbType.Xml, xmlDoc);

            ExecuteNonQuery(command, transaction);
        }
		#endregion //PROPERTIES

		#region METHODS
        /// <summary>
        /// Takes a question ID rather than a link ID and runs on the caller's transaction alongside
        /// any Save calls made in it.
        /// </summary>
        public void DeleteSoruKazanimlari(string soruID, DbTransaction dbTransaction)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_DELETE_SORU);

            AddInParameter(command, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));

            ExecuteNonQuery(command, dbTransaction);
        }
		#endregion //METHODS
	}
}
