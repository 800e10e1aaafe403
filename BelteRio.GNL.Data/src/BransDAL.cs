/*
 * Maps Brans records in GNL_Branslar onto the MaintainableDAL base by overriding its table name,
 * ID field and get procedure properties. It adds one query of its own, Find, which runs the find
 * procedure and returns its whole result as a DataSet.
 */
namespace BelteRio.GNL.Data
{
    using System;
    using System.Data;
    using System.Data.Common;

    public class BransDAL : MaintainableDAL
    {
        /// <summary>
        /// These are readonly instance fields rather than constants, so they are read through an
        /// instance. GetIDFieldName returns FIELD_BRANSID.
        /// </summary>
        public readonly string FIELD_BRANSADI = "BransAdi";
        public readonly string FIELD_BRANSID = "BransID";
        public readonly string FIELD_BRANSKODU = "BransKodu";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "PRC_GNL_Branslar_Find";
        private const string PROCEDURE_GET = "PRC_GNL_Branslar_Get";
        private const string PROCEDURE_SAVE = "";
        private const string TABLE_NAME = "GNL_Branslar";

        public override string GetDeleteProcedureName
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return "PRC_GNL_Branslar_Get";
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return this.FIELD_BRANSID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return "GNL_Branslar";
            }
        }

        /// <summary>
        /// Takes no filter: the find procedure is called with no parameters, and whatever it
        /// returns comes back as one DataSet.
        /// </summary>
        public DataSet Find()
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_Branslar_Find");
            return base.ExecuteDataSet(storedProcCommand);
        }

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
