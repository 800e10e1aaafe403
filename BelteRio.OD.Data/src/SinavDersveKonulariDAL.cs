/*
 * Runs read-only stored-procedure queries that return DataSets about a sinav's ders and konular,
 * three of them with an extra XML argument. Each method follows the same order: it gets a command
 * by procedure name, binds the sinav id as a Guid-typed parameter, binds the XML text when the
 * method takes one, and then executes and returns the DataSet. The id parameter's name is not held
 * here but read from FIELD_SINAVID on a new SinavlarDAL instance, so renaming that field there
 * also changes the name bound here. No state is kept between calls, and every method builds its
 * own command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace BelteRio.OD.Data
{
    public class SinavDersveKonulariDAL : BelteRio.GNL.Data.MaintainableDAL
    {

        /// <summary>
        /// These are the stored procedures the query methods call, one per method. Each name must
        /// match a procedure in the database.
        /// </summary>
        private const string PROCEDURE_FINDSINAVDERSVEKONULARIWITHSINIFXML = "PRC_OD_FindSinavDersveKonulariWithSinifXML";
        private const string PROCEDURE_FINDSINAVSINIFLARIWITHDERSVEKONULARIXML = "PRC_OD_FindSinavSiniflariWithDersveKonulariXML";
        private const string PROCEDURE_FINDSINAVOGRENCILERIWITHDERSVEKONULARIXML = "PRC_OD_FindSinavOgrencileriWithDersveKonulariXML";
        private const string PROCEDURE_FINDSINAVDERSVEKONULARIFORSINAVBILGISI = "PRC_OD_FindSinavDersveKonulari";
   

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string GetDeleteProcedureName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetGetProcedureName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetIDFieldName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override string GetTableName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }


        public DataSet FindSinavOgrencileriWithDersveKonulariXML(string sinavID, string xml)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDSINAVOGRENCILERIWITHDERSVEKONULARIXML);
            // A new SinavlarDAL is created only to read its FIELD_SINAVID string for the parameter
            // name. The XML goes in under the literal name "xml" with DbType.Xml, not as a plain
            // string.
            AddInParameter(cmd, new BelteRio.SNV.Data.SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(cmd, "xml", DbType.Xml, xml);
            return ExecuteDataSet(cmd);
        }


        public DataSet FindSinavDersveKonulariWithSinifXML(string sinavID, string xml)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDSINAVDERSVEKONULARIWITHSINIFXML);

            // The binding is the same as in the other XML queries, and only the procedure name
            // differs. The columns and tables that come back are therefore decided entirely by the
            // procedure.
            AddInParameter(cmd, new BelteRio.SNV.Data.SinavlarDAL().FIELD_SINAVID , DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(cmd, "xml", DbType.Xml, xml);           
            return ExecuteDataSet(cmd);
        }

        public DataSet FindSinavSiniflariWithDersveKonulariXML(string sinavID, string xml)
        {
            // Uses the same three steps with the classes procedure. The caller must pass the id in
            // a form GuidIDConverter accepts.
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDSINAVSINIFLARIWITHDERSVEKONULARIXML);
            AddInParameter(cmd, new BelteRio.SNV.Data.SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(cmd, "xml", DbType.Xml, xml);
            return ExecuteDataSet(cmd);
        }

        public DataSet FindSinavDersVeKonulariForSinavBilgisi(string sinavID)
        {
            // This method takes no XML, so only the id parameter is bound before the procedure
            // runs.
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDSINAVDERSVEKONULARIFORSINAVBILGISI);
            AddInParameter(cmd, new BelteRio.SNV.Data.SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(cmd);
        }
    }
}
