/*
 * Gives LookupDAL its value field and cache key, but does its real work through its own methods.
 * Three finders bind an OkulID, an EgitimYillari value and, in one of them, an Aktif flag.
 * GetLastYear returns a single row or null. Save turns a dictionary into parameters and returns
 * the EgitimDonemiID that the procedure writes back. Every method converts the OkulID string with
 * GuidIDConverter and passes the EgitimYillari enum as its integer value. The public FIELD_ names
 * are both the dictionary keys for Save and the parameter names.
 */
namespace BelteRio.GNL.Data
{
    using BelteRio.GNL.Enumeration;
    using System;
    using System.Data;
    using System.Data.Common;

    public class EgitimDonemleriDAL : LookupDAL
    {
        public readonly string FIELD_AKTIF = "Aktif";
        public readonly string FIELD_BASLANGICTARIHI = "BaslangicTarihi";
        public readonly string FIELD_BITISTARIHI = "BitisTarihi";
        public readonly string FIELD_DERSYILIID = "DersYiliID";
        public readonly string FIELD_DONEM1BASLANGICTARIHI = "Donem1BaslangicTarihi";
        public readonly string FIELD_DONEM1BITISTARIHI = "Donem1BitisTarihi";
        public readonly string FIELD_DONEM2BASLANGICTARIHI = "Donem2BaslangicTarihi";
        public readonly string FIELD_DONEM2BITISTARIHI = "Donem2BitisTarihi";
        public readonly string FIELD_DONEMID = "DonemID";
        public readonly string FIELD_EGITIMDONEMIID = "EgitimDonemiID";
        private const string FIELD_EGITIMYILIACIKLAMA = "";
        public readonly string FIELD_EGITIMYILIID = "EgitimYiliID";
        public readonly string FIELD_HAFTASAYISI = "HaftaSayisi";
        public readonly string FIELD_OKULID = "OkulID";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_FIND_BYOKULIDEGITIMYILIID = "PRC_GNL_EgitimDonemleri_FindByOkulIDEgitimYiliID";
        private const string PROCEDURE_FIND_BYOKULIDEGITIMYILIIDAKTIF = "PRC_GNL_EgitimDonemleri_FindByOkulIDEgitimYiliIDAktif";
        private const string PROCEDURE_FIND_EGITIMYILLARI_BYOKULID = "PRC_GNL_EgitimYillari_FindByOkulID";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_GETLASTYEAR = "PRC_GNL_EgitimDonemleri_GetLastYear";
        private const string PROCEDURE_SAVE = "PRC_GNL_EgitimDonemleri_Save";
        private const string TABLE_NAME = "GNL_EgitimDonemleri";

        public override string CacheItemKey
        {
            get
            {
                return "EGITIMYILI";
            }
        }

        public override string GetFindProcedureName
        {
            get
            {
                return "";
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return "";
            }
        }

        public override string GetTextFieldName
        {
            get
            {
                return "";
            }
        }

        public override string GetValueFieldName
        {
            get
            {
                return this.FIELD_EGITIMYILIID;
            }
        }

        /// <summary>
        /// The enum is cast to int and bound as Int32, so the procedure receives the enum's numeric
        /// value, not its name.
        /// </summary>
        public DataSet Find_ByOkulIDEgitimYiliID(string okulID, EgitimYillari egitimYili)
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_EgitimDonemleri_FindByOkulIDEgitimYiliID");
            base.AddInParameter(storedProcCommand, this.FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            base.AddInParameter(storedProcCommand, this.FIELD_EGITIMYILIID, DbType.Int32, (int) egitimYili);
            return base.ExecuteDataSet(storedProcCommand);
        }

        /// <summary>
        /// Same as Find_ByOkulIDEgitimYiliID, plus an Aktif parameter taken from the bool argument.
        /// </summary>
        public DataSet Find_ByOkulIDEgitimYiliIDAktif(string okulID, EgitimYillari EgitimYili, bool Aktif)
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_EgitimDonemleri_FindByOkulIDEgitimYiliIDAktif");
            base.AddInParameter(storedProcCommand, this.FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            base.AddInParameter(storedProcCommand, this.FIELD_EGITIMYILIID, DbType.Int32, (int) EgitimYili);
            base.AddInParameter(storedProcCommand, this.FIELD_AKTIF, DbType.Int32, Aktif);
            return base.ExecuteDataSet(storedProcCommand);
        }

        /// <summary>
        /// Lists EgitimYili rows for one OkulID using the EgitimYillari procedure rather than an
        /// EgitimDonemleri one.
        /// </summary>
        public DataSet Find_EgitimYillariByOkulID(string okulID)
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_EgitimYillari_FindByOkulID");
            base.AddInParameter(storedProcCommand, this.FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            return base.ExecuteDataSet(storedProcCommand);
        }

        /// <summary>
        /// Expects the first result table to hold exactly one row. Zero rows, or for example two
        /// rows, both give null, so callers must check for null rather than for an empty row. A
        /// result with no tables at all makes Tables[0] throw.
        /// </summary>
        public DataRow GetLastYear(string okulID)
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_EgitimDonemleri_GetLastYear");
            base.AddInParameter(storedProcCommand, this.FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            DataSet set = base.ExecuteDataSet(storedProcCommand);
            if (set.Tables[0].Rows.Count != 1)
            {
                return null;
            }
            return set.Tables[0].Rows[0];
        }

        /// <summary>
        /// Every key is read from the dictionary. Numeric and date entries go through Convert,
        /// which turns a null entry into 0, DateTime.MinValue or false. The two ID entries use
        /// ToString and throw on null. String entries must parse, for example "2" for DonemID.
        /// </summary>
        public string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            string str;
            try
            {
                DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_EgitimDonemleri_Save");
                // EgitimDonemiID is input-output so the procedure can return the ID it stored; the
                // value is read back after the call.
                base.AddParameter(storedProcCommand, this.FIELD_EGITIMDONEMIID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_EGITIMDONEMIID, DataRowVersion.Default, GuidIDConverter(parameterArray[this.FIELD_EGITIMDONEMIID].ToString()));
                base.AddInParameter(storedProcCommand, this.FIELD_OKULID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_OKULID].ToString()));
                base.AddInParameter(storedProcCommand, this.FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_EGITIMYILIID]));
                base.AddInParameter(storedProcCommand, this.FIELD_DONEMID, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_DONEMID]));
                // DateTime.MinValue means no date. A missing or null entry converts to MinValue
                // and is sent as a null parameter instead, while any other date is sent as is.
                if (Convert.ToDateTime(parameterArray[this.FIELD_BASLANGICTARIHI]) != DateTime.MinValue)
                {
                    base.AddInParameter(storedProcCommand, this.FIELD_BASLANGICTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[this.FIELD_BASLANGICTARIHI]));
                }
                else
                {
                    base.AddInParameter(storedProcCommand, this.FIELD_BASLANGICTARIHI, DbType.DateTime, (object) null);
                }
                // The end date follows the same rule: MinValue is sent as null.
                if (Convert.ToDateTime(parameterArray[this.FIELD_BITISTARIHI]) != DateTime.MinValue)
                {
                    base.AddInParameter(storedProcCommand, this.FIELD_BITISTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[this.FIELD_BITISTARIHI]));
                }
                else
                {
                    base.AddInParameter(storedProcCommand, this.FIELD_BITISTARIHI, DbType.DateTime, (object) null);
                }
                // HaftaSayisi goes through Convert.ToInt32, so a null entry is saved as 0.
                base.AddInParameter(storedProcCommand, this.FIELD_HAFTASAYISI, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_HAFTASAYISI]));
                base.AddInParameter(storedProcCommand, this.FIELD_AKTIF, DbType.Int32, Convert.ToBoolean(parameterArray[this.FIELD_AKTIF]));
                // Uses the caller's transaction, and the output ID is read only after the command
                // has run.
                base.ExecuteNonQuery(storedProcCommand, transaction);
                str = base.GetParameterValue(storedProcCommand, this.FIELD_EGITIMDONEMIID).ToString();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return str;
        }
    }
}
