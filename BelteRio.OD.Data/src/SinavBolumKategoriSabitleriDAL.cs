/*
 * Stores and reads rows of OD_SinavBolumKategoriSabitleri, each pairing a Guid row ID with a
 * SinavBolumKategoriCarpimKatsayiID Guid. Save writes one row through an InputOutput ID and
 * returns its final value. Find and FindBySinavID return DataSets. SaveWithDefaultValuesBySinavID
 * runs its procedure for one SinavID, either on its own or inside a caller's transaction.
 * FindBySinavID and FindBySinavBolumKategoriSabitleriIDUseReader run the same procedure with the
 * same Guid; they differ only in returning a DataSet or an open reader.
 */
using System;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

using BelteRio.SNV.Enumeration;


namespace BelteRio.OD.Data
{
    public class SinavBolumKategoriSabitleriDAL : MaintainableDAL
    {
        #region Declerations

        /// <summary>
        /// Both strings are Save's dictionary keys and also the stored procedure parameter names.
        /// </summary>
        public readonly string FIELD_SINAVBOLUMKATEGORISABITID = "SinavBolumKategoriSabitID";
        public readonly string FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID = "SinavBolumKategoriCarpimKatsayiID";

        private const string TABLE_NAME = "OD_SinavBolumKategoriSabitleri";

        private const string PROCEDURE_GET = "PRC_OD_SinavBolumKategoriSabitleri_Get";
        private const string PROCEDURE_FIND = "PRC_OD_SinavBolumKategoriSabitleri_Find";
       
        private const string PROCEDURE_FINDBYSINAVID = "PRC_OD_SinavBolumKategoriSabitleri_FindBySinavID";

        private const string PROCEDURE_DELETE = "PRC_OD_SinavBolumKategoriSabitleri_Delete";
        private const string PROCEDURE_SAVE = "PRC_OD_SinavBolumKategoriSabitleri_Save";

        private const string PROCEDURE_SAVEWITHDEFAULTVALUESBYSINAVID = "PRC_OD_SinavBolumKategoriSabitleri_SaveWithDefaultValuesBySinavID";

        #endregion Declerations

        #region Overriden Methods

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
            get { return FIELD_SINAVBOLUMKATEGORISABITID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVE);
            // The ID is bound InputOutput so the procedure's value can be read back after
            // execution. Its text goes through GuidIDConverter first, and a dictionary value of
            // null throws at ToString.
            base.AddParameter(dbCommand, FIELD_SINAVBOLUMKATEGORISABITID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVBOLUMKATEGORISABITID, DataRowVersion.Default, base.GuidIDConverter(parameterArray[FIELD_SINAVBOLUMKATEGORISABITID].ToString()));
            
            // Only one other value is written; the row holds no further data supplied by this
            // method.
            base.AddInParameter(dbCommand, FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID].ToString()));

            // Executes on the caller's transaction, which this method neither commits nor rolls
            // back.
            base.ExecuteNonQuery(dbCommand, transaction);

            // Returns the ID parameter's final value as text; DBNull there gives an empty string.
            return base.GetParameterValue(dbCommand, FIELD_SINAVBOLUMKATEGORISABITID).ToString();
        }

        #endregion Overriden Methods

        /// <summary>
        /// Passes the string ID unchanged to the base GetByID.
        /// </summary>
        public DataRow Get(string id)
        {
            return base.GetByID(id);
        }

        public DataSet Find()
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND);

            return base.ExecuteDataSet(dbCommand);
        }

        public DataSet FindBySinavID(string sinavID)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYSINAVID);

            // SinavID's parameter name is read from a fresh SinavlarDAL instance; the string ID is
            // converted through GuidIDConverter.
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Executes without a transaction argument. Use the overload below when this must commit or
        /// roll back together with other work.
        /// </summary>
        public void SaveWithDefaultValuesBySinavID(string sinavID)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVEWITHDEFAULTVALUESBYSINAVID);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            base.ExecuteNonQuery(dbCommand);

        }

        /// <summary>
        /// Builds the same command as the overload above but executes it on the caller's
        /// transaction, so nothing here commits it.
        /// </summary>
        public void SaveWithDefaultValuesBySinavID(string sinavID, DbTransaction transaction)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVEWITHDEFAULTVALUESBYSINAVID);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            base.ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Takes a SinavID and runs PROCEDURE_FINDBYSINAVID, like FindBySinavID. The IDataReader it
        /// returns is open, and the caller must close or dispose it.
        /// </summary>
        public IDataReader FindBySinavBolumKategoriSabitleriIDUseReader(string sinavID)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYSINAVID);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));


            return base.ExecuteReader(dbCommand);
        }

    }
}
