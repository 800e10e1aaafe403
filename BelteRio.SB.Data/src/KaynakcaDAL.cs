/*
 * Maps one table's stored procedures onto database commands. The four overridden properties hand
 * the base MaintainableDAL this table's delete and get procedure names, its key column and its
 * table name. Save writes one record inside the caller's transaction and returns the key that the
 * procedure reports back. Find and Get run without a transaction and return every result set the
 * procedure produces as a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
   public class KaynakcaDAL : MaintainableDAL
   {
       private const string TABLE_NAME = "SB_Kaynakcalar";
       private const string PROCEDURE_DELETE = "PRC_SB_Kaynakca_Delete";
       private const string PROCEDURE_FIND = "PRC_SB_Kaynakca_Find";
       private const string PROCEDURE_GET = "PRC_SB_Kaynakca_Get";
       private const string PROCEDURE_SAVE = "PRC_SB_Kaynakca_Save";
       private const string PROCEDURE_FINDBYSORUBANKASIID = "PRC_SB_Kaynakca_FindBySoruBankasiID";

       public const string FIELD_KAYNAKCA_ID = "KaynakcaID";
       public const string FIELD_KAYNAKCAACIKLAMA = "KaynakcaAciklama";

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
               return FIELD_KAYNAKCA_ID;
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
           // The entry is handed over as the raw object, with no ToString or cast, so a missing or
           // null entry does not throw on this line.
           AddInParameter(dbCommand, FIELD_KAYNAKCAACIKLAMA, System.Data.DbType.String, parameterArray[FIELD_KAYNAKCAACIKLAMA]);
           // The new key comes back through this output parameter, and 16 is the byte size of a
           // Guid.
           AddOutParameter(dbCommand, FIELD_KAYNAKCA_ID, DbType.Guid, 16);
           ExecuteNonQuery(dbCommand, transaction);
           // The value is read only after ExecuteNonQuery has run; a DBNull output becomes an
           // empty string through ToString.
           return GetParameterValue(dbCommand, FIELD_KAYNAKCA_ID).ToString();
       }

       public DataSet Find()
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
           return ExecuteDataSet(dbCommand);
       } 
       
       /// <summary>
       /// This overload filters by one SoruBankasiID, while the parameterless Find above returns
       /// the procedure's full listing.
       /// </summary>
       public DataSet Find(string soruBankasiID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSORUBANKASIID);
           // The parameter name here is a literal rather than a constant, so it has to match the
           // procedure's parameter by hand.
           AddInParameter(dbCommand, "soruBankasiID", System.Data.DbType.Guid, GuidIDConverter(soruBankasiID));
           return ExecuteDataSet(dbCommand);
       }

       public DataSet Get(string kaynakcaID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);
           AddInParameter(dbCommand, FIELD_KAYNAKCA_ID, System.Data.DbType.Guid, GuidIDConverter(kaynakcaID));
           return ExecuteDataSet(dbCommand);
       }
   }
}
