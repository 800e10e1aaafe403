/*
 * Saves and finds a school's success-percentage ranges for each education year through stored
 * procedures. Save turns a dictionary of column values into parameters and runs the save procedure
 * inside the caller's transaction. It then returns the row ID read back from an InputOutput
 * parameter. Find returns one school's ranges for one year as a DataSet.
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
    public class OkulBasariYuzdesiAraliklariDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "YNL_OkulBasariYuzdesiAraliklari";

        private const string PROCEDURE_DELETE = "PRC_OkulBasariYuzdesiAraliklari_Delete";
        private const string PROCEDURE_FIND = "PRC_YNL_FindOkulBasariYuzdesiAraliklari";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "PRC_FindOkulBasariYuzdesiAraliklari_Save";

        /// <summary>
        /// Column names, used both as Save's dictionary keys and as procedure parameter names.
        /// </summary>
        public readonly string FIELD_OKULBASARIYUZDESIARALIKLARIID = "OkulBasariYuzdesiAraliklariID";
        public readonly string FIELD_OKULID = "OkulID";
        public readonly string FIELD_EGITIMYILIID = "EgitimYiliID";
        public readonly string FIELD_BASLANGIC = "Baslangic";
        public readonly string FIELD_BITIS = "Bitis";
        public readonly string FIELD_ACIKLAMA = "Aciklama";
        public override string GetDeleteProcedureName
        {
            get {return PROCEDURE_DELETE;}
        }

        public override string GetGetProcedureName
        {
            get { return "";}
        }

        public override string GetIDFieldName
        {
            get { return FIELD_OKULBASARIYUZDESIARALIKLARIID;}
        }

        public override string GetTableName
        {
            get {return TABLE_NAME ;}
        }

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_SAVE);
            // InputOutput ID: sent in after GuidIDConverter and read back once ExecuteNonQuery has
            // run.
            this.AddParameter(_cmd, FIELD_OKULBASARIYUZDESIARALIKLARIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OKULBASARIYUZDESIARALIKLARIID, DataRowVersion.Default,this.GuidIDConverter(parameterArray[FIELD_OKULBASARIYUZDESIARALIKLARIID].ToString()));
            this.AddInParameter(_cmd, FIELD_OKULID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_OKULID].ToString()));
            // Convert.ToInt32 and Convert.ToDecimal accept boxed numbers or numeric strings and
            // return 0 for null. For example, an entry of 12 for Baslangic becomes 12m, and a
            // string is parsed using the current culture.
            this.AddInParameter(_cmd, FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_EGITIMYILIID]));
            this.AddInParameter(_cmd, FIELD_BASLANGIC, DbType.Decimal, Convert.ToDecimal(parameterArray[FIELD_BASLANGIC]));
            this.AddInParameter(_cmd, FIELD_BITIS , DbType.Decimal, Convert.ToDecimal(parameterArray[FIELD_BITIS]));
            // ToString on Aciklama throws if the entry is missing or null, so an empty description
            // must be passed as a string.
            this.AddInParameter(_cmd, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
            this.ExecuteNonQuery(_cmd, transaction);
            return this.GetParameterValue(_cmd, FIELD_OKULBASARIYUZDESIARALIKLARIID).ToString();
        }

        /// <summary>
        /// Okul ID'ye gore Okul Basari Yüzdesi Araliklari
        /// </summary>
        /// <param name="okulID"></param>
        /// <returns></returns>
        public DataSet Find(string okulID, EgitimYillari egitimYili)
        {
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FIND);
            this.AddInParameter(_cmd,FIELD_OKULID, DbType.Guid, this.GuidIDConverter(okulID));
            // The year enum is cast to short and bound as Int16, while Save binds EgitimYiliID as
            // Int32.
            this.AddInParameter(_cmd,FIELD_EGITIMYILIID, DbType.Int16, (short)egitimYili);
            return this.ExecuteDataSet(_cmd);
        }
    }
}
