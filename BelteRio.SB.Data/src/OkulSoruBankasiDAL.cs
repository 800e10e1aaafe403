/*
 * Works on the SB_OkulSoruBankalari table on top of MaintainableDAL. Save writes one bank row,
 * three Find methods list banks by school or by user, five report methods run statistics
 * procedures, and DeleteByUserId removes rows for one user within a caller's transaction. Each
 * method builds a stored procedure command and binds string IDs as Guid parameters through
 * GuidIDConverter. It then either returns the resulting DataSet or executes with no result set.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.SB.Data
{
    public class OkulSoruBankasiDAL : MaintainableDAL
    {
        #region Constant"s

        private const string TABLE_NAME                      = "SB_OkulSoruBankalari";

        private const string PROCEDURE_DELETE                = "";
        private const string PROCEDURE_FINDBYOKULID           = "PRC_SB_OkulSoruBankalari_FindByOkulID";
        private const string PROCEDURE_FINDBYUSERID          = "PRC_SB_OkulSoruBankalari_FindByUserID";
        private const string PROCEDURE_FINDALLBYUSERID       = "PRC_SB_OkulSoruBankalari_FindAllByUserID";
        private const string PROCEDURE_GET                   = "";
        private const string PROCEDURE_SAVE                  = "PRC_SB_OkulSoruBankalari_Save";
        private const string PROCEDURE_KULLANIMISTATISTIKLERI_RPT = "PRC_SB_RPT_SoruBankasiSoruKullaniciIstatistikleri_FindByOkulIDOkulSoruBankaID"; 
        private const string PROCEDURE_SORUBANKASINIKULLANANSAYILARI_RPT = "PRC_SB_RPT_SoruBankasiKullananSayilari_FindByOkulID";
        private const string PROCEDURE_KOMISYONSORUISTATISTIKLERI_RPT    = "PRC_SB_RPT_OkulSoruBankalari_FindKomisyonSoruIstatistikByOkulID";
        private const string PROCEDURE_OGRETMENSORUISTATISTIKLERI_RPT    = "PRC_SB_RPT_OkulSoruBankalari_FindOgretmenSoruIstatistikByOkulID";
        private const string PROCEDURE_DERSSORUISTATISTIKLERI_RPT        = "PRC_SB_RPT_OkulSoruBankalari_FindDersSoruIstatistikByOkulSoruBankaID";
        private const string PROCEDURE_DELETEBYUSERID                    = "PRC_SB_OkulSoruBankalari_DeleteByUserID";


        /// <summary>
        /// These are public readonly instance fields, unlike the private constants above. Callers
        /// read these names from an OkulSoruBankasiDAL object, for example as keys of the
        /// dictionary passed to Save.
        /// </summary>
        public readonly string FIELD_OKULSORUBANKAID         = "OkulSoruBankaID";
        public readonly string FIELD_OKULID = "OkulID";
        public readonly string FIELD_USERID                 = "UserID";
        public readonly string FIELD_BANKAADI                = "BankaAdi";
        public readonly string FIELD_OLUSTURULMATARIHI       = "OlusturulmaTarihi";
        public readonly string FIELD_ISAKTIF                 = "isAktif";
        /// <summary>
        /// No method in this class binds the SP_FIELD_ names as parameters; they are exposed only
        /// as names for callers.
        /// </summary>
        public readonly string SP_FIELD_KOMISYONUYESAYISI     = "KomisyonUyeSayisi";
        public readonly string SP_FIELD_SORUEKLEMEYETKISINESAHIPKISISAYISI = "SoruEklemeYetkisineSahipKisiSayisi";
        public readonly string SP_FIELD_KITAPCIKOLUSTURMAYETKISINESAHIPKISISAYISI = "KitapcikOlusturmaYetkisineSahipKisiSayisi";
        public readonly string SP_FIELD_SORUBANKASININKULLANIMINIDURDURANKISISAYISI ="SoruBankasiKullanimiDurduranKisiSayisi";
        public readonly string SP_FIELD_TOPLAMKULLANICISAYISI = "ToplamKullaniciSayisi";
        public readonly string SP_FIELD_ONAYBEKLEYENSORUSAYISI = "OnayBekleyenSoruSayisi";
        public readonly string SP_FIELD_ONAYLANMISSORUSAYISI = "OnaylanmisSoruSayisi";
        public readonly string SP_FIELD_IADEEDILENSORUSAYISI         = "IadeEdilenSoruSayisi";
        public readonly string SP_FIELD_BANKADAKITOPLAMSORUSAYISI = "BankadakiToplamSoruSayisi";
        public readonly string SP_FIELD_OLUSTURULANKITAPCIKSAYISI    = "OlusturulanKitapcikSayisi";
        public readonly string SP_FIELD_KULLANICISAYISI              = "KullaniciSayisi";
        public readonly string SP_FIELD_TARIH                        = "Tarih";
        public readonly string SP_FIELD_ONAYLANANSORUSAYISI          = "OnaylananSoruSayisi";
        public readonly string SP_FIELD_HAMSORUSAYISI                = "HamSoruSayisi";
        public readonly string SP_FIELD_ONAYLADIGISORUSAYISI         = "OnayladigiSoruSayisi";
        public readonly string SP_FIELD_TOPLAMSORUSAYISI             = "ToplamSoruSayisi";
        
        #endregion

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
            get { return this.FIELD_OKULSORUBANKAID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // OkulSoruBankaID is InputOutput: the caller's ID goes in through GuidIDConverter, and
            // Save returns whatever value the procedure leaves in the parameter. The dictionary
            // needs non-null entries for this key, OkulID and UserID, because ToString is called
            // on each before anything is sent.
            base.AddParameter(dbCmd,
                              this.FIELD_OKULSORUBANKAID,
                              DbType.Guid,
                              System.Data.ParameterDirection.InputOutput,
                              this.FIELD_OKULSORUBANKAID,
                              DataRowVersion.Default,
                              base.GuidIDConverter(parameterArray[this.FIELD_OKULSORUBANKAID].ToString()));

            base.AddInParameter(dbCmd, this.FIELD_OKULID, DbType.Guid, base.GuidIDConverter(parameterArray[this.FIELD_OKULID].ToString()));
            base.AddInParameter(dbCmd, this.FIELD_USERID, DbType.Guid, base.GuidIDConverter(parameterArray[this.FIELD_USERID].ToString()));
            // BankaAdi and isAktif go in as raw dictionary objects. isAktif is declared Boolean
            // but is not converted here, so what is bound is whatever object the caller placed in
            // the dictionary.
            base.AddInParameter(dbCmd, this.FIELD_BANKAADI, DbType.String, parameterArray[this.FIELD_BANKAADI]);
            base.AddInParameter(dbCmd, this.FIELD_ISAKTIF, DbType.Boolean, parameterArray[this.FIELD_ISAKTIF]);

            try
            {
                base.ExecuteNonQuery(dbCmd, transaction);

                // The returned string is the text of the output Guid; a DBNull value would give an
                // empty string.
                return GetParameterValue(dbCmd, this.FIELD_OKULSORUBANKAID).ToString();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Lists the banks of one school; the string ID is converted by GuidIDConverter and bound
        /// as a Guid.
        /// </summary>
        public DataSet Find_ByOkulID(string okulID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_FINDBYOKULID);
            base.AddInParameter(dbCmd, FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulID));

            return base.ExecuteDataSet(dbCmd);
        }

        public DataSet Find_ByUserID(string userID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_FINDBYUSERID);

            base.AddInParameter(dbCmd, FIELD_USERID, DbType.Guid, base.GuidIDConverter(userID));

            return base.ExecuteDataSet(dbCmd);
        }

        /// <summary>
        /// Takes the same parameter as Find_ByUserID but runs the FindAllByUserID procedure, so any
        /// difference between the two result sets comes from the procedures, not from this code.
        /// </summary>
        public DataSet Find_AllByUserID(string userID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_FINDALLBYUSERID);

            base.AddInParameter(dbCmd, FIELD_USERID, DbType.Guid, base.GuidIDConverter(userID));

            return base.ExecuteDataSet(dbCmd);
        }

        /// <summary>
        /// Both IDs are bound as Guids, school first and then bank. The parameter names come from
        /// the same fields Save uses, so renaming a field also renames the procedure parameter.
        /// </summary>
        public DataSet Find_KullanimIstatistikleri(String okulID, String okulSoruBankaID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_KULLANIMISTATISTIKLERI_RPT);

            base.AddInParameter(dbCmd, FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulID));
            base.AddInParameter(dbCmd, FIELD_OKULSORUBANKAID, DbType.Guid, base.GuidIDConverter(okulSoruBankaID));

            return base.ExecuteDataSet(dbCmd);
        }

        public DataSet Find_SoruBankasiniKullananSayilari(String okulID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_SORUBANKASINIKULLANANSAYILARI_RPT);

            base.AddInParameter(dbCmd, FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulID));

            return base.ExecuteDataSet(dbCmd);
        }

        /// <summary>
        /// This report and the next one take only the school ID as input and return the procedure's
        /// DataSet unchanged.
        /// </summary>
        public DataSet Find_OgretmenSoruIstatistikleri(String okulID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_OGRETMENSORUISTATISTIKLERI_RPT);

            base.AddInParameter(dbCmd, FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulID));

            return base.ExecuteDataSet(dbCmd);
        }

        public DataSet Find_KomisyonSoruIstatistikleri(String okulID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_KOMISYONSORUISTATISTIKLERI_RPT);

            base.AddInParameter(dbCmd, FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulID));

            return base.ExecuteDataSet(dbCmd);
        }

        /// <summary>
        /// The education year enum is sent as its underlying integer; for example, a member with
        /// value 3 is bound as Int32 3. The parameter name is read from a new OkulSeviyeleriDAL
        /// instance, because FIELD_EGITIMYILIID is reached through an instance of that class.
        /// </summary>
        public DataSet Find_DersSoruIstatistikleri(String okulSoruBankaID, EgitimYillari egitimYiliID)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_DERSSORUISTATISTIKLERI_RPT);

            base.AddInParameter(dbCmd, FIELD_OKULSORUBANKAID, DbType.Guid, base.GuidIDConverter(okulSoruBankaID));
            base.AddInParameter(dbCmd, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYiliID);

            return base.ExecuteDataSet(dbCmd);
        }

        /// <summary>
        /// The caller owns the transaction; this method neither commits nor rolls it back, and it
        /// returns nothing.
        /// </summary>
        public void DeleteByUserId(string userId, System.Data.Common.DbTransaction transaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_DELETEBYUSERID);

            base.AddInParameter(dbCmd, FIELD_USERID, DbType.Guid, base.GuidIDConverter(userId));

            base.ExecuteNonQuery(dbCmd, transaction);
        }
    }
}
