/*
 * Reads and writes a student's exam scores and success ranks for each score type.
 * FindByOgrenciIdOkulTurIdList returns one student's rows, filtered by a list of school type IDs,
 * or null when the call throws. SaveXml sends a whole set of results for one student as a single
 * XML document and lets errors reach the caller. The base-class overrides supply the table name
 * and key column.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data;
using BelteRio.GNL.Data;

namespace BelteRio.YNL.Data
{
    public class OsymOgrenciSonuclariPuanBasariSiralariDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "YNL_OsymOgrenciSonuclariPuanBasariSiralari";

        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "PRC_YNL_OsymOgrenciSonuclari_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_YNL_OsymOgrenciSonuclariPuanBasariSiralari_Save_Xml";
        private const string PROCEDURE_DELETE = "";

        private const string PROCEDURE_FINDBYOGRENCIIDOKULTURIDLIST = "PRC_YNL_OsymOgrenciSonuclariPuanBasariSiralari_FindByOgrenciIDOkulTurIDList";

        /// <summary>
        /// Column names for the raw, placement and bonus-point scores and ranks under each score
        /// type.
        /// </summary>
        public readonly string FIELD_PUANBASARISIRAID = "PuanBasariSiraID";
        public readonly string FIELD_OGRENCIID = "OgrenciID";
        public readonly string FIELD_PUANTIPID = "PuanTipID";
        public readonly string FIELD_HAMPUANI = "HamPuani";
        public readonly string FIELD_HAMBASARISIRASI = "HamBasariSirasi";
        public readonly string FIELD_YERLESTIRMEPUANI = "YerlestirmePuani";
        public readonly string FIELD_YERLESTIRMEBASARISIRASI = "YerlestirmeBasariSirasi";
        public readonly string FIELD_EKPUANLIPUANI = "EkPuanliPuani";
        public readonly string FIELD_EKPUANLIBASARISIRASI = "EkPuanliBasariSirasi";

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
 	        throw new Exception("The method or operation is not implemented.");
        }

        public override string GetDeleteProcedureName
        {
            get { return "";}
        }

        public override string GetGetProcedureName
        {
            get { return "";}
        }

        public override string GetIDFieldName
        {
            get { return FIELD_PUANBASARISIRAID;}
        }

        public override string GetTableName
        {
            get { return TABLE_NAME ;}
        }
        /// <summary>
        /// ogrencinin tüm puanbasari sıralarını okul turlerine göre  OkulTurIdList (xxx1,xxx2,xxx3, ...) gelen str'ye gore geriye DataTable kumesi döndürür.
        /// </summary>
        /// <param name="ogrenciId"></param>
        /// <param name="listOkulTurId"></param>
        /// <returns></returns>
        public DataTable FindByOgrenciIdOkulTurIdList(string ogrenciId, string listOkulTurId)
        {
            DataTable returnData ;

            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYOGRENCIIDOKULTURIDLIST);
            // The student ID string is converted with GuidIDConverter before it is bound as a
            // Guid.
            this.AddInParameter(_cmd, FIELD_OGRENCIID, DbType.Guid, this.GuidIDConverter(ogrenciId));
            // The list parameter name is a literal, the same text as SP_PARAM_LISTOKULTURID in
            // HedefOkulBolumleriDAL, and is sent through the SqlDbType overload.
            this.AddInParameter(_cmd, "ListOkulTurID", SqlDbType.VarChar, listOkulTurId);
            try
            {
                returnData = this.GetDataTableUseReader(_cmd); 
            }

            catch
            {
                returnData = null;
            }
            return returnData;
        }
        /// <summary>
        /// Writes all of a student's results in one procedure call and returns nothing. No
        /// transaction is passed to ExecuteNonQuery here.
        /// </summary>
        public void SaveXml(string ogrenciId, string xmlDoc)
        {
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_SAVE_XML);
            this.AddInParameter(_cmd, FIELD_OGRENCIID, DbType.Guid, this.GuidIDConverter(ogrenciId));
            this.AddInParameter(_cmd, "XMLData", DbType.Xml, xmlDoc);
            try
            {
                 this.ExecuteNonQuery(_cmd);
            }
            catch
            {
                // Rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }
    }
}
