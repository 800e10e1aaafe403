/*
 * Handles course programmes in DRS_DersProgramlari, plus several lookups tied to a programme,
 * through MaintainableDAL stored procedure helpers. Save binds every value, the ID included, as a
 * plain input parameter and returns an empty string, so callers must already hold the programme ID
 * they sent. Find lists programmes for a DersYiliID. The three FindBy methods run OkulSeviyeleri
 * and Siniflar procedures filtered by programme, school, level or education year, borrowing
 * parameter names from OkulDAL and OkulSeviyeleriDAL.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Enumeration;

namespace FENRARIO.WEBDershane.Data
{
    public class DersProgramlariDAL : MaintainableDAL
    {
        #region "Constructor"

        public DersProgramlariDAL()
        {

        }

        #endregion

        #region "Stored Procedures"
        private const string TABLE_NAME = "DRS_DersProgramlari";

        private const string PROCEDURE_DELETE = "PRC_DRS_DersProgramlari_Delete";
        private const string PROCEDURE_FIND = "PRC_DRS_DersProgramlari_Find";
        private const string PROCEDURE_GET = "PRC_DRS_DersProgramlari_Get";
        private const string PROCEDURE_SAVE = "PRC_DRS_DersProgramlari_Save";
        /// <summary>
        /// These three constants name OkulSeviyeleri and Siniflar procedures, not DersProgramlari
        /// ones, so the shape of what comes back is set by those procedures rather than by this
        /// table.
        /// </summary>
        private const string PROCEDURE_FINDBYOKULIDEGITIMYILIIDDERSPROGRAMIID = "PRC_DRS_OkulSeviyeleri_FindByOkulIDEgitimYiliIDDersProgramiID";
        private const string PROCEDURE_FINDBYOKULSEVIYEIDDERSPROGRAMIID = "PRC_DRS_Siniflar_FindByOkulSeviyeIDDersProgramiID";
        private const string PROCEDURE_FINDBYDERSPROGRAMIID = "PRC_DRS_Siniflar_FindByDersProgramiID";
        #endregion

        #region "Fields"

        public readonly string FIELD_DERSPROGRAMIID = "DersProgramiID";
        public readonly string FIELD_DERSYILIID = "DersYiliID";
        public readonly string FIELD_DERSPROGRAMIADI = "DersProgramiAdi";
        public readonly string FIELD_BASLANGICTARIHI = "BaslangicTarihi";
        public readonly string FIELD_BITISTARIHI = "BitisTarihi";
        /// <summary>
        /// The constant is named FIELD_KURSTIPI, but its value, and so both the dictionary key and
        /// the parameter name, is KursTipiID.
        /// </summary>
        public readonly string FIELD_KURSTIPI = "KursTipiID";

        #endregion


        #region "Properties"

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
            get { return FIELD_DERSPROGRAMIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region "Implisit Methods"

        /// <summary>
        /// Runs the Siniflar procedure filtered only by programme ID.
        /// </summary>
        public System.Data.DataSet FindByDersProgramiID(string dersProgramiID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FINDBYDERSPROGRAMIID);
            AddInParameter(cmd, FIELD_DERSPROGRAMIID, DbType.Guid, this.GuidIDConverter(dersProgramiID));
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The level ID is bound under OkulSeviyeleriDAL's column name. A new instance is needed
        /// because that name is a readonly instance field, not a constant.
        /// </summary>
        public System.Data.DataSet FindByOkulSeviyeIDDersProgramiID(string okulSeviyeID, string dersProgramiID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FINDBYOKULSEVIYEIDDERSPROGRAMIID);
            AddInParameter(cmd, new BelteRio.GNL.Data.OkulSeviyeleriDAL().FIELD_OKULSEVIYEID, DbType.Guid, GuidIDConverter(okulSeviyeID));
            AddInParameter(cmd, FIELD_DERSPROGRAMIID, DbType.Guid, GuidIDConverter(dersProgramiID));
            return ExecuteDataSet(cmd);
        }


        /// <summary>
        /// This Find needs a DersYiliID and returns only what the procedure selects for that year,
        /// not the whole table.
        /// </summary>
        public System.Data.DataSet Find(string dersYiliID)
		{
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(cmd, FIELD_DERSYILIID, DbType.Guid, this.GuidIDConverter(dersYiliID));
			return  ExecuteDataSet(cmd);
		}

        /// <summary>
        /// egitimYili is an EgitimYillari value sent as its Int32 number under OkulSeviyeleriDAL's
        /// EgitimYiliID name. The school ID goes under OkulDAL's name and the programme ID under
        /// this class's own name.
        /// </summary>
        public System.Data.DataSet FindByOkulIDEgitimYiliIDDersProgramiID(string okulID, BelteRio.GNL.Enumeration.EgitimYillari egitimYili, string DersProgramiID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FINDBYOKULIDEGITIMYILIIDDERSPROGRAMIID);
            AddInParameter(cmd, new BelteRio.GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(cmd, new BelteRio.GNL.Data.OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYili);
            AddInParameter(cmd, FIELD_DERSPROGRAMIID, DbType.Guid, GuidIDConverter(DersProgramiID));
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Every entry read with ToString must be non-null. KursTipiID is unboxed to int, so a
        /// string such as "2" there throws InvalidCastException.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddInParameter(dbCommand, FIELD_DERSPROGRAMIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSPROGRAMIID].ToString()));
            AddInParameter(dbCommand, FIELD_DERSYILIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSYILIID].ToString()));
            AddInParameter(dbCommand, FIELD_DERSPROGRAMIADI, DbType.String, parameterArray[FIELD_DERSPROGRAMIADI].ToString());
            // Both dates round-trip through ToString and Convert.ToDateTime, so they are parsed
            // with the current culture.
            AddInParameter(dbCommand, FIELD_BASLANGICTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_BASLANGICTARIHI].ToString()));
            AddInParameter(dbCommand, FIELD_BITISTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_BITISTARIHI].ToString()));
            AddInParameter(dbCommand, FIELD_KURSTIPI, DbType.Int32, (int)parameterArray[FIELD_KURSTIPI]);
            ExecuteNonQuery(dbCommand, transaction);
            // The ID went in as input only, so no key is read back and the empty string is all a
            // caller gets.
            return "";
        }
        #endregion
    }
}
