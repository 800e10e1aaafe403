/*
 * Stores and reads a student's target school departments through stored procedures. Save writes
 * one goal record from a dictionary that maps column names to values, and returns its ID. The Find
 * methods return DataSets: goals by user, goals by goal ID with a tracking method, or target
 * schools by province, school type and profession. Parameter names come from this class's FIELD_
 * constants or from new instances of other DAL classes, so they must match the names the
 * procedures declare.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data;
using BelteRio.GNL.Data;

namespace BelteRio.YNL.Data
{
    public class OgrenciOkulHedefleriDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "YNL_OgrenciOkulHedefleri";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_DELETE = "PRC_YNL_OgrenciOkulHedefleri_Delete";
        private const string PROCEDURE_SAVE = "PRC_YNL_OgrenciOkulHedefleri_Save";
        
        private const string PROCEDURE_FINDOGRENCIOKULHEDEFLERI_BYUSERID = "PRC_YNL_FindOgrenciOkulHedefleri_ByUserID";
        private const string PROCEDURE_FINDHEDEFOKULLAR_BYILIDHEDEFOKULTURIDMESLEKID = "PRC_YNL_FindHedefOkullar_ByIlIDHedefOkulTurIDMeslekID";
        private const string PROCEDURE_FINDOGRENCIOKULHEDEFLERI_BYUSERIDHEDEFIZLEMEYONTEMID = "PRC_YNL_FindOgrenciOkulHedefleri_ByUserIDHedefIzlemeYontemID";
        private const string PROCEDURE_FINDOGRENCIOKULHEDEFLERI_BYOGRENCIOKULHEDEFIDHEDEFIZLEMEYONTEMID = "PRC_YNL_FindOgrenciOkulHedefleri_ByOgrenciOkulHedefIDHedefIzlemeYontemID";

        /// <summary>
        /// Column names. They are also the dictionary keys Save reads and the parameter names it
        /// binds.
        /// </summary>
        public readonly string FIELD_OGRENCIOKULHEDEFID = "OgrenciOkulHedefID";
        public readonly string FIELD_USERID = "UserID";
        public readonly string FIELD_HEDEFOKULBOLUMID = "HedefOkulBolumID";
        public readonly string FIELD_OKULHEDEFSINAVTURID = "OkulHedefSinavTurID";
        public readonly string FIELD_PUANTIPID = "PuanTipID";
        public readonly string FIELD_MINPUAN = "MinPuan";
        public readonly string FIELD_SIRA = "Sira";
        public readonly string FIELD_HEDEFOKULTURID = "HedefOkulTurID";       
        public readonly string  SP_FIELD_HEDEFIZLEMEYONTEMID = "HedefIzlemeYontemID";

        /// <summary>
        /// Expects the keys OgrenciOkulHedefID, UserID, HedefOkulBolumID, OkulHedefSinavTurID,
        /// PuanTipID, MinPuan and Sira. The two ID entries are read with ToString, so a missing or
        /// null entry throws before any database call.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_SAVE);
            // Bound as InputOutput: the converted ID goes in, and the procedure can write back the
            // ID of the saved row. Save returns that value after execution.
            this.AddParameter(_cmd, FIELD_OGRENCIOKULHEDEFID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OGRENCIOKULHEDEFID, DataRowVersion.Default, this.GuidIDConverter(parameterArray[FIELD_OGRENCIOKULHEDEFID].ToString()));
            this.AddInParameter(_cmd, FIELD_USERID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            // Unboxing casts: each value must be a boxed int, so a short, long or string here
            // throws InvalidCastException.
            this.AddInParameter(_cmd, FIELD_HEDEFOKULBOLUMID, DbType.Int32, (int)parameterArray[FIELD_HEDEFOKULBOLUMID]);
            this.AddInParameter(_cmd, FIELD_OKULHEDEFSINAVTURID, DbType.Int32, (int)parameterArray[FIELD_OKULHEDEFSINAVTURID]);
            // A missing or null PuanTipID is sent as a null parameter instead of failing the cast.
            // Sira below is handled the same way.
            if (parameterArray[FIELD_PUANTIPID] == null)
                this.AddInParameter(_cmd, FIELD_PUANTIPID, DbType.Int32, null);
            else
                this.AddInParameter(_cmd, FIELD_PUANTIPID, DbType.Int32, (int)parameterArray[FIELD_PUANTIPID]);
            // MinPuan is passed exactly as stored in the dictionary, with no conversion or null
            // check.
            this.AddInParameter(_cmd, FIELD_MINPUAN, DbType.Decimal, parameterArray[FIELD_MINPUAN]);
            if (parameterArray[FIELD_SIRA] == null)
                this.AddInParameter(_cmd, FIELD_SIRA, DbType.Int32, null);
            else
                this.AddInParameter(_cmd, FIELD_SIRA, DbType.Int32, (int)parameterArray[FIELD_SIRA]);
            // Runs inside the caller's transaction, so the write commits or rolls back with it.
            // The output ID can be read only after this call.
            this.ExecuteNonQuery(_cmd, transaction);
            return this.GetParameterValue(_cmd, FIELD_OGRENCIOKULHEDEFID).ToString();
        }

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
            // Key column reported to MaintainableDAL. It is the same parameter that Save binds as
            // InputOutput and returns.
            get {return FIELD_OGRENCIOKULHEDEFID;}
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public DataSet FindOgrenciOkulHedefleri_ByOgrenciOkulHedefIDHedefIzlemeYontemID(string OgrenciOkulHedefID, YNL.Enumaration.SBSHedefIzlemeYontemleri SBSHedefIzlemeYontemi)
        {
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDOGRENCIOKULHEDEFLERI_BYOGRENCIOKULHEDEFIDHEDEFIZLEMEYONTEMID);
            this.AddInParameter(_cmd, FIELD_OGRENCIOKULHEDEFID, DbType.Guid, this.GuidIDConverter(OgrenciOkulHedefID));
            // The enum value is cast to short to fit the Int16 parameter; for example, a member
            // with value 2 is sent as 2.
            this.AddInParameter(_cmd, SP_FIELD_HEDEFIZLEMEYONTEMID, DbType.Int16, (short)SBSHedefIzlemeYontemi);
            return this.ExecuteDataSet(_cmd);
        }

        public DataSet PRC_YNL_FindOgrenciOkulHedefleri_ByUserIDHedefIzlemeYontemID(string userID, YNL.Enumaration.SBSHedefIzlemeYontemleri SBSHedefIzlemeYontemi)
        {
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDOGRENCIOKULHEDEFLERI_BYUSERIDHEDEFIZLEMEYONTEMID);
            // The UserID parameter name is read from a new PortalUsersDAL instance, and the ID
            // string is converted with GuidIDConverter.
            this.AddInParameter(_cmd, new PortalUsersDAL().FIELD_USERID, DbType.Guid, this.GuidIDConverter(userID));
            this.AddInParameter(_cmd, SP_FIELD_HEDEFIZLEMEYONTEMID, DbType.Int16, (short)SBSHedefIzlemeYontemi);
            return this.ExecuteDataSet(_cmd);
        }

        public DataSet FindHedefOkullar_ByIlIDHedefOkulTurIDMeslekID(int IlID, int HedefOkulTurID, int MeslekID)
        {
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDHEDEFOKULLAR_BYILIDHEDEFOKULTURIDMESLEKID);
            // The three int arguments are bound as Int16 parameters. The province and profession
            // parameter names come from new IlDAL and MesleklerDAL instances.
            this.AddInParameter(_cmd, new IlDAL().FIELD_IL_ID , DbType.Int16, IlID);
            this.AddInParameter(_cmd,FIELD_HEDEFOKULTURID , DbType.Int16,HedefOkulTurID);
            this.AddInParameter(_cmd, new MesleklerDAL().FIELD_MESLEKID , DbType.Int16, MeslekID);
            return this.ExecuteDataSet(_cmd);
        }
        /// <summary>
        /// Ogrenci Okul Hedeflerini userID ile geriye dataSet döndürür.
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DataSet FindOgrenciOkulHedefleri_ByUserID(string userID)
        {
            DbCommand _cmd = this.GetStoredProcCommand(PROCEDURE_FINDOGRENCIOKULHEDEFLERI_BYUSERID);
            // The user ID string goes through GuidIDConverter and is bound as a Guid under the
            // PortalUsersDAL column name.
            this.AddInParameter(_cmd, new PortalUsersDAL().FIELD_USERID, DbType.Guid, this.GuidIDConverter(userID));
            return this.ExecuteDataSet(_cmd);
        }
    }
}
