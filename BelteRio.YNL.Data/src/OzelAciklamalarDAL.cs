/*
 * Looks up the numbered special notes attached to one target school department. Returns them as a
 * DataTable, or null when the call throws. Every MaintainableDAL override throws
 * NotSupportedException. Any base-class operation that asks this class for its table, key column,
 * procedures or Save therefore fails at run time.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.Common;
using System.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.YNL.Data
{
    public class OzelAciklamalarDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "YNL_OzelAciklamalar";
        
        private const string PROCEDURE_FINDBYHEDEFOKULBOLUMID = "PRC_YNL_OzelAciklamalar_FindByHedefOkulBolumId";       

        /// <summary>
        /// Column names of the returned notes.
        /// </summary>
        public readonly string FIELD_OZELACIKLAMAID = "OzelAciklamaID";
        public readonly string FIELD_NO = "No";
        public readonly string FIELD_ACIKLAMA = "Aciklama";

        public DataTable FindByHedefOkulBolumId(int hedefOkulBolumId)
        {
            DataTable returnData ;

            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYHEDEFOKULBOLUMID);
            // The parameter name is written as a literal, the same text as FIELD_HEDEFOKULBOLUMID
            // in HedefOkulBolumleriDAL.
            this.AddInParameter(_cmd, "HedefOkulBolumID", DbType.Int32, hedefOkulBolumId);
            try
            {
                // Any exception from the reader is caught below and turned into a null result.
                returnData = this.GetDataTableUseReader(_cmd);
            }

            catch
            {
                returnData = null;
            }
            return returnData;
        }

        public override string  Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
 	        throw new NotSupportedException ();
        }

        public override string GetDeleteProcedureName
        {
            get { throw new NotSupportedException(); }
        }

        public override string GetGetProcedureName
        {
            get { throw new NotSupportedException(); }
        }
    
        public override string GetIDFieldName
        {
            get { throw new System.NotSupportedException(); }
        }

        public override string GetTableName
        {
            get { throw new NotSupportedException(); }
        }

    }
}
