/*
 * Reads department rows for target schools through stored procedures, using the MaintainableDAL
 * helpers. Each public method builds a new DbCommand, binds named parameters and runs it. The
 * single-ID lookups return DataSets from ExecuteDataSet. The list, name and XML lookups return a
 * DataTable or DataRow and turn any exception into null, so callers must test for null.
 * FindAndSaveByHedefOkulIdBolumAdiListOgretimSuresiIsNewIsQuotaFullPuanSiraAraliklariOgrenciId is
 * the only lookup that lets exceptions reach the caller. The overridden properties give the base
 * class the table name, key column and procedure names, and the class keeps no state between
 * calls.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data;
using BelteRio.GNL.Data;

namespace BelteRio.YNL.Data
{
    public class HedefOkulBolumleriDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "YNL_HedefOkulBolumleri";
        private const string PROCEDURE_GET = "PRC_YNL_HedefOkulBolumleri_Get";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_SAVE = "";
        /// <summary>
        /// Lookup procedure names. Each method binds parameters whose names must match the ones the
        /// procedure declares, so renaming a FIELD_ or SP_PARAM_ value here breaks the call.
        /// </summary>
        private const string PROCEDURE_FINDHEDEFOKULBOLUMLERI_BYHEDEFOKULID = "PRC_YNL_FindHedefOkulBolumleri_ByHedefOkulID";
        private const string PROCEDURE_FINDHEDEFOKULBOLUMLERI_BYHEDEFOKULIDMESLEKIDFAKULTEID = "PRC_YNL_FindHedefOkulBolumleri_ByHedefOkulIDMeslekIDFakulteID";
        private const string PROCEDURE_FINDHEDEFOKULBOLUMLERI_BYHEDEFOKULTURIDLIST = "PRC_YNL_FindHedefOkulBolumleri_ByHedefOkulTurIdList";
        private const string PROCEDURE_GETMAXHEDEFOKULBOLUMID_BYHEDEFOKULTURIDXML = "PRC_YNL_HedefOkulBolumleri_GetMaxHedefOkulBolumID_OkulTurID_Xml";
        private const string PROCEDURE_FINDHEDEFOKULBOLUMLERI_BYBOLUMADI = "PRC_YNL_FindHedefOkulBolumleri_ByBolumAdi";
        private const string PROCEDURE_FINDPUANTIPLERI_BYHEDEFOKULTURIDLIST = "PRC_YNL_FindHedefOkulBolumleri_GetPuanTipleri_OkulTurIDList";

        private const string PROCEDURE_FINDHEDEFOKULBOLUMLERIOKULIDMESLEKIDLIST = "PRC_YNL_FindHedefOkulBolumleri_OkulIDMeslekIDList";
        private const string PROCEDURE_FINDANDSAVEHEDEFOKULBOLUMLERIHEDEFOKULIDBOLUMADILISTOGRETIMSURESIISNEWISQUOTAFULLPUANSIRAARALIKLARIOGRENCIID = "PRC_YNL_FindAndSaveHedefOkulBolumleri_ByHedefOkulIdBolumAdiListOgretimSuresiIsNewIsQuotaFullPuanSiraAraliklariOgrenciID";

        /// <summary>
        /// Column names that also serve as procedure parameter names when bound. They are public
        /// readonly instance fields, so another class must create an instance to read one.
        /// </summary>
        public readonly string FIELD_HEDEFOKULBOLUMID = "HedefOkulBolumID";
        public readonly string FIELD_HEDEFOKULID = "HedefOkulID";
        public readonly string FIELD_HEDEFOKULTURID = "HedefOkulTurID";
        public readonly string FIELD_FAKULTEID = "FakulteID";
        public readonly string FIELD_MESLEKID = "MeslekID";
        public readonly string FIELD_BOLUMKODU= "BolumKodu";
        public readonly string FIELD_BOLUMADI= "BolumAdi";
        public readonly string FIELD_MINPUAN= "MinPuan";
        public readonly string FIELD_OGRETIMSURESI = "OgretimSuresi";
        public readonly string FIELD_ISNEW = "isNew";
        public readonly string FIELD_ISQUOTAFULL = "isQuotaFull";

        public readonly string SP_FIELD_BOLUMADI_PUANI = "BolumAdi_Puani";

        /// <summary>
        /// Parameter names for the list, flag, XML and student arguments. Each list parameter
        /// carries a whole list inside one string value.
        /// </summary>
        public readonly string SP_PARAM_LISTOKULID = "ListOkulID";
        public readonly string SP_PARAM_LISTMESLEKID = "ListMeslekID";
        public readonly string SP_PARAM_LISTHEDEFOKULID = "ListHedefOkulID";
        public readonly string SP_PARAM_LISTBOLUMADI = "ListBolumAdi";
        public readonly string SP_PARAM_LISTOGRETIMSURESI = "ListOgretimSuresi";
        public readonly string SP_PARAM_ISNEW = "IsNew";
        public readonly string SP_PARAM_ISQUOTAFULL = "IsQuotaFull";
        public readonly string SP_PARAM_PUANSIRAARALIKLARI = "PuanSiraAraliklari";
        public readonly string SP_PARAM_OGRENCIID = "OgrenciID";
        public readonly string SP_PARAM_XMLDATA = "XMLData";
        public readonly string SP_PARAM_LISTOKULTURID = "ListOkulTurID";

        /// <summary>
        /// Hedef Okullarin Bolumlerini HedefOkulID, MeslekID ve FakulteID ile geriye dataSet döndürür.
        /// </summary>
        /// <param name="HedefOkulID"></param>
        /// <param name="meslekID"></param>
        /// <param name="fakulteID"></param>
        /// <returns></returns>
        public DataSet FindHedefOkulBolumleri_ByHedefOkulIDMeslekIDFakulteID(int HedefOkulID, int meslekID, int fakulteID)
        {
            // Binds three Int32 parameters, named after their columns. ExecuteDataSet returns
            // every result set the procedure yields, and there is no exception handling, so a
            // database error reaches the caller.
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDHEDEFOKULBOLUMLERI_BYHEDEFOKULIDMESLEKIDFAKULTEID);
            this.AddInParameter(_cmd, FIELD_HEDEFOKULID, DbType.Int32, HedefOkulID);
            this.AddInParameter(_cmd, FIELD_MESLEKID, DbType.Int32, meslekID);
            this.AddInParameter(_cmd, FIELD_FAKULTEID, DbType.Int32, fakulteID);
            return this.ExecuteDataSet(_cmd);
        }
        /// <summary>
        /// HedefOkulID'ye göre Hedef oklu bolumleri döndürür.
        /// </summary>
        /// <param name="hedefOkulID"></param>
        /// <returns></returns>
        public DataSet FindHedefOkulBolumleri_ByHedefOkulID(int hedefOkulID)
        {
            // ExecuteDataSet runs outside any try block, so a failed call throws to the caller
            // instead of returning null.
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDHEDEFOKULBOLUMLERI_BYHEDEFOKULID);
            this.AddInParameter(_cmd, FIELD_HEDEFOKULID, DbType.Int32, hedefOkulID);
            return this.ExecuteDataSet(_cmd);
        }
        /// <summary>
        /// Bolum Adina göre Hedef Okul Bolumlerini DataTable olarak geriye dönderir.
        /// </summary>
        /// <param name="bolumAdi"></param>
        /// <returns></returns>
        public DataTable FindHedefOkulBolumleriByBolumAdi(string bolumAdi)
        {
            DataTable returnData ;

            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDHEDEFOKULBOLUMLERI_BYBOLUMADI);
            // Bound as DbType.String, so the name is sent as Unicode text.
            this.AddInParameter(_cmd, FIELD_BOLUMADI, DbType.String, bolumAdi);
            try
            {
                // GetDataTableUseReader loads the rows into a DataTable. Any exception is caught
                // below and turned into null, so a null result does not tell the caller why the
                // call failed.
                returnData = this.GetDataTableUseReader(_cmd);
            }

            catch
            {
                returnData = null;
            }
            return returnData;
        }

        /// <summary>
        /// Looks up departments for a list of school IDs and a list of profession IDs. Each list is
        /// passed unparsed as one VarChar string through the SqlDbType overload of AddInParameter.
        /// Returns null if the call throws.
        /// </summary>
        public DataTable FindByOkulIdMeslekIdList(string listOkulId,string listMeslekID)
        {

            DataTable returnData ;
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDHEDEFOKULBOLUMLERIOKULIDMESLEKIDLIST);
            this.AddInParameter(_cmd, SP_PARAM_LISTOKULID, SqlDbType.VarChar, listOkulId);
            this.AddInParameter(_cmd, SP_PARAM_LISTMESLEKID, SqlDbType.VarChar, listMeslekID);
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
        /// Searches departments for a student and stores the result. The nullable flags send a null
        /// value when no filter is wanted. Department names go as NVarChar so that non-ASCII
        /// characters survive, while the ID and duration lists go as VarChar. A failure is thrown
        /// to the caller; a result with no rows comes back as null.
        /// </summary>
        public DataTable FindAndSaveByHedefOkulIdBolumAdiListOgretimSuresiIsNewIsQuotaFullPuanSiraAraliklariOgrenciId(string listHedefOkulID, string listBolumAdi, string listOgretimSuresi, bool? isNew
                                                                                                                    , bool? isQuotaFull, string puanSiraAraliklari, string ogrenciId)
        {
            DataTable returnData ;
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDANDSAVEHEDEFOKULBOLUMLERIHEDEFOKULIDBOLUMADILISTOGRETIMSURESIISNEWISQUOTAFULLPUANSIRAARALIKLARIOGRENCIID);
            // Only the department-name list goes as NVarChar, and the other lists go as VarChar,
            // so they must hold plain characters such as digits and separators.
            this.AddInParameter(_cmd, SP_PARAM_LISTHEDEFOKULID, SqlDbType.VarChar, listHedefOkulID);
            this.AddInParameter(_cmd, SP_PARAM_LISTBOLUMADI, SqlDbType.NVarChar, listBolumAdi);
            this.AddInParameter(_cmd, SP_PARAM_LISTOGRETIMSURESI, SqlDbType.VarChar, listOgretimSuresi);
            this.AddInParameter(_cmd, SP_PARAM_ISNEW, DbType.Boolean, isNew);
            this.AddInParameter(_cmd, SP_PARAM_ISQUOTAFULL, DbType.Boolean, isQuotaFull);
            // The score and rank ranges travel as one XML document string, bound as DbType.Xml.
            this.AddInParameter(_cmd, SP_PARAM_PUANSIRAARALIKLARI, DbType.Xml, puanSiraAraliklari);
            // The student ID string is converted with GuidIDConverter before it is bound as a
            // Guid.
            this.AddInParameter(_cmd,SP_PARAM_OGRENCIID, DbType.Guid, this.GuidIDConverter(ogrenciId));
            try
            {
                returnData = this.GetDataTableUseReader(_cmd); 
            }

            catch
            {
                throw;
            }
            return returnData;
        }

        /// <summary>
        /// Sends an XML document of school type IDs and reads back one DataRow through GetDataRow.
        /// Returns null when the call throws.
        /// </summary>
        public DataRow GetMaxHedefOkulBolumIDByOkulTurIdXml(string xmlDoc)
        {
            DataRow returnData ;

            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_GETMAXHEDEFOKULBOLUMID_BYHEDEFOKULTURIDXML);
            this.AddInParameter(_cmd, SP_PARAM_XMLDATA, DbType.Xml, xmlDoc);
            try
            {
                returnData = this.GetDataRow(_cmd);
            }

            catch
            {
                returnData = null;
            }
            return returnData; 

        }

        /// <summary>
        /// Takes the school type IDs as one VarChar list string and returns the matching department
        /// rows, or null on any exception.
        /// </summary>
        public DataTable FindHedefOkulBolumleriByOkulTurIdList(string listOkulTurId)
        {
            DataTable returnData ;

            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDHEDEFOKULBOLUMLERI_BYHEDEFOKULTURIDLIST);
            this.AddInParameter(_cmd, SP_PARAM_LISTOKULTURID, SqlDbType.VarChar, listOkulTurId);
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
        /// Uses the same ListOkulTurID parameter as FindHedefOkulBolumleriByOkulTurIdList but calls
        /// the score-type procedure. Returns its rows, or null on any exception.
        /// </summary>
        public DataTable FindPuanTipleriByOkulTurIdList(string listOkulTurId)
        {
            DataTable returnData ;

            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDPUANTIPLERI_BYHEDEFOKULTURIDLIST);
            this.AddInParameter(_cmd, SP_PARAM_LISTOKULTURID, SqlDbType.VarChar, listOkulTurId);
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

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
 	        throw new Exception("The method or operation is not implemented.");
        }

        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE;}
        }

        public override string GetGetProcedureName
        {
            // Gives MaintainableDAL the single-row get procedure name.
            get { return PROCEDURE_GET;}
        }

        public override string GetIDFieldName
        {
            // Reports HedefOkulBolumID to MaintainableDAL as the key column.
            get { return FIELD_HEDEFOKULBOLUMID;}
        }

        public override string GetTableName
        {
            // Table name returned to MaintainableDAL.
            get { return TABLE_NAME; }
        }

    }
}
