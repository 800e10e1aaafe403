/*
 * Builds and runs stored-procedure commands against the SNV_Mekanlar table and related procedures,
 * keyed by MekanID. Each method gets a command from the inherited MaintainableDAL helpers,
 * converts the string inputs into typed parameters (Guid, Int32, Int16, String, Xml) and runs it.
 * Save, Delete and SaveXML_SinavOkulMekan run inside a transaction the caller passes in. Get and
 * both Find methods take no transaction and return rows. The string constants double as both
 * parameter names and column or dictionary keys, so renaming one changes what the stored procedure
 * receives.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using BelteRio.GNL.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Data
{
    public class MekanlarDAL : MaintainableDAL
    {
        /// <summary>
        /// Unlike the names below, this one is a private const and is used only as a parameter
        /// name. The public readonly fields are instance members, so other code can only read them
        /// through an instance of this class.
        /// </summary>
        private const string FIELD_SINAVID = "SinavID";
        public readonly string FIELD_MEKANID = "MekanID";
        public readonly string FIELD_KATID = "KatID";
        public readonly string FIELD_MEKANTURID = "MekanTurID";
        public readonly string FIELD_MEKANKODU = "MekanKodu";
        public readonly string FIELD_MEKANACIKLAMA = "MekanAciklama";
        public readonly string FIELD_KAPASITE = "Kapasite";
        public readonly string FIELD_SP_SINIFACIKLAMA = "SinifAciklama";
        public readonly string FIELD_SP_OGRENCISAYISI = "OgrenciSayisi";

        /// <summary>
        /// Table and procedure names are handed to the base class through the overrides below or
        /// passed straight to GetStoredProcCommand. They must match the database objects exactly.
        /// </summary>
        private const string TABLE_NAME = "SNV_Mekanlar";
        private const string PROCEDURE_GET = "PRC_SNV_Mekanlar_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_Mekanlar_Find";
        private const string PROCEDURE_DELETE = "PRC_SNV_Mekanlar_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_Mekanlar_Save";
        private const string PROCEDURE_SAVEXML_SINAVOKULMEKAN = "PRC_SNV_Mekanlar_SaveXML_SinavOkulMekan";
        private const string PROCEDURE_FIND_BYSINAVIDMEKANID = "PRC_SNV_Mekanlar_Find_BySinavIDMekanID";

        /// <summary>
        /// The four overrides expose this class's delete and get procedures, its ID column and its
        /// table name through the MaintainableDAL contract.
        /// </summary>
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
            get { return FIELD_MEKANID; }
        }
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// Every one of the six keys must be in parameterArray with a non-null value, because
        /// ToString is called on each value before it is converted. The returned string is whatever
        /// MekanID the procedure leaves in the output parameter.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            // MekanID is sent as InputOutput so the procedure can both receive the incoming ID and
            // hand back the stored one. This is what makes the read at the end of the method
            // meaningful.
            AddParameter(dbCommand, FIELD_MEKANID, DbType.Guid, ParameterDirection.InputOutput, FIELD_MEKANID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_MEKANID].ToString()));
            AddInParameter(dbCommand, FIELD_KATID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KATID].ToString()));
            // The value goes through ToString and then Convert.ToInt32, so a non-numeric string
            // such as "abc" throws FormatException before the command runs.
            AddInParameter(dbCommand, FIELD_MEKANTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_MEKANTURID].ToString()));
            AddInParameter(dbCommand, FIELD_MEKANKODU, DbType.String, parameterArray[FIELD_MEKANKODU].ToString());
            AddInParameter(dbCommand, FIELD_MEKANACIKLAMA, DbType.String, parameterArray[FIELD_MEKANACIKLAMA].ToString());
            // Kapasite must fit in Int16, -32768 to 32767. For example, "40" converts to 40, but
            // "40000" throws OverflowException and nothing is executed.
            AddInParameter(dbCommand, FIELD_KAPASITE, DbType.Int16, Convert.ToInt16(parameterArray[FIELD_KAPASITE].ToString()));
            ExecuteNonQuery(dbCommand, transaction);
            // The output value can only be read after ExecuteNonQuery has run. Reading it earlier
            // would return the input value instead.
            return GetParameterValue(dbCommand, FIELD_MEKANID).ToString();
        }

        public DataRow Get(string id)
        {
            // This delegates to the inherited GetByID with the raw string ID.
            return GetByID(id);
        }

        /// <summary>
        /// The find procedure takes no parameters and no transaction, so it runs outside any
        /// transaction the caller has open.
        /// </summary>
        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Both IDs go through GuidIDConverter and are sent as Guid parameters under the SinavID
        /// and MekanID names.
        /// </summary>
        public DataSet Find_BySinavIDMekanID(string sinavID, string mekanID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDMEKANID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, FIELD_MEKANID, DbType.Guid, GuidIDConverter(mekanID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The ID is sent under the MekanID parameter name, and the command joins the caller's
        /// transaction.
        /// </summary>
        public void Delete(string id, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE);
            AddInParameter(dbCommand, FIELD_MEKANID, DbType.Guid, GuidIDConverter(id));
            ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// The result reports success as a bool instead of throwing: true means ExecuteNonQuery
        /// returned without an exception. The caller decides what to do with the transaction on
        /// false.
        /// </summary>
        public bool SaveXML_SinavOkulMekan(string sinavID, string mekanID, string okulXML, DbTransaction tran)
        {
            bool retVal = false;
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEXML_SINAVOKULMEKAN);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, FIELD_MEKANID, DbType.Guid, GuidIDConverter(mekanID));
            // "OkulXML" is a literal parameter name with no constant. The string is passed as
            // DbType.Xml without being checked here.
            AddInParameter(dbCommand, "OkulXML", DbType.Xml, okulXML);
            try
            {
                ExecuteNonQuery(dbCommand, tran);
                retVal = true;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

    }
}
