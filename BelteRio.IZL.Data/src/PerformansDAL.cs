/*
 * Reads success reports from a family of stored procedures, one query method per procedure, each
 * returning a DataSet. Every query method builds a command from one procedure-name constant, adds
 * typed input parameters, and runs it through the inherited ExecuteDataSet. Parameter names are
 * not literals: they come from field-name members of other DAL classes, each instantiated on the
 * spot, so renaming such a field renames the parameter sent to the procedure. String IDs pass
 * through the inherited GuidIDConverter into Guid parameters, and enum arguments such as
 * SinavTurleri, EgitimYillari and Seviyeler are sent as their integer values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Enumeration;

namespace BelteRio.IZL.Data
{
    /// <summary>
    /// ProcedureTableAdapter for IZL_Performanslar
    /// </summary>
    /// <history>
    /// [Tanimlama] 11.08.2011 18:05:05 Created.
    /// </history>
    public class PerformansDAL : GNL.Data.MaintainableDAL
    {
        #region Constants
        /// <summary>
        /// GetTableName returns this value to the base class.
        /// </summary>
        private const string TABLE_NAME = "IZL_Performanslar";
        /// <summary>
        /// Delete, get and save names are empty. Find reads the yearly averages; the specific PRC_IZL_
        /// procedures below give the exam successes.
        /// </summary>
        private const string PROCEDURE_DELETE = @"";
        /// <summary>
        /// Find uses this procedure and attaches no parameters to it.
        /// </summary>
        private const string PROCEDURE_FIND = @"PRC_IZL_Performans_Find";
        private const string PROCEDURE_GET = @"";
        private const string PROCEDURE_SAVE = @"";
        /// <summary>
        /// From here down, each constant is read by exactly one query method below, so a procedure
        /// renamed in the database needs only one change here.
        /// </summary>
        private const string PROCEDURE_FINDGENELSINAVBASARILARI_BYKURUMID = @"PRC_IZL_FindGenelSinavBasarilari_ByKurumID";
        private const string PROCEDURE_FINDOKULSINAVBASARILARI_BYOKULID = @"PRC_IZL_FindOkulSinavBasarilari_ByOkulID";
        private const string PROCEDURE_FINDSINAVSINIFBASARILARI_FINDBYSINAVIDOKULID = @"PRC_IZL_SinavSinifBasarilari_FindBySinavIDOkulID";
        private const string PROCEDURE_FINDSINAVSINIFOGRENCIBASARILARI_FINDBYSINAVIDOKULIDSINIFID = @"PRC_IZL_SinavSinifOgrenciBasarilari_FindBySinavIDOkulIDSinifID";
        private const string PROCEDURE_FINDSINAVOGRENCIBASARISI_FINDBYSINAVOGRENCIID = @"PRC_IZL_SinavOgrenciBasarisi_FindBySinavOgrenciID";
        private const string PROCEDURE_FINDOKULDERSBASARILARI_BYOKULID = @"PRC_IZL_FindOkulDersBasarilari_ByOkulID";
        private const string PROCEDURE_PRC_FINDOKULDERSEGITIMYILIBASARILARI_BYOKULIDDERSID = @"PRC_IZL_FindOkulDersEgitimYiliBasarilari_ByOkulIDDersID";
        private const string PROCEDURE_PRC_FINDOKULDERSEGITIMYILISINIFBASARILARI_BYOKULIDDERSIDEGITIMYILIID = @"PRC_IZL_FindOkulDersEgitimYiliSinifBasarilari_ByOkulIDDersIDEgitimYiliID";
        private const string PROCEDURE_PRC_FINDOGRENCIDERSEGITIMYILIBASARILARI_BYOKULIDDERSIDEGITIMYILIIDSINIFID = @"PRC_IZL_FindOgrenciDersEgitimYiliBasarilari_ByOkulIDDersIDEgitimYiliIDSinifID";
        private const string PROCEDURE_PRC_FINDOGRENCIDERSEGITIMYILISINAVLARI_BYDERSIDEGITIMYILIIDUSERID = @"PRC_IZL_FindOgrenciDersEgitimYiliSinavlari_ByDersIDEgitimYiliIDUserID";
        private const string PROCEDURE_PRC_FINDOKULDERSEGITIMYILISINAVBASARILARI_BYOKULIDDERSIDEGITIMYILIID = @"PRC_IZL_FindOkulDersEgitimYiliSinavBasarilari_ByOkulIDDersIDEgitimYiliID";
        private const string PROCEDURE_PRC_FINDOKULDERSEGITIMYILISINIFSINAVBASARILARI_BYOKULIDDERSIDSINIFIDEGITIMYILIID = @"PRC_IZL_FindOkulDersEgitimYiliSinifSinavBasarilari_ByOkulIDDersIDSinifIDEgitimYiliID";
        private const string PROCEDURE_PRC_FINDOKULEGITIMYILISEVIYEBASARILARI_BYOKULIDEGITIMYILIID = @"PRC_IZL_FindOkulEgitimYiliSeviyeBasarilari_ByOkulIDEgitimYiliID";
        private const string PROCEDURE_PRC_FINDOKULEGITIMYILISEVIYESINIFBASARILARI_BYOKULIDEGITIMYILIIDSEVIYEID = @"PRC_IZL_FindOkulEgitimYiliSeviyeSinifBasarilari_ByOkulIDEgitimYiliIDSeviyeID";
        private const string PROCEDURE_PRC_FINDSINIFOGRENCILERI_BYSINIFIDEGITIMYILIID = @"PRC_IZL_FindSinifOgrencileri_BySinifIDEgitimYiliID";
        private const string PROCEDURE_PRC_FINDSINIFDERSBASARILARI_BYSINIFIDEGITIMYILIID = @"PRC_IZL_FindSinifDersBasarilari_BySinifIDEgitimYiliID";
        private const string PROCEDURE_PRC_OGRENCIEGITIMYILISINAVLARI_BYOGRENCIIDEGITIMYILIID = @"PRC_IZL_OgrenciEgitimYiliSinavlari_ByOgrenciIDEgitimYiliID";
        private const string PROCEDURE_PRC_FINDOGRENCIDERSLERI_BYOGRENCIIDEGITIMYILIID = @"PRC_IZL_FindOgrenciDersleri_ByOgrenciIDEgitimYiliID";
        private const string PROCEDURE_PRC_OGRENCIDERSEGITIMYILISINAVLARI_BYOGRENCIIDDERSIDEGITIMYILIID = @"PRC_IZL_OgrenciDersEgitimYiliSinavlari_ByOgrenciIDDersIDEgitimYiliID";
        private const string PROCEDURE_PRC_OGRENCIEGITIMYILIDERSSBSSINAVBASARILARI_BYOGRENCIIDEGITIMYILIID = @"PRC_IZL_OgrenciEgitimYiliDersSBSSinavBasarilari_ByOgrenciIDEgitimYiliID";
        #endregion

        #region Field names
        /// <summary>
        /// These are public so callers reading the returned rows can refer to columns by these
        /// strings rather than literals.
        /// </summary>
        public readonly string FIELD_DERSKODU = "DersKodu";
        public readonly string FIELD_DERSADI = "DersAdi";
        public readonly string FIELD_SEVIYE = "Seviye";
        public readonly string FIELD_SINAV = "Sinav";
        public readonly string FIELD_PROJE = "Proje";
        public readonly string FIELD_ETKINLIK = "Etkinlik";
        public readonly string FIELD_PERFORMANS = "Performans";
        public readonly string FIELD_ORTALAMA = "Ortalama";
        public readonly string FIELD_BASARIYUZDE = "BasariYuzde";
        /// <summary>
        /// This string is also sent as a parameter name. Six query methods pass the isOkulSirali
        /// flag under it, so changing it changes what those procedures receive.
        /// </summary>
        public readonly string FIELD_ISOKULSIRALI = "isOkulSirali";
        #endregion

        #region Required Implementations
        /// <summary>
        /// The base class reads the delete and get procedure names through these two overrides.
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        /// <summary>
        /// returns ID field's name
        /// </summary>
        public override string GetIDFieldName
        {
            // DersKodu is the column the base class is told to treat as the key.
            get { return FIELD_DERSKODU; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// The courses' averages by level: exam, project, activity, performance and overall.
        /// </summary>
        public DataSet Find()
        {
            // No parameters are sent, so the whole result of the procedure comes back without
            // filtering from this side.
            return ExecuteDataSet(GetStoredProcCommand(PROCEDURE_FIND));
        }

        /// <summary>
        /// This sends two parameters, the Okul ID as a Guid and the exam type as Int32. Unlike the
        /// Kurum-level query below, it sends no isOkulSirali flag.
        /// </summary>
        public DataSet FindOkulSinavBasarilari_ByOkulID(string okulID, SinavTurleri sinavTurID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDOKULSINAVBASARILARI_BYOKULID);
            // The parameter name comes from a new OkulDAL created only to read FIELD_OKUL_ID. The
            // same pattern repeats for every borrowed name in this class.
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            // The SinavTurleri value is cast to int. For example, a member whose underlying value
            // is 2 is sent as 2, under SinavlarDAL's FIELD_SINAVTURID name.
            AddInParameter(dbCommand, new SNV.Data.SinavlarDAL().FIELD_SINAVTURID, DbType.Int32, (int)sinavTurID);
            return ExecuteDataSet(dbCommand);
        }
        public DataSet FindGenelSinavBasarilari_ByKurumID(string kurumID, bool isOkulSirali, SinavTurleri sinavTurID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDGENELSINAVBASARILARI_BYKURUMID);
            AddInParameter(dbCommand, new GNL.Data.KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            // The bool is sent as an Int32 flag, with true as 1 and false as 0.
            // FindSinifDersBasarilari and FindSinifOgrencileri send the same flag typed
            // DbType.Boolean instead, so check which form a procedure takes before copying a call.
            AddInParameter(dbCommand, FIELD_ISOKULSIRALI, DbType.Int32, isOkulSirali ? 1 : 0);
            AddInParameter(dbCommand, new SNV.Data.SinavlarDAL().FIELD_SINAVTURID, DbType.Int32, (int)sinavTurID);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// Parameters are added in the order exam Guid, Okul Guid, then the flag. The flag is
        /// converted to 1 or 0 as in the Kurum-level query.
        /// </summary>
        public DataSet SinavSinifBasarilari_FindBySinavIDOkulID(string sinavID, string okulID, bool isOkulSirali)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDSINAVSINIFBASARILARI_FINDBYSINAVIDOKULID);
            AddInParameter(dbCommand, new SNV.Data.SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, FIELD_ISOKULSIRALI, DbType.Int32, isOkulSirali ? 1 : 0);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// This extends the previous query with a Sinif ID named by SiniflarDAL's FIELD_SINIFID.
        /// Four parameters are sent: three Guids and the 1/0 flag.
        /// </summary>
        public DataSet SinavSinifOgrenciBasarilari_FindBySinavIDOkulIDSinifID(string sinavID, string okulID, string sinifID, bool isOkulSirali)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDSINAVSINIFOGRENCIBASARILARI_FINDBYSINAVIDOKULIDSINIFID);
            AddInParameter(dbCommand, new SNV.Data.SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, new GNL.Data.SiniflarDAL().FIELD_SINIFID, DbType.Guid, GuidIDConverter(sinifID));
            AddInParameter(dbCommand, FIELD_ISOKULSIRALI, DbType.Int32, isOkulSirali ? 1 : 0);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// This takes a single ID, converted to a Guid and sent under SinavOgrencileriDAL's
        /// FIELD_SINAVOGRENCIID name. No flag or year is sent.
        /// </summary>
        public DataSet SinavOgrenciBasarisi_FindBySinavOgrenciID(string sinavOgrenciID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDSINAVOGRENCIBASARISI_FINDBYSINAVOGRENCIID);
            AddInParameter(dbCommand, new SNV.Data.SinavOgrencileriDAL().FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The EgitimYillari value is cast to int but added with DbType.Int16; for example, a
        /// member with value 5 is sent as 5 in a 16-bit parameter. Every EgitimYillari method below
        /// does the same, under EgitimDonemleriDAL's FIELD_EGITIMYILIID name.
        /// </summary>
        public DataSet OgrenciDersEgitimYiliSinavlari_ByOgrenciIDDersIDEgitimYiliID(string ogrenciID, string dersID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_OGRENCIDERSEGITIMYILISINAVLARI_BYOGRENCIIDDERSIDEGITIMYILIID);
            // The Ogrenci and Ders IDs each become a Guid parameter, named from OgrencilerDAL and
            // DersDAL, before the year is added.
            AddInParameter(dbCommand, new GNL.Data.OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(dbCommand, new GNL.Data.DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// This method and the next two send the same two parameters, the Ogrenci Guid and the
        /// year. They differ only in the procedure they run.
        /// </summary>
        public DataSet FindOgrenciDersleri_ByOgrenciIDEgitimYiliID(string ogrenciID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOGRENCIDERSLERI_BYOGRENCIIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            return ExecuteDataSet(dbCommand);
        }
        public DataSet OgrenciEgitimYiliSinavlari_ByOgrenciIDEgitimYiliID(string ogrenciID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_OGRENCIEGITIMYILISINAVLARI_BYOGRENCIIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            return ExecuteDataSet(dbCommand);
        }
        public DataSet OgrenciEgitimYiliDersSBSSinavBasarilari_ByOgrenciIDEgitimYiliID(string ogrenciID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_OGRENCIEGITIMYILIDERSSBSSINAVBASARILARI_BYOGRENCIIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// This sends the Sinif Guid and the year, then isOkulSirali typed DbType.Boolean with the
        /// raw bool. The Int32 1/0 form used by the exam queries is not used here.
        /// </summary>
        public DataSet FindSinifDersBasarilari_BySinifIDEgitimYiliID(string sinifID, EgitimYillari egitimYili, bool isOkulSirali)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDSINIFDERSBASARILARI_BYSINIFIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.SiniflarDAL().FIELD_SINIFID, DbType.Guid, GuidIDConverter(sinifID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            AddInParameter(dbCommand, FIELD_ISOKULSIRALI, DbType.Boolean, isOkulSirali);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// The parameters match FindSinifDersBasarilari exactly, including the Boolean-typed flag;
        /// only the procedure differs.
        /// </summary>
        public DataSet FindSinifOgrencileri_BySinifIDEgitimYiliID(string sinifID, EgitimYillari egitimYili, bool isOkulSirali)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDSINIFOGRENCILERI_BYSINIFIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.SiniflarDAL().FIELD_SINIFID, DbType.Guid, GuidIDConverter(sinifID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            AddInParameter(dbCommand, FIELD_ISOKULSIRALI, DbType.Boolean, isOkulSirali);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// The Seviyeler value is cast to int and sent as Int16 under OkulSeviyeleriDAL's
        /// FIELD_SEVIYEID name, after the Okul Guid and the year.
        /// </summary>
        public DataSet FindOkulEgitimYiliSeviyeSinifBasarilari_ByOkulIDEgitimYiliIDSeviyeID(string okulID, EgitimYillari egitimYili, Seviyeler seviye)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOKULEGITIMYILISEVIYESINIFBASARILARI_BYOKULIDEGITIMYILIIDSEVIYEID);
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            AddInParameter(dbCommand, new GNL.Data.OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int16, (int)seviye);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// This is the same as the previous method without the Seviye parameter.
        /// </summary>
        public DataSet FindOkulEgitimYiliSeviyeBasarilari_ByOkulIDEgitimYiliID(string okulID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOKULEGITIMYILISEVIYEBASARILARI_BYOKULIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// Four parameters are sent in the order Okul, Ders, Sinif, year. Here the year comes last,
        /// whereas the Ogrenci-level query below adds it before the Sinif ID.
        /// </summary>
        public DataSet FindOkulDersEgitimYiliSinifSinavBasarilari_ByOkulIDDersIDSinifIDEgitimYiliID(string okulID, string dersID, string sinifID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOKULDERSEGITIMYILISINIFSINAVBASARILARI_BYOKULIDDERSIDSINIFIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, new GNL.Data.DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            AddInParameter(dbCommand, new GNL.Data.SiniflarDAL().FIELD_SINIFID, DbType.Guid, GuidIDConverter(sinifID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// This is the same as the previous method minus the Sinif ID: Okul and Ders Guids plus the
        /// Int16 year.
        /// </summary>
        public DataSet FindOkulDersEgitimYiliSinavBasarilari_ByOkulIDDersIDEgitimYiliID(string okulID, string dersID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOKULDERSEGITIMYILISINAVBASARILARI_BYOKULIDDERSIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, new GNL.Data.DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// This takes only the Okul Guid, with no year or flag parameter.
        /// </summary>
        public DataSet FindOkulDersBasarilari_ByOkulID(string okulID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDOKULDERSBASARILARI_BYOKULID);
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// Only the Okul and Ders Guids are sent. Unlike the year-specific variants around it,
        /// there is no EgitimYillari parameter.
        /// </summary>
        public DataSet FindOkulDersEgitimYiliBasarilari_ByOkulIDDersID(string okulID, string dersID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOKULDERSEGITIMYILIBASARILARI_BYOKULIDDERSID);
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, new GNL.Data.DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// This matches FindOkulDersEgitimYiliSinavBasarilari parameter for parameter and runs a
        /// different procedure.
        /// </summary>
        public DataSet FindOkulDersEgitimYiliSinifBasarilari_ByOkulIDDersIDEgitimYiliID(string okulID, string dersID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOKULDERSEGITIMYILISINIFBASARILARI_BYOKULIDDERSIDEGITIMYILIID);
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, new GNL.Data.DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// Five parameters are sent: the Okul and Ders Guids, the Int16 year, the Sinif Guid, and
        /// isOkulSirali as Int32. For example, passing false sends 0.
        /// </summary>
        public DataSet FindOgrenciDersEgitimYiliBasarilari_ByOkulIDDersIDEgitimYiliIDSinifID(string okulID, string dersID, EgitimYillari egitimYili, string sinifID, bool isOkulSirali)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOGRENCIDERSEGITIMYILIBASARILARI_BYOKULIDDERSIDEGITIMYILIIDSINIFID);
            AddInParameter(dbCommand, new GNL.Data.OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, new GNL.Data.DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            AddInParameter(dbCommand, new GNL.Data.SiniflarDAL().FIELD_SINIFID, DbType.Guid, GuidIDConverter(sinifID));
            AddInParameter(dbCommand, FIELD_ISOKULSIRALI, DbType.Int32, isOkulSirali ? 1 : 0);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The user ID is converted to a Guid under PortalUsersDAL's FIELD_USERID name. This is the
        /// only query here keyed by a user ID instead of an Okul, Sinif or Ogrenci ID.
        /// </summary>
        public DataSet FindOgrenciDersEgitimYiliSinavlari_ByDersIDEgitimYiliIDUserID(string dersID, EgitimYillari egitimYili, string userID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_PRC_FINDOGRENCIDERSEGITIMYILISINAVLARI_BYDERSIDEGITIMYILIIDUSERID);
            AddInParameter(dbCommand, new GNL.Data.DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            AddInParameter(dbCommand, new GNL.Data.EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYili);
            AddInParameter(dbCommand, new GNL.Data.PortalUsersDAL().FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            return ExecuteDataSet(dbCommand);
        }

        #region SAVE
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            return null;
        }
        #endregion
        #endregion
    }
}
