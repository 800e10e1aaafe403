/*
 * Wraps the stored procedures of a table that links a KurumID to a SoruBankasiID. The overridden
 * properties supply the base MaintainableDAL with this table's procedure, table and key names.
 * Save stores one link inside the caller's transaction and returns the new key from an output
 * parameter. The query methods return DataSets. GetSoruSayisi instead returns a single count, read
 * back from an output parameter rather than from a result set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
   public class KurumSoruBankasiDAL : MaintainableDAL
   {
       private const string TABLE_NAME = "SB_KurumSoruBankalari";
       private const string PROCEDURE_DELETE = "PRC_SB_KurumSoruBankasi_Delete";
       private const string PROCEDURE_FIND = "PRC_SB_KurumSoruBankasi_Find";
       private const string PROCEDURE_GET = "PRC_SB_KurumSoruBankasi_Get";
       private const string PROCEDURE_SAVE = "PRC_SB_KurumSoruBankasi_Save";
       private const string PROCEDURE_FINDBYKURUMID = "PRC_SB_KurumSoruBankasi_FindByKurumID";
       private const string PROCEDURE_GETSORUSAYISI = "PRC_SB_KurumSoruBankasi_GetSoruSayisi";

       public const string FIELD_KURUMSORUBANKASI_ID = "KurumSoruBankasiID";
       public const string FIELD_KURUM_ID = "KurumID";
       public const string FIELD_SORUBANKASI_ID = "SoruBankasiID";

       public override string GetDeleteProcedureName
       {
           get
           {
               return PROCEDURE_DELETE;
           }
       }

       public override string GetGetProcedureName
       {
           get
           {
               return PROCEDURE_GET;
           }
       } 

       public override string GetIDFieldName
       {
           get
           {
               return FIELD_KURUMSORUBANKASI_ID;
           }
       } 

       public override string GetTableName
       {
           get
           {
               return TABLE_NAME;
           }
       }

       public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
           // Both IDs are turned into text with ToString before conversion, so a missing or null
           // entry throws NullReferenceException here and the command never runs.
           AddInParameter(dbCommand, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KURUM_ID].ToString()));
           AddInParameter(dbCommand, FIELD_SORUBANKASI_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUBANKASI_ID].ToString()));
           // The generated key is returned through this output parameter, sized 16 bytes for a
           // Guid.
           AddOutParameter(dbCommand, FIELD_KURUMSORUBANKASI_ID, DbType.Guid, 16);
           ExecuteNonQuery(dbCommand, transaction);
           // The value is read after execution, and a DBNull output becomes an empty string
           // through ToString.
           return GetParameterValue(dbCommand, FIELD_KURUMSORUBANKASI_ID).ToString();
       }

       public DataSet Find()
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
           return ExecuteDataSet(dbCommand);
       }

       public DataSet FindByKurumID(string kurumID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYKURUMID);
           // The parameter name is the literal "kurumID", written separately from the
           // FIELD_KURUM_ID constant that Save and Get use.
           AddInParameter(dbCommand, "kurumID", DbType.Guid, GuidIDConverter(kurumID));
           return ExecuteDataSet(dbCommand);
       }

       public DataSet Get(string kurumID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);
           AddInParameter(dbCommand, FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
           return ExecuteDataSet(dbCommand);
       }

       /// <summary>
       /// Runs the count procedure with no transaction and reads the number from an output
       /// parameter, not from a result set.
       /// </summary>
       public long GetSoruSayisi(string kurumID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GETSORUSAYISI);
           AddInParameter(dbCommand, FIELD_SORUBANKASI_ID, DbType.Guid, GuidIDConverter(kurumID));
           AddOutParameter(dbCommand, "soruSayisi", DbType.Int64, 16);
           ExecuteNonQuery(dbCommand);
           // Convert.ToInt64 turns a boxed count such as 42 into 42L, but it throws
           // InvalidCastException if the output comes back as DBNull.
           return Convert.ToInt64(GetParameterValue(dbCommand, "soruSayisi"));
       }

   }
}
