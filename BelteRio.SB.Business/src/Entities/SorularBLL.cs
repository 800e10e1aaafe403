/*
 * Models a question row with its type, status, layout, class, group, difficulty, discrimination,
 * codes and links. It moves the row between a DataRow, a column-keyed parameter dictionary and
 * SorularDAL. ConvertToEntity parses each column, mostly through ToString and Convert.
 * ConvertToParameterArray sends the properties back under the same FIELD_ names, except
 * BilgisayarNo and SP_DersID, which are read but never written. The other methods are thin calls
 * into SorularDAL, mostly through a new instance per call, and several take a DbTransaction that
 * the caller must commit or roll back.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;
using BelteRio.GNL.Enumeration;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    public class SorularBLL : Entity
    {
        
        /// <summary>
        /// The static instance supplies the column-name constants and serves
        /// OncekiYilaAitSorulariYeniYilaAktar; the other data calls create their own SorularDAL.
        /// </summary>
        public static SorularDAL DAL = new SorularDAL();

        #region Properties

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        /// <summary>
        /// Backing field for OgretmenID, which is declared further down.
        /// </summary>
        private string ogretmenID = string.Empty;

        private string okulSoruBankaID = string.Empty;
        public string OkulSoruBankaID
        {
            get { return okulSoruBankaID; }
            set { okulSoruBankaID = value; }
        }

        private SoruTurleri soruTuru;
        public SoruTurleri SoruTuru
        {
            get { return soruTuru; }
            set { soruTuru = value; }
        }

        private SoruDurumlari soruDurumu;
        public SoruDurumlari SoruDurumu
        {
            get { return soruDurumu; }
            set { soruDurumu = value; }
        }

        private CevapYerlesimSekilleri cevapYerlesimSekili;
        public CevapYerlesimSekilleri CevapYerlesimSekili
        {
            get { return cevapYerlesimSekili; }
            set { cevapYerlesimSekili = value; }
        }

        private SoruSiniflari soruSinifi;
        public SoruSiniflari SoruSinifi
        {
            get { return soruSinifi; }
            set { soruSinifi = value; }
        }

        private SoruGruplari soruGrubu;
        public SoruGruplari SoruGrubu
        {
            get { return soruGrubu; }
            set { soruGrubu = value; }
        }

        private string ogretmenDersYetkiID = string.Empty;
        public string OgretmenDersYetkiID
        {
            get { return ogretmenDersYetkiID; }
            set { ogretmenDersYetkiID = value; }
        }

        private string dugumID = string.Empty;
        public string DugumID
        {
            get { return dugumID; }
            set { dugumID = value; }
        }

        private bool isAktif;
        public bool IsAktif
        {
            get { return isAktif; }
            set { isAktif = value; }
        }

        private ZorlukDereceleri zorlukDerecesi;
        public ZorlukDereceleri ZorlukDerecesi
        {
            get { return zorlukDerecesi; }
            set { zorlukDerecesi = value; }
        }

        /// <summary>
        /// A new instance starts at 50, and ConvertToEntity always overwrites this value from the
        /// row.
        /// </summary>
        private decimal ayirtEtmeGuclugu = 50;
        public decimal AyirtEtmeGuclugu
        {
            get { return ayirtEtmeGuclugu; }
            set { ayirtEtmeGuclugu = value; }
        }

        DateTime soruTarihi;
        public DateTime SoruTarihi
        {
            get { return soruTarihi; }
            set { soruTarihi = value; }
        }

        private string soruKodu = string.Empty;
        public string SoruKodu
        {
            get { return soruKodu; }
            set { soruKodu = value; }
        }

        private string anahtarKelimeler = string.Empty;
        public string AnahtarKelimeler
        {
            get { return anahtarKelimeler; }
            set { anahtarKelimeler = value; }
        }

        private string soruTasnifNo = string.Empty;
        public string SoruTasnifNo
        {
            get { return soruTasnifNo; }
            set { soruTasnifNo = value; }
        }

        private string bagliSoruID = string.Empty;
        public string BagliSoruID
        {
            get { return bagliSoruID; }
            set { bagliSoruID = value; }
        }

        private bool isFenrario;
        public bool IsFenrario
        {
            get { return isFenrario; }
            set { isFenrario = value; }
        }

        /// <summary>
        /// There is no setter: only ConvertToEntity assigns it, through the field, and
        /// ConvertToParameterArray leaves it out, so Save never sends it.
        /// </summary>
        private int bilgisayarNo;
        public int BilgisayarNo
        {
            get { return bilgisayarNo; }
        }

        private CevapSikHizalama cevapSikHizalama;
        public CevapSikHizalama CevapSikHizalama
        {
            get { return cevapSikHizalama; }
            set { cevapSikHizalama = value; }
        }

        /// <summary>
        /// Read from a column literally named DersID rather than from a DAL constant, and not
        /// included in the parameter dictionary.
        /// </summary>
        string dersId = string.Empty;
        public string SP_DersID
        {
            get { return dersId; }
            set { dersId = value; }
        }

        public string OgretmenID
        {
            get { return ogretmenID; }
            set { ogretmenID = value; }
        }

        #endregion

        #region Class Methods

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            OkulSoruBankaID = dataRow[DAL.FIELD_OKULSORUBANKAID].ToString();
            // The value is turned into text and then parsed, so any numeric column type works.
            // DBNull becomes an empty string and throws FormatException, and the next four enum
            // columns behave the same way.
            SoruTuru = (SoruTurleri)(Convert.ToInt32(dataRow[DAL.FIELD_SORUTURID].ToString()));
            SoruDurumu = (SoruDurumlari)(Convert.ToInt32(dataRow[DAL.FIELD_SORUDURUMID].ToString()));
            CevapYerlesimSekili = (CevapYerlesimSekilleri)(Convert.ToInt32(dataRow[DAL.FIELD_CEVAPYERLESIMSEKILID].ToString()));
            SoruSinifi = (SoruSiniflari)(Convert.ToInt32(dataRow[DAL.FIELD_SORUSINIFID].ToString()));
            SoruGrubu = (SoruGruplari)(Convert.ToInt32(dataRow[DAL.FIELD_SORUGRUPID].ToString()));
            OgretmenDersYetkiID = dataRow[DAL.FIELD_OGRETMENDERSYETKIID].ToString();
            DugumID = dataRow[DAL.FIELD_DUGUMID].ToString();
            // This parses the value's text. A bool column gives "True" or "False" and parses, but
            // a numeric column would give "1" or "0" and throw FormatException.
            IsAktif = Convert.ToBoolean(dataRow[DAL.FIELD_ISAKTIF].ToString());
            // The column must be boxed as exactly decimal; the int cast then drops the fraction
            // toward zero (2.9 becomes 2) before ZorlukDerecesiConverter receives it.
            ZorlukDerecesi = ZorlukDerecesiConverter.GetZorlukDerecesi((int)((decimal)dataRow[DAL.FIELD_ZORLUKDERECESI]));
            // ToString and Convert.ToDecimal both use the current culture, so the text round-trips
            // as long as the culture does not change in between.
            AyirtEtmeGuclugu = Convert.ToDecimal(dataRow[DAL.FIELD_AYIRTETMEGUCLUGU].ToString ());
            // Dates round-trip through text as well, so the culture must parse what ToString
            // produced; DBNull gives an empty string and throws FormatException.
            SoruTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_SORUTARIHI].ToString());
            SoruKodu = dataRow[DAL.FIELD_SORUKODU].ToString();
            AnahtarKelimeler = dataRow[DAL.FIELD_ANAHTARKELIMELER].ToString();

            // A null column arrives as DBNull.Value, not null, so this branch runs and assigns an
            // empty string, which is what DBNull's ToString returns.
            if (dataRow[DAL.FIELD_SORUTASNIFNO] != null)
            {
                SoruTasnifNo = dataRow[DAL.FIELD_SORUTASNIFNO].ToString();
            }

            if (dataRow[DAL.FIELD_BAGLISORUID] != null)
            {
                BagliSoruID = dataRow[DAL.FIELD_BAGLISORUID].ToString();
            }

            // IsFenrario is stored under FIELD_ISBILSA, both here and in ConvertToParameterArray.
            IsFenrario = Convert.ToBoolean(dataRow[DAL.FIELD_ISBILSA].ToString());
            bilgisayarNo = Convert.ToInt32(dataRow[DAL.FIELD_BILGISAYARNO].ToString());
            cevapSikHizalama = (CevapSikHizalama)(Convert.ToInt32(dataRow[DAL.FIELD_CEVAPSIKHIZALAMA].ToString()));
            SP_DersID = dataRow["DersID"].ToString();
            // Only this column is checked against DBNull explicitly, and a null teacher gives an
            // empty OgretmenID.
            OgretmenID = dataRow[DAL.FIELD_OGRETMENID] != DBNull.Value ? dataRow[DAL.FIELD_OGRETMENID].ToString() : "";
        }

        /// <summary>
        /// Enum properties go in as enum values, including ZorlukDerecesi even though it was read
        /// as a decimal. ogretmenDersYetkiID is added through its field, which matches the
        /// property.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string,object>();

            parameters.Add(DAL.FIELD_SORUID, SoruID);
            parameters.Add(DAL.FIELD_OKULSORUBANKAID, OkulSoruBankaID);
            parameters.Add(DAL.FIELD_SORUTURID, SoruTuru);
            parameters.Add(DAL.FIELD_SORUDURUMID, SoruDurumu);
            parameters.Add(DAL.FIELD_CEVAPYERLESIMSEKILID, CevapYerlesimSekili);
            parameters.Add(DAL.FIELD_SORUSINIFID, SoruSinifi);
            parameters.Add(DAL.FIELD_SORUGRUPID, SoruGrubu);
            parameters.Add(DAL.FIELD_OGRETMENDERSYETKIID, ogretmenDersYetkiID);
            parameters.Add(DAL.FIELD_DUGUMID, DugumID);
            parameters.Add(DAL.FIELD_ISAKTIF, IsAktif);
            parameters.Add(DAL.FIELD_ZORLUKDERECESI, ZorlukDerecesi);
            parameters.Add(DAL.FIELD_AYIRTETMEGUCLUGU, AyirtEtmeGuclugu);
            parameters.Add(DAL.FIELD_SORUTARIHI, SoruTarihi);
            parameters.Add(DAL.FIELD_SORUKODU, SoruKodu);
            parameters.Add(DAL.FIELD_ANAHTARKELIMELER, AnahtarKelimeler);
            parameters.Add(DAL.FIELD_SORUTASNIFNO, SoruTasnifNo);
            parameters.Add(DAL.FIELD_BAGLISORUID, BagliSoruID);
            parameters.Add(DAL.FIELD_ISBILSA, IsFenrario);
            parameters.Add(DAL.FIELD_CEVAPSIKHIZALAMA, CevapSikHizalama);
            // When the row had no teacher, OgretmenID is sent as an empty string, not as DBNull.
            parameters.Add(DAL.FIELD_OGRETMENID, OgretmenID);

            return parameters;
        }

        public override Entity GetInstance()
        {
            return new SorularBLL();
        }

        #endregion

        #region SB Logic

        /// <summary>
        /// Uses no instance state; like most methods below, it builds a new SorularDAL and returns
        /// its DataSet unchanged.
        /// </summary>
        public DataSet VitaminKazanimlari_Find(string soruID)
        {
            SorularDAL sorularDAL = new SorularDAL();
            return sorularDAL.VitaminKazanimlari_Find(soruID);
        }

        public DataSet find_ForOnayBekleyenSorularByOkuIDKomisyonUyeID(string okulID, string komisyonUyeID)
        {
            return new SorularDAL().FindForOnayBekleyenSorularByOkulIDKomisyonUyeID(okulID, komisyonUyeID);
        }

        public DataSet find_ForOnayBekleyenSorularByOkuIDUserID(string okulID, string userID)
        {
            return new SorularDAL().FindForOnayBekleyenSorularByOkulIDUserID(okulID, userID);
        }

        public DataSet FindDugumSorulariByDugumID(string dugumID, string okulSoruBankaID)
        {
            return new SorularDAL().FindDugumSorulariByDugumID(dugumID, okulSoruBankaID);
        }

        public DataSet FindSoruKazanimlari(string soruID, EgitimYillari egitimYiliID)
        {
            return new SorularDAL().FindSoruKazanimlari(soruID, egitimYiliID);
        }

        public DataSet FindSoruKazanimlariForSoruIdKeyword(string soruId, string keyword)
        {
            return new SorularDAL().FindSoruKazanimlariForSoruIdKeyword(soruId, keyword);
        }

        /// <summary>
        /// Runs the same query as the two-argument overload, but under the caller's transaction.
        /// </summary>
        public DataSet FindSoruKazanimlari(string soruID, EgitimYillari egitimYiliID, DbTransaction dbTransaction)
        {
            return new SorularDAL().FindSoruKazanimlari(soruID, egitimYiliID, dbTransaction);
        }

        public DataSet FindSoruKaynakcalari(string soruID)
        {
            return new SorularDAL().FindSoruKaynakcalari(soruID);
        }

        public DataSet FindForOnaylananlarByOkulSoruBankaIDKisiID(string okulSoruBankaID, string kisiID)
        {
            return new SorularDAL().FindForOnaylananlarByOkulSoruBankaIDKisiID(okulSoruBankaID, kisiID);
        }

        public DataSet FindForIadeEdilenlerByOkulSoruBankaIDKisiID(string okulSoruBankaID, string kisiID)
        {
            return new SorularDAL().FindForIadeEdilenlerByOkulSoruBankaIDKisiID(okulSoruBankaID, kisiID);
        }

        public DataSet Find_BenzerSorularByOkulSoruBankaIDSoruIDAgirlik(string okulSoruBankaID, string soruID, decimal agirlik)
        {
            return new SorularDAL().Find_BenzerSorularByOkulSoruBankaIDSoruIDAgirlik(okulSoruBankaID, soruID, agirlik);
        }

        public DataSet FindByDugumIDOkulSoruBankaIDSoruTasnifNo(string dugumID, string okulSoruBankaID, string soruTasnifNo)
        {
            return new SorularDAL().FindByDugumIDOkulSoruBankaIDSoruTasnifNo(dugumID, okulSoruBankaID, soruTasnifNo);
        }

        public DataSet FindByOkulSoruBankaIdTasnifNoKisiId(string okulSoruBankaId, string tasnifNo, string kisiId)
        {
            return new SorularDAL().FindByOkulSoruBankaIdTasnifNoKisiId(okulSoruBankaId, tasnifNo, kisiId);
        }

        public DataSet FindByOkulSoruBankaIdBilgisayarNoKisiId(string okulID, long bilgisayarNo, string kisiId)
        {
            return new SorularDAL().FindByOkulSoruBankaIdBilgisayarNoKisiId(okulID, bilgisayarNo, kisiId);
        }

        /// <summary>
        /// Returns a DataTable rather than a DataSet, and takes bilgisayarNo as a long even though
        /// the property is an int.
        /// </summary>
        public DataTable FindByKurumIDDersIDEgitimYiliIDBilgisayarNo(string kurumId, string dersId, EgitimYillari egitimYiliId, long bilgisayarNo)
        {
            return new SorularDAL().FindByKurumIDDersIDEgitimYiliIDBilgisayarNo(kurumId, dersId, egitimYiliId, bilgisayarNo);
        }

        /// <summary>
        /// Loads into this instance. If the DAL yields a null row, ConvertToEntity returns early
        /// and the previous values stay, with no sign of this to the caller.
        /// </summary>
        public void GetByID(string soruId)
        {
            ConvertToEntity(new SorularDAL().GetByID(soruId));
        }

        public void GetByID(string soruId, DbTransaction dbTransaction)
        {
            ConvertToEntity(new SorularDAL().GetByID(soruId, dbTransaction));
        }

        /// <summary>
        /// The call runs inside the caller's transaction, and any exception is rethrown, so the
        /// caller decides whether to roll back.
        /// </summary>
        public void OkulSoruBankasinaAktar(string okulSoruBankaId,
            string soruId, SoruDurumlari soruDurumlari, bool ismove, DbTransaction transaction)
        {
            try
            {
                new SorularDAL().OkulSoruBankasinaAktar(okulSoruBankaId, soruId, soruDurumlari, ismove, transaction);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Unlike OkulSoruBankasinaAktar, this takes no transaction, and kazanimXml is passed to
        /// the DAL as given.
        /// </summary>
        public void OgretimPlaninaAktar(string okulSoruBankaId, string soruId, string dugumId, string kazanimXml, string tasnifNo)
        {
            new SorularDAL().OgretimPlaninaAktar(okulSoruBankaId, soruId, dugumId, kazanimXml, tasnifNo);
        }

        /// <summary>
        /// Because this method is static, it goes through the shared DAL instance rather than a new
        /// one.
        /// </summary>
        public static void OncekiYilaAitSorulariYeniYilaAktar(
            string okulId, 
            EgitimYillari sourceEgitimYili, 
            EgitimYillari targetEgitimYili, 
            string xmlDoc)
        {
            DAL.OncekiYilaAitSorulariYeniYilaAktar(okulId, sourceEgitimYili, targetEgitimYili, xmlDoc);
        }

        /// <summary>
        /// Passes both institution IDs to the DAL and returns its string result unchanged.
        /// </summary>
        public string SaveAllSoruFromAnaKurum(string AnaKurumID, string KurumID)
        {
           return new SorularDAL().SaveAllSoruFromAnaKurum(AnaKurumID, KurumID);
            
        }
        /// <summary>
        /// Sends the current properties as built by ConvertToParameterArray and returns the DAL's
        /// string result.
        /// </summary>
        public string Save()
       {
           return new SorularDAL().Save(ConvertToParameterArray());
        }
     
        /// <summary>
        /// Same as Save(), but it runs under the caller's transaction, which the caller must commit
        /// or roll back.
        /// </summary>
        public string Save(DbTransaction dbTransaction)
        {
            return new SorularDAL().Save(ConvertToParameterArray(), dbTransaction);
        }

        /// <summary>
        /// Deletes by the given ID rather than by this instance's SoruID, and takes no transaction.
        /// </summary>
        public void DeleteSoru(string soruID)
        {
            new SorularDAL().Delete(soruID);
        }

        #endregion
        /// <summary>
        /// GetInstance relies on this parameterless constructor.
        /// </summary>
        public SorularBLL() : base() { }
    }
}
