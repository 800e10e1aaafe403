/*
 * Wraps the stored procedures behind the question table and the lookups around it. The overridden
 * properties give the base MaintainableDAL this table's procedure, table and key names. Save turns
 * a loosely typed dictionary into typed command parameters and returns the question's key through
 * an input-output parameter. Every other method builds one stored procedure command, binds GUID
 * keys through GuidIDConverter plus any scalar values, and then either returns the result as a
 * DataSet, or for one method its first table, or runs it for its side effects, sometimes inside a
 * transaction the caller supplies. Parameter names come from the constants and readonly fields
 * declared at the top, and in a few places from fields of other data-access classes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.SB.Data
{
   public class SorularDAL : MaintainableDAL
   {
       private const string TABLE_NAME = "SB_Sorular";
       private const string PROCEDURE_DELETE = "PRC_SB_Sorular_Delete";
       private const string PROCEDURE_FIND_FORONAYBEKLEYENSORULAR = "PRC_SB_Sorular_FindForOnayBekleyenlerByOkulIDKomisyonUyeID";
       private const string PROCEDURE_FIND_FORONAYBEKLEYENSORULARBYOKULIDUSERID = "PRC_SB_Sorular_FindForOnayBekleyenlerByOkulIDUserID";
       private const string PROCEDURE_SAVE = "PRC_SB_Sorular_Save";
       private const string PROCEDURE_GET = "PRC_SB_Sorular_Get";
       private const string PROCEDURE_FINDDUGUMSORULARI = "PRC_SB_FindSorularByDugumID";
       private const string PROCEDURE_OKULSORUBANKASINAAKTAR = "PRC_SB_Sorular_OkulSoruBankasinaAktar";
       private const string PROCEDURE_FIND_SORUKAZANIMLARI = "PRC_SB_SoruKazanimlari_Find";
       private const string PROCEDURE_FIND_SORUKAYNAKCALARI = "PRC_SB_SoruKaynakcalari_Find";
       private const string PROCEDURE_FIND_FORONAYLANANLAR = "PRC_SB_Sorular_FindForOnaylananlarByOkulSoruBankaIDKisiID";
       private const string PROCEDURE_FIND_FORIADEEDILENLER = "PRC_SB_Sorular_FindForIadeEdilenlerByOkulSoruBankaIDKisiID";
       private const string PROCEDURE_FINDFORBENZERSORULAR = "PRC_SB_Sorular_FindForBenzerlikler";
       private const string PROCEDURE_SAVE_FORAKTARIM = "PRC_SB_Sorular_Save_ForAktarim";
       private const string PROCEDURE_FIND_TASNIFNO = "PRC_SB_Sorular_FindTasnifNo";
       private const string PROCEDURE_FIND_BILGISAYARNO = "PRC_SB_Sorular_FindBilgisayarNo";
       private const string PROCEDURE_FIND_BYOKULSORUBANKAIDTASNIFNOKISIID = "PRC_SB_Sorular_FindByTasnifNoOkulSoruBankaIDKisiID";
       private const string PROCEDURE_SAVE_COPYSORUFROMANOTHERKURUM = "PRC_GNL_CopySoruFromAnotherKurum";
       private const string PROCEDURE_ONCEKIYILAAITSORULARIYENIYILAAKTAR = "PRC_SB_Sorular_OncekiYilaAitSorulariYeniYilaAktar";
       private const string PROCEDURE_FIND_FORSORUIDKEYWORD = "PRC_SB_SoruKazanimlari_FindForSoruIDKeyword";
       private const string PROCEDURE_VITAMINKAZANIMLARI_FIND = "PRC_SB_VitaminKazanimlari_Find";
       private const string PROCEDURE_FINDBYKURUMIDDERSIDEGITIMYILIIDBILGISAYARNO = "PRC_SB_SorularFindByKurumIDDersIDEgitimYiliIDBilgisayarNo";

       /// <summary>
       /// These names are private to this class, except SP_FIELD_DERSID below, which is public so
       /// other classes can read it without an instance.
       /// </summary>
       private const string FIELD_OKULID = "OkulID";
       private const string FIELD_KOMISYONUYEID = "KomisyonUyeID";
       private const string FIELD_SORUSAYISI = "SoruSayisi";
       private const string FIELD_EGITIMYILIID = "EgitimYiliID";
       private const string FIELD_KISIID = "KisiID";
       private const string FIELD_AGIRLIK = "Agirlik";
       private const string SP_FIELD_KEYWORD = "Keyword";
       public const string SP_FIELD_DERSID = "DersID";

       private const string SP_FIELD_OGRETMENSORUBANKASISORULARI = "OgretmenSoruBankasiSorulari";
       private const string SP_FIELD_OKULSORUBANKASISORULARI = "OkulSoruBankasiSorulari";

       /// <summary>
       /// OncekiYilaAitSorulariYeniYilaAktar binds the source and target year names, and
       /// OkulSoruBankasinaAktar binds isMove.
       /// </summary>
       private const string SP_FIELD_SOURCEEGITIMYILIID = "SourceEgitimYiliID";
       private const string SP_FIELD_TARGETEGITIMYILIID = "TargetEgitimYiliID";

       private const string SP_FIELD_ISMOVE = "isMove";

       /// <summary>
       /// Unlike the constants above, these are readonly instance fields, so outside code, and the
       /// last method in this class, must create a SorularDAL to read a name. Save indexes the
       /// caller's dictionary with these strings, so the caller's keys must match them exactly.
       /// </summary>
       public readonly string FIELD_SORUID = "SoruID";
       public readonly string FIELD_OKULSORUBANKAID = "OkulSoruBankaID";
       public readonly string FIELD_SORUTURID = "SoruTurID";
       public readonly string FIELD_SORUDURUMID = "SoruDurumID";
       public readonly string FIELD_CEVAPYERLESIMSEKILID = "CevapYerlesimSekilID";
       public readonly string FIELD_SORUSINIFID = "SoruSinifID";
       public readonly string FIELD_SORUGRUPID = "SoruGrupID";
       public readonly string FIELD_OGRETMENDERSYETKIID = "OgretmenDersYetkiID";
       public readonly string FIELD_DUGUMID = "DugumID";
       public readonly string FIELD_ISAKTIF = "isAktif";
       public readonly string FIELD_ZORLUKDERECESI = "ZorlukDerecesi";
       public readonly string FIELD_AYIRTETMEGUCLUGU = "AyirtEtmeGuclugu";
       public readonly string FIELD_SORUTARIHI = "SoruTarihi";
       public readonly string FIELD_SORUKODU = "SoruKodu";
       public readonly string FIELD_ANAHTARKELIMELER = "AnahtarKelimeler";
       public readonly string FIELD_SORUTASNIFNO = "TasnifNo";
       public readonly string FIELD_BAGLISORUID = "BagliSoruID";
       public readonly string FIELD_ISBILSA = "isFenrario";
       public readonly string FIELD_BILGISAYARNO = "BilgisayarNo";
       public readonly string FIELD_CEVAPSIKHIZALAMA = "CevapSikHizalama";
       public readonly string FIELD_ONCEKIYILSORUID = "OncekiYilSoruID";
       public readonly string FIELD_OGRETMENID = "OgretmenID";
       public readonly string FIELD_ISSELECTED = "isSelected";
       public readonly string SP_FIELD_VITAMINKAZANIMKODU = "VitaminKazanimKodu";


       /// <summary>
       /// Copies questions from AnaKurumID to KurumID with a single procedure call. Any exception
       /// thrown while building or running the command is caught and its message returned. An empty
       /// string therefore means success, and callers must check the returned text instead of
       /// catching.
       /// </summary>
       public string SaveAllSoruFromAnaKurum(string AnaKurumID, string KurumID)
       {
           try
           {
               DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_COPYSORUFROMANOTHERKURUM);
               AddInParameter(dbCommand, "SourceKurumID", System.Data.DbType.Guid, GuidIDConverter(AnaKurumID));
               AddInParameter(dbCommand, "TargetKurumID", System.Data.DbType.Guid, GuidIDConverter(KurumID));
               // ExecuteDataSet is used only to run the procedure, and the DataSet it returns is
               // discarded.
               ExecuteDataSet(dbCommand);
               return "";
           }
           catch (Exception ex)
           {
               return ex.Message;
           }
       }

       /// <summary>
       /// Every entry read through ToString or a cast must be non-null. Each unboxing cast also
       /// needs a value boxed as exactly that type; for example, a boxed long under SoruTurID
       /// throws InvalidCastException. The caller's transaction is passed straight through to
       /// execution.
       /// </summary>
       public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
       {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            // SoruID is both sent in and read back. Whatever value the procedure leaves in this
            // parameter is what Save returns at the end. A null entry throws at ToString before
            // the (string) cast is reached.
            AddParameter(dbCommand, this.FIELD_SORUID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_SORUID, DataRowVersion.Default, GuidIDConverter((string)(parameterArray[this.FIELD_SORUID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter((string)(parameterArray[this.FIELD_OKULSORUBANKAID]).ToString()));
            // The five entries from SoruTurID through SoruGrupID are unboxed with (int), so each
            // must be a boxed int; a boxed short or long throws instead of converting.
            AddInParameter(dbCommand, this.FIELD_SORUTURID, SqlDbType.Int, (int)parameterArray[this.FIELD_SORUTURID]);
            AddInParameter(dbCommand, this.FIELD_SORUDURUMID, SqlDbType.Int, (int)parameterArray[this.FIELD_SORUDURUMID]);
            AddInParameter(dbCommand, this.FIELD_CEVAPYERLESIMSEKILID, SqlDbType.Int, (int)parameterArray[this.FIELD_CEVAPYERLESIMSEKILID]);
            AddInParameter(dbCommand, this.FIELD_SORUSINIFID, SqlDbType.Int, (int)parameterArray[this.FIELD_SORUSINIFID]);
            AddInParameter(dbCommand, this.FIELD_SORUGRUPID, SqlDbType.Int, (int)parameterArray[this.FIELD_SORUGRUPID]);
            AddInParameter(dbCommand, this.FIELD_OGRETMENDERSYETKIID, DbType.Guid, GuidIDConverter((string)(parameterArray[this.FIELD_OGRETMENDERSYETKIID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_DUGUMID, DbType.Guid, GuidIDConverter((string)(parameterArray[this.FIELD_DUGUMID]).ToString()));
            // isAktif is unboxed with (bool), so the entry must be a boxed bool and not, for
            // example, the string "true".
            AddInParameter(dbCommand, this.FIELD_ISAKTIF, DbType.Boolean, (bool)parameterArray[this.FIELD_ISAKTIF]);
            // The entry is unboxed as ZorlukDereceleri and then widened through int to decimal, so
            // an enum member whose value is 2 reaches the procedure as 2m.
            AddInParameter(dbCommand, this.FIELD_ZORLUKDERECESI, DbType.Decimal, (decimal)((int)(BelteRio.SB.Enumeration.ZorlukDereceleri)parameterArray[this.FIELD_ZORLUKDERECESI]));
            // The entry is unboxed straight to decimal, so it must be a boxed decimal; a boxed
            // double such as 0.5 throws InvalidCastException rather than converting.
            AddInParameter(dbCommand, this.FIELD_AYIRTETMEGUCLUGU, DbType.Decimal, (decimal)parameterArray[this.FIELD_AYIRTETMEGUCLUGU]);
            // SoruTarihi must be a boxed DateTime, because a date held as a string fails this
            // cast.
            AddInParameter(dbCommand, this.FIELD_SORUTARIHI, DbType.DateTime, (DateTime)parameterArray[this.FIELD_SORUTARIHI]);
            // These three text values go through ToString, so a null entry throws, while an empty
            // string is sent unchanged.
            AddInParameter(dbCommand, this.FIELD_SORUKODU, DbType.String, parameterArray[this.FIELD_SORUKODU].ToString());
            AddInParameter(dbCommand, this.FIELD_ANAHTARKELIMELER, DbType.String, parameterArray[this.FIELD_ANAHTARKELIMELER].ToString());
            AddInParameter(dbCommand, this.FIELD_SORUTASNIFNO, DbType.String, parameterArray[this.FIELD_SORUTASNIFNO].ToString());
            // BagliSoruID is bound only when its text is non-empty; for an empty string the
            // parameter is left out of the command. A null entry throws at ToString on this test.
            if (parameterArray[this.FIELD_BAGLISORUID].ToString() != string.Empty)
            {
                AddInParameter(dbCommand, this.FIELD_BAGLISORUID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_BAGLISORUID].ToString()));
            }

            // These two values are passed as raw boxed objects with no cast, so this line never
            // throws because of their runtime type.
            AddInParameter(dbCommand, this.FIELD_ISBILSA, DbType.Boolean, parameterArray[this.FIELD_ISBILSA]);
            AddInParameter(dbCommand, this.FIELD_CEVAPSIKHIZALAMA, SqlDbType.SmallInt, parameterArray[this.FIELD_CEVAPSIKHIZALAMA]);
            AddInParameter(dbCommand, this.FIELD_OGRETMENID, DbType.Guid, GuidIDConverter((string)(parameterArray[this.FIELD_OGRETMENID]).ToString()));
            ExecuteNonQuery(dbCommand, transaction);
            // The return value is read after execution, and a DBNull left in SoruID becomes an
            // empty string through ToString.
            return GetParameterValue(dbCommand, this.FIELD_SORUID).ToString();
       }

       /// <summary>
       /// These four overrides return this class's names for the members the base MaintainableDAL
       /// declares; GetIDFieldName returns the readonly FIELD_SORUID field rather than a constant.
       /// </summary>
       public override string GetDeleteProcedureName
       {
           get
           {
               return PROCEDURE_DELETE;
           }
       }

       public override string GetGetProcedureName
       {
           get
           {
               return PROCEDURE_GET;
           }
       } 

       public override string GetIDFieldName
       {
           get
           {
               return FIELD_SORUID;
           }
       } 

       public override string GetTableName
       {
           get
           {
               return TABLE_NAME;
           }
       }


       /// <summary>
       /// Looks up by soruID alone with no education year, unlike FindSoruKazanimlari below.
       /// </summary>
       public DataSet VitaminKazanimlari_Find(string soruID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_VITAMINKAZANIMLARI_FIND);
           AddInParameter(dbCommand, FIELD_SORUID, System.Data.DbType.Guid, GuidIDConverter(soruID));
           return ExecuteDataSet(dbCommand);
       }

       public DataSet FindForOnayBekleyenSorularByOkulIDKomisyonUyeID(string okulID, string komisyonUyeID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_FORONAYBEKLEYENSORULAR);
           AddInParameter(dbCommand, FIELD_OKULID, System.Data.DbType.Guid, GuidIDConverter(okulID));
           AddInParameter(dbCommand, FIELD_KOMISYONUYEID, System.Data.DbType.Guid, GuidIDConverter(komisyonUyeID));

           return ExecuteDataSet(dbCommand);
 
       }

       public DataSet FindForOnayBekleyenSorularByOkulIDUserID(string okulID, string userID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_FORONAYBEKLEYENSORULARBYOKULIDUSERID);
           AddInParameter(dbCommand, FIELD_OKULID, System.Data.DbType.Guid, GuidIDConverter(okulID));
           // The user-ID parameter name is read from a new PortalUsersDAL, because FIELD_USERID is
           // accessed through an instance and so is an instance member of that class.
           AddInParameter(dbCommand, new PortalUsersDAL().FIELD_USERID , System.Data.DbType.Guid, GuidIDConverter(userID));

           return ExecuteDataSet(dbCommand);

       }

       public DataSet FindDugumSorulariByDugumID(string dugumID,string okulSoruBankaID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDDUGUMSORULARI);
           AddInParameter(dbCommand, FIELD_DUGUMID, System.Data.DbType.Guid, GuidIDConverter(dugumID));
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, System.Data.DbType.Guid, GuidIDConverter(okulSoruBankaID));
           return ExecuteDataSet(dbCommand);

       }

       /// <summary>
       /// egitimYiliID is passed as the enum value itself and declared Int16, while other methods
       /// here cast EgitimYillari to int first.
       /// </summary>
       public DataSet FindSoruKazanimlari(string soruID, BelteRio.GNL.Enumeration.EgitimYillari egitimYiliID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_SORUKAZANIMLARI);
           AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
           AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int16, egitimYiliID);
           return ExecuteDataSet(dbCommand);

       }

       /// <summary>
       /// Same procedure and parameters as the overload above, but it runs on the caller's
       /// transaction, so the read takes part in that transaction.
       /// </summary>
       public DataSet FindSoruKazanimlari(string soruID, BelteRio.GNL.Enumeration.EgitimYillari egitimYiliID, DbTransaction dbTransaction)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_SORUKAZANIMLARI);
           AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
           AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int16, egitimYiliID);
           return ExecuteDataSet(dbCommand, dbTransaction);

       }


       public DataSet FindSoruKaynakcalari(string soruID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_SORUKAYNAKCALARI);
           AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
           return ExecuteDataSet(dbCommand);

       }

       /// <summary>
       /// Takes the same two IDs as FindForIadeEdilenlerByOkulSoruBankaIDKisiID below; only the
       /// procedure that is called differs.
       /// </summary>
       public DataSet FindForOnaylananlarByOkulSoruBankaIDKisiID(string okulSoruBankaID, string kisiID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_FORONAYLANANLAR);
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, System.Data.DbType.Guid, GuidIDConverter(okulSoruBankaID));
           AddInParameter(dbCommand, FIELD_KISIID, System.Data.DbType.Guid, GuidIDConverter(kisiID));
           return ExecuteDataSet(dbCommand);
       }

       public DataSet FindForIadeEdilenlerByOkulSoruBankaIDKisiID(string okulSoruBankaID, string kisiID)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_FORIADEEDILENLER);
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, System.Data.DbType.Guid, GuidIDConverter(okulSoruBankaID));
           AddInParameter(dbCommand, FIELD_KISIID, System.Data.DbType.Guid, GuidIDConverter(kisiID));
           return ExecuteDataSet(dbCommand);
       }

       /// <summary>
       /// agirlik is passed unchanged as a decimal, next to the two GUID keys.
       /// </summary>
       public DataSet Find_BenzerSorularByOkulSoruBankaIDSoruIDAgirlik(string okulSoruBankaID, string soruID, decimal agirlik)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORBENZERSORULAR);
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, System.Data.DbType.Guid, GuidIDConverter(okulSoruBankaID));
           AddInParameter(dbCommand, FIELD_SORUID, System.Data.DbType.Guid, GuidIDConverter(soruID));
           AddInParameter(dbCommand, FIELD_AGIRLIK, System.Data.DbType.Decimal, agirlik);
           return ExecuteDataSet(dbCommand);
       }

       /// <summary>
       /// Runs inside the caller's transaction, so its change commits or rolls back together with
       /// the caller's other work.
       /// </summary>
       public void OkulSoruBankasinaAktar(string okulSoruBankaId, string soruId, BelteRio.SB.Enumeration.SoruDurumlari soruDurumu, bool ismove, DbTransaction transaction)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_OKULSORUBANKASINAAKTAR);
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaId));
           AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruId));
           // soruDurumu is sent as its int value, and ismove as 1 or 0, so true becomes 1.
           AddInParameter(dbCommand, FIELD_SORUDURUMID, DbType.Int32, (int)soruDurumu);
           AddInParameter(dbCommand, SP_FIELD_ISMOVE, DbType.Int32, (ismove == true) ? 1 : 0);
           ExecuteNonQuery(dbCommand, transaction);
       }

       /// <summary>
       /// Unlike OkulSoruBankasinaAktar, this runs without any transaction, so it is not part of a
       /// caller's unit of work.
       /// </summary>
       public void OgretimPlaninaAktar(string okulSoruBankaID, string soruID, string dugumID, string kazanimXML, string tasnifNo)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_FORAKTARIM);
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaID));
           AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
           AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));
           // kazanimXML is bound as an Xml-typed parameter and passed as the caller's string with
           // no checking here.
           AddInParameter(dbCommand, "KazanimXML", DbType.Xml, kazanimXML);
           AddInParameter(dbCommand, FIELD_SORUTASNIFNO, DbType.String, tasnifNo);
           ExecuteNonQuery(dbCommand);
       }

       /// <summary>
       /// The source and target years are sent as the int values of their EgitimYillari members,
       /// and xmlDoc goes out as the XMLData Xml parameter; no transaction is used.
       /// </summary>
       public void OncekiYilaAitSorulariYeniYilaAktar(string okulId, BelteRio.GNL.Enumeration.EgitimYillari sourceEgitimYili, BelteRio.GNL.Enumeration.EgitimYillari targetEgitimYili, string xmlDoc)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_ONCEKIYILAAITSORULARIYENIYILAAKTAR);
           AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulId));
           AddInParameter(dbCommand, SP_FIELD_SOURCEEGITIMYILIID, DbType.Int32, (int)sourceEgitimYili);
           AddInParameter(dbCommand, SP_FIELD_TARGETEGITIMYILIID, DbType.Int32, (int)targetEgitimYili);
           AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
           ExecuteNonQuery(dbCommand);
       }

       public DataSet FindByDugumIDOkulSoruBankaIDSoruTasnifNo(string dugumID, string okulSoruBankaID, string soruTasnifNo)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_TASNIFNO);
           AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaID));
           // The classification number is passed as a plain string, alongside the node and bank
           // GUIDs.
           AddInParameter(dbCommand, FIELD_SORUTASNIFNO, DbType.String, soruTasnifNo);
           return ExecuteDataSet(dbCommand);
       }

       public DataSet FindByOkulSoruBankaIdTasnifNoKisiId(string okulSoruBankaId, string tasnifNo, string kisiId)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYOKULSORUBANKAIDTASNIFNOKISIID);
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaId));
           AddInParameter(dbCommand, FIELD_SORUTASNIFNO, DbType.String, tasnifNo);
           // The KisiID parameter name is read from a new KisilerDAL, since FIELD_KISI_ID is
           // reached through an instance of that class.
           AddInParameter(dbCommand, new KisilerDAL().FIELD_KISI_ID, DbType.Guid, GuidIDConverter(kisiId));
           return ExecuteDataSet(dbCommand);
       }

       public DataSet FindByOkulSoruBankaIdBilgisayarNoKisiId(string okulSorubankaId, long bilgisayarNo, string kisiId)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BILGISAYARNO);
           AddInParameter(dbCommand, FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSorubankaId));
           // bilgisayarNo is already a long and is bound directly as Int64.
           AddInParameter(dbCommand, FIELD_BILGISAYARNO, DbType.Int64, bilgisayarNo);
           AddInParameter(dbCommand, new KisilerDAL().FIELD_KISI_ID, DbType.Guid, GuidIDConverter(kisiId));
           return ExecuteDataSet(dbCommand);
       }

       public DataSet FindSoruKazanimlariForSoruIdKeyword(string soruId, string keyword)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_FORSORUIDKEYWORD);
           AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruId));
           // keyword is passed unchanged as a string, including when it is empty.
           AddInParameter(dbCommand, SP_FIELD_KEYWORD, DbType.String, keyword);
           return ExecuteDataSet(dbCommand);
       }


       /// <summary>
       /// Unlike the other finders, this returns only the first table of the result. If the
       /// procedure produces no result set, Tables[0] throws IndexOutOfRangeException.
       /// </summary>
       public System.Data.DataTable FindByKurumIDDersIDEgitimYiliIDBilgisayarNo(string kurumId, string dersId, GNL.Enumeration.EgitimYillari egitimYiliId, long bilgisayarNo)
       {
           DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYKURUMIDDERSIDEGITIMYILIIDBILGISAYARNO);
           // Each parameter name is read from a newly created DAL instance of the matching class,
           // including a fresh SorularDAL for the last one.
           AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumId));
           AddInParameter(dbCommand, new DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersId));
           // Convert.ToInt32 gives the enum's underlying number, the same value the (int) casts
           // elsewhere in this class produce.
           AddInParameter(dbCommand, new EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(egitimYiliId));
           // Convert.ToInt64 on a long returns it unchanged, so 1234L is bound as 1234.
           AddInParameter(dbCommand, new SorularDAL().FIELD_BILGISAYARNO, DbType.Int64, Convert.ToInt64(bilgisayarNo));
           return ExecuteDataSet(dbCommand).Tables[0];

       }

   }
}
