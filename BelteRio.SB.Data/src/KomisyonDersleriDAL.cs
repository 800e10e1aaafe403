/*
 * Links commissions to courses from the pool. Save writes one link, with its ID going in and
 * coming back. Find_ByKomisyonID lists the links of one commission, and
 * FindBySinavDersIDOkulOgretmenID looks up an exam course together with a teacher record. The
 * overrides give the MaintainableDAL base the table, the ID column, and the delete and get
 * procedure names. Save takes the caller's transaction, while the finds run on their own.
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
	/// Summary description for KomisyonDersleriDAL.
	/// </summary>
	public class KomisyonDersleriDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public KomisyonDersleriDAL() : base()
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

        /// <summary>
        /// These instance readonly names serve as dictionary keys and parameter names.
        /// FIELD_SP_SINAVDERSID names a procedure parameter only, and Save does not read it.
        /// </summary>
        public readonly string FIELD_KOMISYONDERSID = "KomisyonDersID";
		public readonly string FIELD_KOMISYON_ID = "KomisyonID";
		public readonly string FIELD_DERSHAVUZUID = "DersHavuzuID";
        public readonly string FIELD_SP_SINAVDERSID = "SinavDersID";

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
			get { return FIELD_KOMISYONDERSID; }
		}
		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}

		/// <summary>
		/// Returns the link ID as it stands in the input-output parameter after the procedure has
		/// run.
		/// </summary>
		public override string Save (IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

            // The incoming ID is converted and sent, and the procedure may overwrite it.
            // GetParameterValue reads the final value, which is why the read follows
            // ExecuteNonQuery.
            AddParameter(command, FIELD_KOMISYONDERSID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KOMISYONDERSID, DataRowVersion.Default, base.GuidIDConverter(parameterArray[FIELD_KOMISYONDERSID].ToString()));
			// Both foreign IDs are converted with ToString first, so a null entry throws
			// NullReferenceException before the command executes.
			AddInParameter(command, FIELD_KOMISYON_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KOMISYON_ID].ToString()));
			AddInParameter(command, FIELD_DERSHAVUZUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSHAVUZUID].ToString()));

			ExecuteNonQuery(command, transaction);

            return GetParameterValue(command, FIELD_KOMISYONDERSID).ToString();
		}

		#endregion //PROPERTIES

		#region METHODS

		
		private const string TABLE_NAME = "SB_KomisyonDersleri";

		private const string PROCEDURE_DELETE = "PRC_SB_KomisyonDersleri_Delete";
		private const string PROCEDURE_FIND_BYKOMISYONID = "PRC_SB_KomisyonDersleri_FindByKomisyonID";
		private const string PROCEDURE_GET = "";
		private const string PROCEDURE_SAVE = "PRC_SB_KomisyonDersleri_Save";

        private const string PROCEDURE_FINDBYSINAVDERSIDOKULOGRETMENID = "PRC_SB_KomisyonDersleri_FindBySinavDersIDOkulOgretmenID";

		
		/// <summary>
		/// Lists the course links of one commission, with the ID sent as a GUID.
		/// </summary>
		public DataSet Find_ByKomisyonID(string komisyonID)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FIND_BYKOMISYONID);

			AddInParameter(command, FIELD_KOMISYON_ID, DbType.Guid, GuidIDConverter(komisyonID));

			return ExecuteDataSet(command);
		}


        /// <summary>
        /// id belirtilen sinav dersi icin kullanıcının komisyonda secili ise dondurur
        /// </summary>
        public DataSet FindBySinavDersIDOkulOgretmenID(string sinavDersID, string okulOgretmenID)
        {
            // Looks up an exam course for a given teacher record, outside any transaction.
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDBYSINAVDERSIDOKULOGRETMENID);

            AddInParameter(command, FIELD_SP_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersID));

            // An OkulOgretmenDAL instance is created only to read its FIELD_OKULOGRETMENID name.
            // That name is reached through an instance, so it cannot be a constant, and this keeps
            // the parameter name tied to that class.
            OkulOgretmenDAL okulOgretmenDAL = new OkulOgretmenDAL();
            AddInParameter(command, okulOgretmenDAL.FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(okulOgretmenID));

            return ExecuteDataSet(command);
        }

		#endregion //METHODS
	}
}
