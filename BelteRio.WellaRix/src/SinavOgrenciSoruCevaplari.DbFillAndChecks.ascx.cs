/*
 * Rewrites the identity fields of a stored fixed-width optical answer file from student records in
 * the database, and provides checks that find bad rows in a scanned-data table.
 * GetSinavOgrenciBilgileriFromDb and GetOgrenciBilgileriFromDb follow the same path.
 * CreateDictionary maps each row sequence to a student key, one XML-driven query loads the
 * matching students, and each file line is then rebuilt byte by byte. Non-section fields come from
 * the student row, fitted by OptikDosyaAlanIcerikDuzenle, CinsiyetDuzenle and the class and branch
 * splitters; every other field is copied from the line. The buffer is then saved and flagged for
 * re-evaluation. Both rely on the page state SeciliOptikForm, SinavOptikFormId, SinavOptikDosyaId,
 * KurumId and AktifSinavSeviyesi.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using BelteRio.GNL.Business.Entities;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Enumeration;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : BelteRio.GNL.Business.PortalModuleControl, IPostBackEventHandler
{
    #region Methods

    #region Degerlendirme
    /// <summary>
    /// Rebuilds every line of the selected optical file, filling student fields from database rows
    /// matched by the key field alan (TCKIMLIKNO or OGRENCINUMARASI). It passes AktifSinavSeviyesi
    /// to both student queries. The result is saved straight back to the file record, so nothing is
    /// returned.
    /// </summary>
    private void GetSinavOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari alan)
    {
        try
        {
            // The key field must be placed on the selected form; without it there is no column to
            // match students by, so the method leaves the file untouched.
            SinavOptikFormDetaylariBLL SinavOptikFormDetaylariBll = SeciliOptikForm.SinavOptikFormDetaylari.Find(snvOptikFormDetaylari => snvOptikFormDetaylari.OptikFormAlanDBKarsilikID == (int)alan);

            if (SinavOptikFormDetaylariBll == null)
                return;

            // A start and end of zero both mean the field has no position on the form, which is
            // treated the same as an absent field.
            if (SinavOptikFormDetaylariBll.Baslangic == 0 && SinavOptikFormDetaylariBll.Bitis == 0)
                return;

            List<SinavOptikFormlariBLL> sinavOptikFormlari = GetSinavOptikFormlari();

            // The detail list of this form, not SeciliOptikForm, drives the per-line rebuild
            // below.
            SinavOptikFormlariBLL sinavOptikForm = sinavOptikFormlari.Find(
                sinavOptikForm1 => sinavOptikForm1.SinavOptikFormID == SinavOptikFormId);

            SinavOptikDosyalariBLL sinavOptikDosya = new SinavOptikDosyalariBLL();
            // yeniDosyaTemplate is the file's byte buffer; lines are overwritten in it at their
            // offsets and it is assigned back before Save.
            sinavOptikDosya.Get(SinavOptikDosyaId);
            byte[] yeniDosyaTemplate = sinavOptikDosya.OptikDosya;
            Encoding enc = Encoding.GetEncoding("iso-8859-9");
            // The line terminator length is used to step from one line's start to the next. If
            // "\r\n" occurs anywhere in the decoded file the step is 2, otherwise 1. With
            // 100-character lines and "\r\n", lines start at offsets 0, 102, 204.
            int yeniSatirKarakterNumarasi = enc.GetString(sinavOptikDosya.OptikDosya).IndexOf("\r\n") != -1 ? "\r\n".Length : "\n".Length;

            // The first table of the parsed file feeds CreateDictionary, giving a row sequence to
            // key value map; unreadable or empty keys map to -1.
            DataSet dsOptikDosya = GetOptikDosya();

            //ogrenci num / tc kimlik no / ogrenci özel id / sira - array

            Dictionary<Int64, Int64> ogrenciSiraTanimlari = CreateDictionary(dsOptikDosya.Tables[0], alan);

            DataTable dtOgrenciler = new DataTable();

            // All students are loaded in one query from an XML list of the keys. For any other
            // alan value dtOgrenciler stays an empty table and filteredRows stays empty, so every
            // field is copied from the original line.
            switch (alan)
            {
                case OptikFormAlanDBKarsiliklari.TCKIMLIKNO:
                    String ozelLiXml = SinavOgrenciSoruCevaplariBLL.GetXmlForTcKimlikNo(ogrenciSiraTanimlari);
                    dtOgrenciler = SinavOgrencileriBLL.FindByTcKimlikNoUseSinavOgrencileriForOptikDosyaEditXml(ozelLiXml, base.currentUser.AktifSinavID, KurumId, base.currentUser.EgitimYili, AktifSinavSeviyesi);
                    break;
                case OptikFormAlanDBKarsiliklari.OGRENCINUMARASI:
                    ozelLiXml = SinavOgrenciSoruCevaplariBLL.GetXmlForOgrenciNo(ogrenciSiraTanimlari);
                    dtOgrenciler = SinavOgrencileriBLL.FindByOgrenciNoUseSinavOgrencileriForOptikDosyaEditXml(ozelLiXml, base.currentUser.AktifSinavID, KurumId, base.currentUser.EgitimYili, AktifSinavSeviyesi);
                    break;
            }

            // baslangicLengthToplam is the offset in yeniDosyaTemplate where the current line
            // starts. It treats each line's character count as its byte count in the file.
            string[] ardisikSatirlar = new SinavOgrenciSoruCevaplariBLL().FindOgrenciSoruCevaplari(SinavOptikDosyaId);
            int baslangicLengthToplam = 0;

            for (int index = 0; index < ardisikSatirlar.Length; index++)
            {
                string ogrenciCevaplari = ardisikSatirlar[index];

                // The new line buffer is sized to the line's own length, so one line's bytes never
                // spill into the next line's area.
                int baslangicCevapLength = ogrenciCevaplari.Length;
                int oncekiSatirCevapLength = 0;

                // The previous line's length is what moves the offset forward for this line.
                if (index != 0)
                    oncekiSatirCevapLength = ardisikSatirlar[index - 1].Length;

                // Lines that are empty or only whitespace are left as they are in the buffer; only
                // the offset moves forward.
                if (ardisikSatirlar[index].Trim() != string.Empty)
                {
                    ogrenciCevaplari = ogrenciCevaplari.Replace("\0", " ");
                    // Bytes not covered by any form detail keep their initial zero value in this
                    // buffer and are copied into the file as such.
                    byte[] yeniSatirTemplate = new byte[baslangicCevapLength];
                    DataRow[] filteredRows = new DataRow[0];

                    foreach (SinavOptikFormDetaylariBLL snvOptikFormDetaylari in sinavOptikForm.SinavOptikFormDetaylari)
                    {

                        // Details with a zero start or end have no position on the line and are
                        // skipped.
                        if (snvOptikFormDetaylari.Baslangic != 0 && snvOptikFormDetaylari.Bitis != 0)
                        {
                            switch (alan)
                            {
                                case OptikFormAlanDBKarsiliklari.TCKIMLIKNO:
                                    // Line index 0 looks up sequence 1, so the dictionary keys are
                                    // expected to run from 1 in file order. A missing sequence
                                    // throws KeyNotFoundException. The filter compares
                                    // numerically, e.g. "FIELD=12345", and a key of -1 is looked
                                    // up like any other value.
                                    filteredRows = dtOgrenciler.Select(KisilerBLL.DAL.FIELD_TCKIMLIKNO + "=" + ogrenciSiraTanimlari[index + 1]);
                                    break;
                                case OptikFormAlanDBKarsiliklari.OGRENCINUMARASI:
                                    filteredRows = dtOgrenciler.Select(OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI + "=" + ogrenciSiraTanimlari[index + 1]);
                                    break;
                            }

                            // DB values are written only for fields outside any section (both IDs
                            // zero) and only when exactly one student matches. With zero or
                            // several matches, the field falls to the branch below and is copied
                            // from the line.
                            if (snvOptikFormDetaylari.BolumSabitID == 0 && snvOptikFormDetaylari.BolumKategoriID == 0 && filteredRows.Length == 1)
                            {
                                string str_Value = String.Empty;
                                switch ((OptikFormAlanDBKarsiliklari)snvOptikFormDetaylari.OptikFormAlanDBKarsilikID)
                                {
                                    // First and last names are trimmed and joined; with an empty
                                    // surname the outer Trim leaves just the first name. An empty
                                    // result makes OptikDosyaAlanIcerikDuzenle keep the characters
                                    // already in the line.
                                    case OptikFormAlanDBKarsiliklari.ADSOYAD:
                                        str_Value = OptikDosyaAlanIcerikDuzenle((filteredRows[0][KisilerBLL.DAL.FIELD_ADI].ToString().Trim() + " " + filteredRows[0][KisilerBLL.DAL.FIELD_SOYADI].ToString().Trim()).Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.OGRENCINUMARASI:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(filteredRows[0][OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI].ToString().Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.OKULKODU:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(filteredRows[0][OkulBLL.DAL.FIELD_MEBKODU].ToString().Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.TELEFON:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(filteredRows[0][KisilerBLL.DAL.FIELD_CEPTELEFONU].ToString().Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.CINSIYET:
                                        // CinsiyetDuzenle returns "E", "K" or empty. Empty keeps
                                        // the scanned characters, so a student whose record has
                                        // another value keeps what the form had.
                                        String cinsiyetId = CinsiyetDuzenle(filteredRows[0][KisilerBLL.DAL.FIELD_CINSIYET_ID].ToString().Trim());
                                        str_Value = cinsiyetId == string.Empty ? ogrenciCevaplari.Substring(snvOptikFormDetaylari.Baslangic - 1, snvOptikFormDetaylari.Uzunluk) : cinsiyetId;
                                        str_Value = OptikDosyaAlanIcerikDuzenle(str_Value, snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.SINIF:
                                        // Only the grade part of the class code is written,
                                        // shortened or mapped to a letter by GetSinifForOptikDosya
                                        // to fit this detail's width.
                                        str_Value = OptikDosyaAlanIcerikDuzenle(GetSinifForOptikDosya(filteredRows[0][SiniflarBLL.DAL.FIELD_SINIFKODU].ToString().Trim(), snvOptikFormDetaylari), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.SUBE:
                                        // GetSubeForOptikDosya strips the grade prefix and writes
                                        // what is left of the class code as the branch.
                                        str_Value = OptikDosyaAlanIcerikDuzenle(GetSubeForOptikDosya(filteredRows[0][SiniflarBLL.DAL.FIELD_SINIFKODU].ToString().Trim()), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.TCKIMLIKNO:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(filteredRows[0][KisilerBLL.DAL.FIELD_TCKIMLIKNO].ToString().Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.KITAPCIKTURU:
                                    // These three fields are never taken from the database; the
                                    // scanned characters are kept as they are.
                                    case OptikFormAlanDBKarsiliklari.SORUSAYISI:
                                    case OptikFormAlanDBKarsiliklari.EGITIMYILI:
                                        str_Value = ogrenciCevaplari.Substring(snvOptikFormDetaylari.Baslangic - 1, snvOptikFormDetaylari.Uzunluk);
                                        break;
                                }

                                // Setting Length to Uzunluk truncates longer values and pads
                                // shorter ones with '\0', which then become spaces. A field type
                                // not handled above leaves str_Value empty, so it is written as
                                // Uzunluk spaces; e.g. width 3 gives "   ".
                                StringBuilder str_builder = new StringBuilder(str_Value, snvOptikFormDetaylari.Uzunluk);
                                str_builder.Length = snvOptikFormDetaylari.Uzunluk;
                                str_builder.Replace("\0", " ");

                                byte[] fieldValueBytes = SinavOgrenciSoruCevaplariBLL.StringToByteArray(str_builder.ToString());

                                int girilenDegerIndex = 0;
                                // Bytes are copied into positions Baslangic-1 through Bitis-1
                                // while reading fieldValueBytes from index 0, so the span
                                // Bitis-Baslangic+1 must not exceed the array's length.
                                for (int index2 = snvOptikFormDetaylari.Baslangic - 1; index2 < snvOptikFormDetaylari.Bitis; index2++)
                                {
                                    yeniSatirTemplate.SetValue(fieldValueBytes[girilenDegerIndex], index2);
                                    girilenDegerIndex++;
                                }

                            }
                            else if (ogrenciCevaplari.Length >= snvOptikFormDetaylari.Baslangic - 1 + snvOptikFormDetaylari.Uzunluk)
                            {
                                //Burasi Cevaplarin Aktarimi icindir.

                                string fieldValue = ogrenciCevaplari.Substring(snvOptikFormDetaylari.Baslangic - 1, snvOptikFormDetaylari.Uzunluk);
                                // This branch copies the field unchanged from the line, for
                                // section answer fields and for lines without a unique student. It
                                // runs only when the line is long enough to hold the field;
                                // otherwise those bytes stay zero.
                                fieldValue = fieldValue.Replace("\0", " ");

                                byte[] fieldValueBytes = SinavOgrenciSoruCevaplariBLL.StringToByteArray(fieldValue);
                                int girilenDegerIndex = 0;
                                for (int index2 = snvOptikFormDetaylari.Baslangic - 1; index2 < snvOptikFormDetaylari.Bitis; index2++)
                                {
                                    yeniSatirTemplate.SetValue(fieldValueBytes[girilenDegerIndex], index2);
                                    girilenDegerIndex++;
                                }
                            }
                        }
                    }

                    // The first line starts at 0; each later line starts after the previous line
                    // plus its terminator.
                    if (index != 0)
                        baslangicLengthToplam += oncekiSatirCevapLength + yeniSatirKarakterNumarasi;

                    for (int VeriEklenecekindex = 0; VeriEklenecekindex < yeniSatirTemplate.Length; VeriEklenecekindex++)
                    {
                        // The rebuilt line overwrites the file buffer in place starting at the
                        // line's offset.
                        yeniDosyaTemplate.SetValue(yeniSatirTemplate[VeriEklenecekindex], VeriEklenecekindex + baslangicLengthToplam);
                    }
                }
                else
                {
                    // A blank line still advances the offset by the previous line's length and one
                    // terminator.
                    baslangicLengthToplam += oncekiSatirCevapLength + yeniSatirKarakterNumarasi;
                }
            }

            sinavOptikDosya.OptikDosya = yeniDosyaTemplate;

            // Clearing the evaluated flag means results computed from the old contents no longer
            // count, and the file must be evaluated again.
            sinavOptikDosya.IsDegerlendirildi = false;

            sinavOptikDosya.Save();
        }
        catch
        {
            // The exception is rethrown unchanged, so a failure anywhere before Save leaves the
            // stored file as it was.
            throw;
        }
    }
    /// <summary>
    /// Same rebuild as GetSinavOgrenciBilgileriFromDb; only the student queries differ. The TC
    /// kimlik query gets the active exam ID and no AktifSinavSeviyesi. The student-number query
    /// gets AktifSinavSeviyesi in the second position in place of the exam ID.
    /// </summary>
    private void GetOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari alan)
    {
        try
        {
            SinavOptikFormDetaylariBLL SinavOptikFormDetaylariBll = SeciliOptikForm.SinavOptikFormDetaylari.Find(snvOptikFormDetaylari => snvOptikFormDetaylari.OptikFormAlanDBKarsilikID == (int)alan);

            if (SinavOptikFormDetaylariBll == null)
                return;

            if (SinavOptikFormDetaylariBll.Baslangic == 0 && SinavOptikFormDetaylariBll.Bitis == 0)
                return;


            List<SinavOptikFormlariBLL> sinavOptikFormlari = GetSinavOptikFormlari();

            SinavOptikFormlariBLL sinavOptikForm = sinavOptikFormlari.Find(
                sinavOptikForm1 => sinavOptikForm1.SinavOptikFormID == SinavOptikFormId);
            SinavOptikDosyalariBLL sinavOptikDosya = new SinavOptikDosyalariBLL();
            sinavOptikDosya.Get(SinavOptikDosyaId);
            byte[] yeniDosyaTemplate = sinavOptikDosya.OptikDosya;
            Encoding enc = Encoding.GetEncoding("iso-8859-9");
            // Detects "\r\n" against "\n" to size the step between line offsets, as in the sibling
            // method.
            int yeniSatirKarakterNumarasi = enc.GetString(sinavOptikDosya.OptikDosya).IndexOf("\r\n") != -1 ? "\r\n".Length : "\n".Length;

            DataSet dsOptikDosya = GetOptikDosya();
            Dictionary<Int64, Int64> ogrenciSiraTanimlari = CreateDictionary(dsOptikDosya.Tables[0], alan);
            DataTable dtOgrenciler = new DataTable();

            switch (alan)
            {
                case OptikFormAlanDBKarsiliklari.TCKIMLIKNO:
                    String ozelLiXml = SinavOgrenciSoruCevaplariBLL.GetXmlForTcKimlikNo(ogrenciSiraTanimlari);
                    // Students are matched by TC kimlik number without the exam-level argument.
                    dtOgrenciler = SinavOgrencileriBLL.FindByTcKimlikNoForOptikDosyaEditXml(ozelLiXml, base.currentUser.AktifSinavID, KurumId, base.currentUser.EgitimYili);
                    break;
                case OptikFormAlanDBKarsiliklari.OGRENCINUMARASI:
                    ozelLiXml = SinavOgrenciSoruCevaplariBLL.GetXmlForOgrenciNo(ogrenciSiraTanimlari);
                    // AktifSinavSeviyesi takes the place of the active exam ID here, so the match
                    // is not limited by the active exam.
                    dtOgrenciler = SinavOgrencileriBLL.FindByOgrenciNoForOptikDosyaEditXml(ozelLiXml, AktifSinavSeviyesi, KurumId, base.currentUser.EgitimYili);
                    break;
            }

            // The line list and running offset behave exactly as in
            // GetSinavOgrenciBilgileriFromDb.
            string[] ardisikSatirlar = new SinavOgrenciSoruCevaplariBLL().FindOgrenciSoruCevaplari(SinavOptikDosyaId);
            int baslangicLengthToplam = 0;

            for (int index = 0; index < ardisikSatirlar.Length; index++)
            {
                string ogrenciCevaplari = ardisikSatirlar[index];

                int baslangicCevapLength = ogrenciCevaplari.Length;
                int oncekiSatirCevapLength = 0;

                if (index != 0)
                    oncekiSatirCevapLength = ardisikSatirlar[index - 1].Length;

                if (ardisikSatirlar[index].Trim() != string.Empty)
                {
                    ogrenciCevaplari = ogrenciCevaplari.Replace("\0", " ");
                    byte[] yeniSatirTemplate = new byte[baslangicCevapLength];
                    
                    DataRow[] filteredRows = new DataRow[0];

                    foreach (SinavOptikFormDetaylariBLL snvOptikFormDetaylari in sinavOptikForm.SinavOptikFormDetaylari)
                    {

                        if (snvOptikFormDetaylari.Baslangic != 0 && snvOptikFormDetaylari.Bitis != 0)
                        {
                            switch (alan)
                            {
                                case OptikFormAlanDBKarsiliklari.TCKIMLIKNO:
                                    // Line index plus one is the row sequence used as the
                                    // dictionary key; a missing sequence throws
                                    // KeyNotFoundException.
                                    filteredRows = dtOgrenciler.Select(KisilerBLL.DAL.FIELD_TCKIMLIKNO + "=" + ogrenciSiraTanimlari[index + 1]);
                                    break;
                                case OptikFormAlanDBKarsiliklari.OGRENCINUMARASI:
                                    filteredRows = dtOgrenciler.Select(OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI + "=" + ogrenciSiraTanimlari[index + 1]);
                                    break;
                            }

                            // Fields outside any section with exactly one matching student are
                            // filled from the database; all others are copied from the line.
                            if (snvOptikFormDetaylari.BolumSabitID == 0 && snvOptikFormDetaylari.BolumKategoriID == 0 && filteredRows.Length == 1)
                            {
                                string str_Value = String.Empty;
                                switch ((OptikFormAlanDBKarsiliklari)snvOptikFormDetaylari.OptikFormAlanDBKarsilikID)
                                {
                                    case OptikFormAlanDBKarsiliklari.ADSOYAD:
                                        str_Value = OptikDosyaAlanIcerikDuzenle((filteredRows[0][KisilerBLL.DAL.FIELD_ADI].ToString().Trim() + " " + filteredRows[0][KisilerBLL.DAL.FIELD_SOYADI].ToString().Trim()).Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.OGRENCINUMARASI:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(filteredRows[0][OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI].ToString().Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.OKULKODU:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(filteredRows[0][OkulBLL.DAL.FIELD_MEBKODU].ToString().Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.TELEFON:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(filteredRows[0][KisilerBLL.DAL.FIELD_CEPTELEFONU].ToString().Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.CINSIYET:
                                        String cinsiyetId = CinsiyetDuzenle(filteredRows[0][KisilerBLL.DAL.FIELD_CINSIYET_ID].ToString().Trim());
                                        str_Value = cinsiyetId == string.Empty ? ogrenciCevaplari.Substring(snvOptikFormDetaylari.Baslangic - 1, snvOptikFormDetaylari.Uzunluk) : cinsiyetId;
                                        str_Value = OptikDosyaAlanIcerikDuzenle(str_Value, snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.SINIF:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(GetSinifForOptikDosya(filteredRows[0][SiniflarBLL.DAL.FIELD_SINIFKODU].ToString().Trim(), snvOptikFormDetaylari), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.SUBE:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(GetSubeForOptikDosya(filteredRows[0][SiniflarBLL.DAL.FIELD_SINIFKODU].ToString().Trim()), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.TCKIMLIKNO:
                                        str_Value = OptikDosyaAlanIcerikDuzenle(filteredRows[0][KisilerBLL.DAL.FIELD_TCKIMLIKNO].ToString().Trim(), snvOptikFormDetaylari.Baslangic, snvOptikFormDetaylari.Uzunluk, ogrenciCevaplari);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.KITAPCIKTURU:
                                    case OptikFormAlanDBKarsiliklari.SORUSAYISI:
                                    case OptikFormAlanDBKarsiliklari.EGITIMYILI: 
                                        str_Value = ogrenciCevaplari.Substring(snvOptikFormDetaylari.Baslangic - 1, snvOptikFormDetaylari.Uzunluk);
                                        break;
                                }

                                StringBuilder str_builder = new StringBuilder(str_Value, snvOptikFormDetaylari.Uzunluk);
                                // Forces the value to the field width: longer values are cut and
                                // shorter ones are padded, with the padding turned into spaces.
                                str_builder.Length = snvOptikFormDetaylari.Uzunluk;
                                str_builder.Replace("\0", " ");

                                byte[] fieldValueBytes = SinavOgrenciSoruCevaplariBLL.StringToByteArray(str_builder.ToString());
                                int girilenDegerIndex = 0;
                                for (int index2 = snvOptikFormDetaylari.Baslangic - 1; index2 < snvOptikFormDetaylari.Bitis; index2++)
                                {
                                    yeniSatirTemplate.SetValue(fieldValueBytes[girilenDegerIndex], index2);
                                    girilenDegerIndex++;
                                }
                                
                            }
                            else if (ogrenciCevaplari.Length >= snvOptikFormDetaylari.Baslangic - 1 + snvOptikFormDetaylari.Uzunluk)
                            {
                                //Burasi Cevaplarin Aktarimi icindir.

                                string fieldValue = ogrenciCevaplari.Substring(snvOptikFormDetaylari.Baslangic - 1, snvOptikFormDetaylari.Uzunluk);
                                fieldValue = fieldValue.Replace("\0", " ");

                                byte[] fieldValueBytes = SinavOgrenciSoruCevaplariBLL.StringToByteArray(fieldValue);
                                int girilenDegerIndex = 0;
                                for (int index2 = snvOptikFormDetaylari.Baslangic - 1; index2 < snvOptikFormDetaylari.Bitis; index2++)
                                {
                                    yeniSatirTemplate.SetValue(fieldValueBytes[girilenDegerIndex], index2);
                                    girilenDegerIndex++;
                                }

                            }
                        }
                    }

                    // Offset bookkeeping matches the sibling method: the previous line's length
                    // plus one terminator per line.
                    if (index != 0)
                        baslangicLengthToplam += oncekiSatirCevapLength + yeniSatirKarakterNumarasi;

                    for (int VeriEklenecekindex = 0; VeriEklenecekindex < yeniSatirTemplate.Length; VeriEklenecekindex++)
                    {
                        yeniDosyaTemplate.SetValue(yeniSatirTemplate[VeriEklenecekindex], VeriEklenecekindex + baslangicLengthToplam);
                    }
                }
                else
                {
                    baslangicLengthToplam += oncekiSatirCevapLength + yeniSatirKarakterNumarasi;
                }
            }

            sinavOptikDosya.OptikDosya = yeniDosyaTemplate;

            sinavOptikDosya.IsDegerlendirildi = false;

            sinavOptikDosya.Save();
        }
        catch
        {
            throw;
        }
    }

    /// <summary>
    /// Turns a stored gender value into the one-letter code written on the form. The parse ignores
    /// case and also accepts a numeric string. An empty or unknown name makes Enum.Parse throw
    /// ArgumentException.
    /// </summary>
    private static String CinsiyetDuzenle(String cinsiyetId)
    {
        String cinsiyet = String.Empty;
        // Erkek maps to "E" and Kadın to "K"; any other parsed member returns an empty string,
        // which callers treat as "keep the scanned value".
        if ((BelteRio.GNL.Enumeration.Cinsiyet)Enum.Parse(typeof(BelteRio.GNL.Enumeration.Cinsiyet), cinsiyetId, true) == BelteRio.GNL.Enumeration.Cinsiyet.Erkek)
            cinsiyet = "E";
        else if ((BelteRio.GNL.Enumeration.Cinsiyet)Enum.Parse(typeof(BelteRio.GNL.Enumeration.Cinsiyet), cinsiyetId, true) == BelteRio.GNL.Enumeration.Cinsiyet.Kadın)
            cinsiyet = "K";

        return cinsiyet;
    }
    /// <summary>
    /// Fits a class code into the form's grade field. Empty input is returned as is. For width 1
    /// the two-digit grades 10, 11 and 12 become the letters A, B and C, e.g. "11C" becomes "B";
    /// any other code gives its first character, e.g. "9A" becomes "9".
    /// </summary>
    private static string GetSinifForOptikDosya(string sinif, SinavOptikFormDetaylariBLL sinavOptikFormDetaylariBll)
    {
        string gonderilecekSinif = sinif;

        if (sinif == string.Empty)
            return gonderilecekSinif;

        if (sinavOptikFormDetaylariBll.Uzunluk == 1)
        {
            // The first two characters are taken so two-digit grades can be recognised even when
            // the field holds a single character.
            gonderilecekSinif = sinif.Length >= sinavOptikFormDetaylariBll.Uzunluk + 1 ? sinif.Substring(0, sinavOptikFormDetaylariBll.Uzunluk + 1) : sinif;

            switch (gonderilecekSinif)
            {
                case "10":
                    gonderilecekSinif = "A";
                    break;
                case "11":
                    gonderilecekSinif = "B";
                    break;
                case "12":
                    gonderilecekSinif = "C";
                    break;
                default:
                    gonderilecekSinif = sinif.Substring(0, sinavOptikFormDetaylariBll.Uzunluk);
                    break;
            }
        }
        else
        {
            // Wider fields take the first Uzunluk characters, or the whole code when it is
            // shorter; e.g. width 2 turns "11C" into "11".
            gonderilecekSinif = sinif.Length >= sinavOptikFormDetaylariBll.Uzunluk ? sinif.Substring(0, sinavOptikFormDetaylariBll.Uzunluk) : sinif;
        }

        return gonderilecekSinif;
    }
    /// <summary>
    /// Returns the grade prefix of a class code as it appears in the code, so GetSubeForOptikDosya
    /// can cut it off. Unlike GetSinifForOptikDosya, grades 10, 11 and 12 are kept as digits: "11C"
    /// gives "11" and "9A" gives "9" for width 1.
    /// </summary>
    private string GetSinifForSube(string sinif)
    {
        if (sinif.Trim() == string.Empty)
            return sinif;

        string gonderilecekSinif = sinif;
        // The grade detail is found by comparing AlanAdi with the SINIF enum member's name.
        // Without a match, or with width zero, the whole code is returned, which leaves an empty
        // branch.
        SinavOptikFormDetaylariBLL sinavOptikFormDetaylariBll = SeciliOptikForm.SinavOptikFormDetaylari.Find(snvOptikFormDetaylari => snvOptikFormDetaylari.AlanAdi == Convert.ToString((OptikFormAlanDBKarsiliklari)Convert.ToInt16(OptikFormAlanDBKarsiliklari.SINIF)));

        if (sinavOptikFormDetaylariBll == null || sinavOptikFormDetaylariBll.Uzunluk == 0)
            return gonderilecekSinif;



        // For width 1 the two-digit grades are kept in full so the remaining characters are
        // exactly the branch.
        if (sinavOptikFormDetaylariBll.Uzunluk == 1)
        {
            gonderilecekSinif = sinif.Length >= sinavOptikFormDetaylariBll.Uzunluk + 1 ? sinif.Substring(0, sinavOptikFormDetaylariBll.Uzunluk + 1) : sinif;

            switch (gonderilecekSinif)
            {
                case "10":
                    gonderilecekSinif = "10";
                    break;
                case "11":
                    gonderilecekSinif = "11";
                    break;
                case "12":
                    gonderilecekSinif = "12";
                    break;
                default:
                    gonderilecekSinif = sinif.Substring(0, sinavOptikFormDetaylariBll.Uzunluk);
                    break;
            }
        }
        else if (sinif.Length >= sinavOptikFormDetaylariBll.Uzunluk)
        {
            // Wider fields use the first Uzunluk characters; a code shorter than the width is
            // returned whole.
            gonderilecekSinif = sinif.Substring(0, sinavOptikFormDetaylariBll.Uzunluk);
        }

        return gonderilecekSinif;
    }
    /// <summary>
    /// The branch is whatever follows the grade prefix from GetSinifForSube; e.g. "11C" becomes
    /// "C". An empty code gives an empty branch.
    /// </summary>
    private string GetSubeForOptikDosya(string sinif)
    {
        string gonderilecekSube = string.Empty;

        if (sinif != string.Empty)
        {
            string sinifKodu = GetSinifForSube(sinif);
            gonderilecekSube = sinif.Substring(sinifKodu.Length, sinif.Length - sinifKodu.Length);
        }

        return gonderilecekSube;
    }

    /// <summary>
    /// Fits a database value into a fixed-width field of the current line. An empty value keeps the
    /// line's existing characters at that position and throws if the line is too short. A longer
    /// value is cut, e.g. "ALI VELI" at width 5 gives "ALI V". A shorter one is right-padded with
    /// spaces, e.g. "12" at width 5 gives "12   ".
    /// </summary>
    private static String OptikDosyaAlanIcerikDuzenle(string fieldValue, int startingPoint, int length, string ogrenciCevaplari)
    {
        string gonderilecekFieldValue = fieldValue;

        if (gonderilecekFieldValue == string.Empty)
        {
            gonderilecekFieldValue = ogrenciCevaplari.Substring(startingPoint - 1, length);   
        }
        else if (gonderilecekFieldValue.Length > length)
        {
            gonderilecekFieldValue = gonderilecekFieldValue.Substring(0, length);
        }
        else if (gonderilecekFieldValue.Length < length)
        {
            gonderilecekFieldValue = gonderilecekFieldValue.PadRight(length,' ');
        }
        return gonderilecekFieldValue;
    }

    /// <summary>
    /// Builds a map from each row's sequence number to its key value for alan. Empty or non-numeric
    /// keys map to -1, e.g. "A12" gives -1. Both column names come from ResourceManager. A repeated
    /// sequence number makes Dictionary.Add throw.
    /// </summary>
    private static Dictionary<Int64, Int64> CreateDictionary(DataTable ogrenciler, OptikFormAlanDBKarsiliklari alan)
    {
        try
        {
            // The key column is named by the enum category resource for alan, and the sequence
            // column by a fixed resource string.
            string controlField = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), alan);
            string sira = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira");

            Dictionary<Int64, Int64> siraOgrenciTanimlari = new Dictionary<long, long>();

            foreach (DataRow dr in ogrenciler.Rows)
            {
                // Trimmed values are tested, so a whitespace-only key counts as empty and maps to
                // -1.
                if (dr[controlField].ToString().Trim() == string.Empty)
                    siraOgrenciTanimlari.Add(Convert.ToInt64(dr[sira]), -1);
                else
                {
                    long fieldValue;
                    if (Int64.TryParse(dr[controlField].ToString().Trim(),out fieldValue))                        
                        siraOgrenciTanimlari.Add(Convert.ToInt64(dr[sira]), fieldValue);
                    else
                        siraOgrenciTanimlari.Add(Convert.ToInt64(dr[sira]), -1);
                }
            }
            return siraOgrenciTanimlari;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Returns true when no row has a gender value other than 'E', 'K' or empty. Any offending rows
    /// are returned through filteredRows. A table without the gender column counts as passing and
    /// leaves filteredRows unchanged.
    /// </summary>
    private static Boolean CinsiyetIsExist(DataTable dt, ref DataRow[] filteredRows)
    {
        Boolean sts = true;
        string colName = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari),
            OptikFormAlanDBKarsiliklari.CINSIYET);
        if (!dt.Columns.Contains(colName))
            return sts;

        // The three conditions are ANDed, so a row is reported only if its value differs from all
        // three allowed values.
        string filterExpression = colName + "<>'E' AND " +
                                  colName + "<>'K' AND " +
                                  colName + "<>''";

        filteredRows = dt.Select(filterExpression);
        return filteredRows.Length == 0;
    }
    /// <summary>
    /// Checks the booklet-type column against the letters allowed for the booklet count: A–B, A–C,
    /// A–D or A–E, with empty also allowed. It returns true when nothing falls outside them, and
    /// passes the rows that do back through filteredRows.
    /// </summary>
    private static Boolean KitapcikIsExist(DataTable dt, SinavKitapcikTurleri kitapcikTurleri, ref DataRow[] filteredRows)
    {
        Boolean sts = true;
        string colName = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari),
            OptikFormAlanDBKarsiliklari.KITAPCIKTURU);
        if (!dt.Columns.Contains(colName))
            return sts;

        string filterExpression = string.Empty;

        // For any kitapcikTurleri value not listed, the filter stays empty. Select then returns
        // every row, so the result is true only for an empty table.
        switch (kitapcikTurleri)
        {
            case SinavKitapcikTurleri.IkiKitapcik:
                filterExpression = colName + "<>'A' AND " + colName + "<>'B' AND " + colName + "<>''";
                break;
            case SinavKitapcikTurleri.UcKitapcik:
                filterExpression = colName + "<>'A' AND " +
                                   colName + "<>'B' AND " +
                                   colName + "<>'C' AND " +
                                   colName + "<>''";
                break;
            case SinavKitapcikTurleri.DortKitapcik:
                filterExpression = colName + "<>'A' AND " +
                                   colName + "<>'B' AND " +
                                   colName + "<>'C' AND " + 
                                   colName + "<>'D' AND " +
                                   colName + "<>''";
                break;
            case SinavKitapcikTurleri.BesKitapcik:
                filterExpression = colName + "<>'A' AND " +
                                   colName + "<>'B' AND " +
                                   colName + "<>'C' AND " +
                                   colName + "<>'D' AND " +
                                   colName + "<>'E' AND " +
                                   colName + "<>''";
                break;
        }

        filteredRows = dt.Select(filterExpression);
        return filteredRows.Length == 0;
    }
    /// <summary>
    /// Returns true when no row has an empty string in field, and hands back the rows that do. A
    /// missing column counts as passing and leaves filteredRows unchanged.
    /// </summary>
    private static bool EmptyDataControl(DataTable dt, string field, ref DataRow[] filteredRows)
    {
        Boolean sts = true;
        string filterExpression = field + "=''";
        if (!dt.Columns.Contains(field))
            return sts;
        
        filteredRows = dt.Select(filterExpression);
        return filteredRows.Length == 0;
    }
    /// <summary>
    /// Returns true as soon as any value of field occurs in more than one row; filteredRows then
    /// holds all rows with that value. Each row triggers a full Select, so the cost grows with the
    /// square of the row count. A missing column returns false.
    /// </summary>
    private static Boolean DuplicateDataControl(DataTable dt, string field, ref DataRow[] filteredRows)
    {
        Boolean sts = false;

        if (!dt.Columns.Contains(field))
            return sts;

        foreach (DataRow dr in dt.Rows)
        {
            string fieldValue = dr[field].ToString();
            // Single quotes are doubled so values such as O'Brien stay valid string literals in
            // the filter expression.
            string filterExpression = field + "='" + fieldValue.Replace("'", "''") + "'"; 
            filteredRows = dt.Select(filterExpression);
            if (filteredRows.Length > 1)
            {
                sts = true;
                break;
            }
        }
        // With no duplicates, filteredRows is left holding the last row's own single match, or
        // unchanged for an empty table.
        return sts;
    }
    #endregion

    #endregion

    #region Events

    /// <summary>
    /// Prepares page state before the page lifecycle continues: the base control is initialised
    /// first, then the active exam and the teacher's exam record are loaded for the current user.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        AktifSinav = (new SinavlarBLL().Get(base.currentUser.AktifSinavID));
        SinavOgretmen = (new SinaviGorebilecekOgretmenlerBLL().Get(base.currentUser.AktifSinavID, base.currentUser.Kullanici.OkulOgretmenID));
        this.EnableServerSideViewState = true;

        // The grid is created during Init, after the exam state above has been set.
        GrdSinavOptikDosyalariCreate();
    }

    #endregion

}
