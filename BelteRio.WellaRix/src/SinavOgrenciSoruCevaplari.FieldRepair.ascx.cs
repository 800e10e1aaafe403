/*
 * Repairs single fields inside a stored optical-reader file, where each line is one student's
 * fixed-width record and field positions come from the selected optical form. Each repair loads
 * the file bytes and walks its lines, keeping a running byte offset `j` for the start of each
 * line. Where a field needs a new value, the method overwrites the field's bytes in a copy of the
 * line and copies the line back into the whole-file array. It then saves the file with
 * `IsDegerlendirildi` set to false. One path picks a booklet by scoring each student's answers
 * against every exam booklet and keeping the highest net. The other fills a chosen field from page
 * selections or other fields when the value read fails its check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Business.Entities;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;
using OptikFormAlanDBKarsiliklari = BelteRio.SNV.Enumeration.OptikFormAlanDBKarsiliklari;
using KitapcikTurleri = BelteRio.SNV.Enumeration.KitapcikTurleri;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : BelteRio.GNL.Business.PortalModuleControl, IPostBackEventHandler
{
    /// <summary>
    /// Re-scores each student line whose booklet letter does not match an item in
    /// `ddlSinavKitapciklari`, once against each exam booklet. It writes the letter of the booklet
    /// with the highest net into the booklet-type field of that line and saves the file. It returns
    /// with no change when the form has no booklet-type field or the field has no position.
    /// </summary>
    private void SetSuitableBookletForBlankBookletStudents()
    {
        try
        {
            // Location of the booklet-type field on the line; `Baslangic` is 1-based, as the
            // `Substring(Baslangic - 1, ...)` calls show.
            var optikFormDetaylariBll = SeciliOptikForm.SinavOptikFormDetaylari.Find(snvOptikFormDetaylari => snvOptikFormDetaylari.OptikFormAlanDBKarsilikID == Convert.ToInt32(OptikFormAlanDBKarsiliklari.KitapcikTipi));
            if (optikFormDetaylariBll == null)
                return;
            // Both ends at zero means the field is not placed on the form, so there is nothing to
            // read or write.
            if (optikFormDetaylariBll.Baslangic == 0 && optikFormDetaylariBll.Bitis == 0)
                return;

            SinavOgrenciSoruCevaplariBLL sinavOgrenciSoruCevaplariBll;
            OgrenciSonuclariBLL ogrenciSonuclariBll;
            var tumOgrencilerinSoruCevaplariList = new List<SinavOgrenciSoruCevaplariBLL>();
            // Booklets of the active exam; each one carries the questions and answer orders used
            // when scoring that booklet.
            var seciliSinavKitapcikList = SinavKitapciklariBLL.FindBySinavIDUseList(currentUser.AktifSinavID);

            //.... etiket alanlar haric kalanlar..
            var sinavOptikFormDetaylariListByEtiketHaric =
                SeciliOptikForm.SinavOptikFormDetaylari.FindAll(
                    sinavOptikFormDetaylari => sinavOptikFormDetaylari.BolumSabitID != 0 && sinavOptikFormDetaylari.BolumKategoriID != 0);
            // This second filter keeps only fields with both positions set, leaving the answer
            // fields that are scored for each booklet.
            sinavOptikFormDetaylariListByEtiketHaric = sinavOptikFormDetaylariListByEtiketHaric.FindAll(
                snvOptikFormDetaylariBll => snvOptikFormDetaylariBll.Baslangic != 0 && snvOptikFormDetaylariBll.Bitis != 0);

            var dersIdList = SinavDersleriBLL.FindBySinavDersleriUseList(currentUser.AktifSinavID);

            var optikDosya = new SinavOptikDosyalariBLL();
            // Loads the stored file record that is rewritten and saved at the end.
            optikDosya.Get(SinavOptikDosyaId);

            // Whole-file byte array; each repaired line is copied into it at offset `j`, and the
            // array is stored back before saving.
            var toplamOptikFormByte = optikDosya.OptikDosya;
            var baslangicIndexOfNewLine = 0;

            var encoding = Encoding.GetEncoding("iso-8859-9");
            // Line-ending width is 2 if "\r\n" occurs anywhere in the file text, otherwise 1.
            // Every offset below adds this width after each line, so the file is taken to use a
            // single ending style throughout.
            baslangicIndexOfNewLine = encoding.GetString(optikDosya.OptikDosya).IndexOf("\r\n") != -1
                                          ? "\r\n".Length
                                          : "\n".Length;

            // File lines, one student per line, in the same order as they appear in the byte
            // array.
            var ogrenciler = new SinavOgrenciSoruCevaplariBLL().FindOgrenciSoruCevaplari(SinavOptikDosyaId);

            int j = 0;
            // Same lookup as the booklet-type field above; its position is used to cut the booklet
            // letter out of each line.
            var kitapcikTipiFormDetaylari =
                SeciliOptikForm.SinavOptikFormDetaylari.Find(
                    sinavOptikFormDetaylari => sinavOptikFormDetaylari.OptikFormAlanDBKarsilikID == Convert.ToInt32(OptikFormAlanDBKarsiliklari.KitapcikTipi));

            for (int i = 0; i < ogrenciler.Length; i++)
            {
                string ogrenci = ogrenciler[i];
                int newLinestringLen = ogrenci.Length;
                var previousLinestringLen = 0;

                if (i != 0)
                    previousLinestringLen = ogrenciler[i - 1].Length;
                // The blank test uses the raw line, and `Trim` does not remove '\0', so a line
                // holding only NULs counts as non-blank here.
                if (ogrenciler[i].Trim() != String.Empty)
                {
                    // NULs become spaces before fields are cut out, so an empty field trims to ""
                    // instead of keeping NUL characters.
                    ogrenci = ogrenci.Replace("\0", " ");
                    string ogrenciKitapcik =
                        ogrenci.Substring(kitapcikTipiFormDetaylari.Baslangic - 1, kitapcikTipiFormDetaylari.Uzunluk).Trim();

                    // A line whose letter already matches a booklet item in the dropdown is left
                    // unchanged; `j` still moves past the previous line.
                    if (SinavdaKullanilmayanKitapcikControl(ogrenciKitapcik))
                    {
                        if (i != 0)
                            j += previousLinestringLen + baslangicIndexOfNewLine;
                        continue;
                    }

                    // Working byte copy of the line; only the booklet-type bytes are overwritten
                    // before it is copied into the file array.
                    var tempOgrenciBytes = SinavOgrenciSoruCevaplariBLL.StringToByteArray(ogrenci);

                    KitapcikTurleri aktifKitapcik = KitapcikTurleri.A;
                    // One result per booklet tried for this line, each holding that booklet's
                    // total net.
                    var ogrenciSonuclariList = new List<OgrenciSonuclariBLL>();
                    // Tries booklets by index; the switch maps only indices 0 to 3, to A to D.
                    for (int k = 0; k < AktifSinavKitapcikSayisi; k++)
                    {
                        switch (k)
                        {
                            case 0:
                                aktifKitapcik = KitapcikTurleri.A;
                                break;
                            case 1:
                                aktifKitapcik = KitapcikTurleri.B;
                                break;
                            case 2:
                                aktifKitapcik = KitapcikTurleri.C;
                                break;
                            case 3:
                                aktifKitapcik = KitapcikTurleri.D;
                                break;
                        }

                        // Local copy captured by the lookup lambda.
                        var aktifKitapcikObj = aktifKitapcik;
                        // The exam booklet whose `KitapcikTurID` equals the letter being tried.
                        var aktifKitapcikSecilenSinavKitapciklari =
                            seciliSinavKitapcikList.Find(
                                sinavKitapciklariBll => sinavKitapciklariBll.KitapcikTurID == aktifKitapcikObj);

                        // Sum of the field nets over all answer fields for this booklet.
                        decimal toplamNet = 0;

                        foreach (var sinavOptikFormDetaylari in sinavOptikFormDetaylariListByEtiketHaric)
                        {
                            var detaylari = sinavOptikFormDetaylari;
                            var tempSinavOgrenciSoruCevaplariList = new List<SinavOgrenciSoruCevaplariBLL>();
                            // This booklet's questions for the field's lesson. The l-th answer
                            // character of the field is paired with the l-th question of this
                            // list, so the list order must follow the order of answers on the
                            // line.
                            List<SinavKitapcikSorulariBLL> sinavKitapcikSorularilBLlList =
                                aktifKitapcikSecilenSinavKitapciklari.SinavKitapcikSorulari.FindAll(
                                    sinavKitapcikSorulari =>
                                    sinavKitapcikSorulari.SP_SinavDersSabitID == detaylari.SinavDersSabitID);

                            // Raw answer characters of this field, one per question.
                            string ogrenciCevaplari = ogrenci.Substring(detaylari.Baslangic - 1, detaylari.Uzunluk);
                            for (int l = 0; l < detaylari.Uzunluk; l++)
                            {
                                sinavOgrenciSoruCevaplariBll = new SinavOgrenciSoruCevaplariBLL();
                                sinavOgrenciSoruCevaplariBll.SinavOgrenciSoruCevapID = Guid.NewGuid().ToString();
                                // Letters A to E pick entries 0 to 4 of the question's answer
                                // order. The pick is correct when its `SoruCevaplariID` equals the
                                // question's `SP_SoruCevaplariID`. A space or any other character
                                // sets neither property.
                                switch (ogrenciCevaplari[l])
                                {
                                    case 'A':
                                        sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[0].
                                                                                       SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevaplariBll.IsDogru =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[0].
                                                                       SoruCevaplariID ==
                                            sinavKitapcikSorularilBLlList[l].SP_SoruCevaplariID;
                                        break;
                                    case 'B':
                                        sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[1].
                                                                                       SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevaplariBll.IsDogru =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[1].
                                                                       SoruCevaplariID ==
                                            sinavKitapcikSorularilBLlList[l].SP_SoruCevaplariID;
                                        break;
                                    case 'C':
                                        sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[2].
                                                                                       SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevaplariBll.IsDogru =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[2].
                                                                       SoruCevaplariID ==
                                            sinavKitapcikSorularilBLlList[l].SP_SoruCevaplariID;
                                        break;
                                    case 'D':
                                        sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[3].
                                                                                       SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevaplariBll.IsDogru =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[3].
                                                                       SoruCevaplariID ==
                                            sinavKitapcikSorularilBLlList[l].SP_SoruCevaplariID;
                                        break;
                                    case 'E':
                                        sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[4].
                                                                                       SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevaplariBll.IsDogru =
                                            sinavKitapcikSorularilBLlList[l].SinavKitapcikSoruCevapSiralari[4].
                                                                       SoruCevaplariID ==
                                            sinavKitapcikSorularilBLlList[l].SP_SoruCevaplariID;
                                        break;
                                    case ' ':
                                        break; //Bos olabilir
                                }
                                // The score is the question's `SP_SoruPuani` only for a correct
                                // answer; wrong and unanswered questions score 0.
                                sinavOgrenciSoruCevaplariBll.AldigiPuan = 0;
                                if (sinavOgrenciSoruCevaplariBll.IsDogru != null)
                                {
                                    if (sinavOgrenciSoruCevaplariBll.IsDogru == true)
                                        sinavOgrenciSoruCevaplariBll.AldigiPuan =
                                            sinavKitapcikSorularilBLlList[l].SP_SoruPuani;
                                }
                                tumOgrencilerinSoruCevaplariList.Add(sinavOgrenciSoruCevaplariBll);
                                tempSinavOgrenciSoruCevaplariList.Add(sinavOgrenciSoruCevaplariBll);
                            }

                            // Unanswered questions leave `IsDogru` unset, so they fall into
                            // neither count.
                            var numberOfCorrectOnes =
                                tempSinavOgrenciSoruCevaplariList.FindAll(
                                    soscBll => soscBll.IsDogru != null && soscBll.IsDogru == true).Count;
                            // The field net is correct minus wrong divided by
                            // `AktifSinavDogruSilenYanlisSayisi`, in decimal. For example, 20
                            // correct, 8 wrong and a value of 4 give 20 − 8/4 = 18. When the value
                            // is 0, wrong answers are ignored and the net is the correct count.
                            var numberOfFalseOnes =
                                tempSinavOgrenciSoruCevaplariList.FindAll(
                                    soscBll => soscBll.IsDogru != null && soscBll.IsDogru == false).Count;

                            //Yanlis=> 1/Silinen= 'sinavin' dogru silen yanlissi nasil girildiginin bilgisi
                            if (AktifSinavDogruSilenYanlisSayisi != 0)
                                toplamNet += numberOfCorrectOnes -
                                             (numberOfFalseOnes / (decimal)AktifSinavDogruSilenYanlisSayisi);
                            else
                                toplamNet += numberOfCorrectOnes;
                        }
                        //En Yuksek Net Alinan Kitapcik Atanacak
                        ogrenciSonuclariBll = new OgrenciSonuclariBLL();
                        // `OgrenciSonucID` carries the booklet's enum value as a string, so the
                        // winner can be turned back into a booklet type after the loop.
                        ogrenciSonuclariBll.OgrenciSonucID = Convert.ToInt32(aktifKitapcik).ToString();
                        ogrenciSonuclariBll.Net = toplamNet;
                        ogrenciSonuclariList.Add(ogrenciSonuclariBll);


                        // Logs the raw line, the booklet tried and its total net.
                        LogHelper.WriteInformationLog("OgrenciCevaplari:" + ogrenci + "\r\n AktifSinavKitapcigi:" +
                                                      aktifKitapcik + " ToplamNet:" + toplamNet);
                    }
                    // The winner starts as the first booklet tried and is replaced only by a
                    // strictly higher net, so ties keep the earlier booklet. Nets of A 18, B 18, C
                    // 25 give C; A 18, B 18 give A. If no booklet was tried, an empty result is
                    // used.
                    ogrenciSonuclariBll = ogrenciSonuclariList.FirstOrDefault() ?? new OgrenciSonuclariBLL();
                    foreach (var ogrenciSonucBll in ogrenciSonuclariList)
                    {
                        if (ogrenciSonucBll.Net > ogrenciSonuclariBll.Net)
                            ogrenciSonuclariBll = ogrenciSonucBll;
                    }

                    LogHelper.WriteInformationLog("Atanan Kitapcik:" +
                                                  XmlSerializerHelper.SerializeToString(ogrenciSonuclariBll));

                    // Booklet type parsed back from the winner's `OgrenciSonucID`.
                    KitapcikTurleri atanacakKitapcik =
                        (KitapcikTurleri)Convert.ToInt32(ogrenciSonuclariBll.OgrenciSonucID);
                    string atanacakKitapcikTurID = string.Empty;

                    // Letter to write for the winning booklet; a type outside A to D leaves the
                    // empty string.
                    switch (atanacakKitapcik)
                    {
                        case KitapcikTurleri.A:
                            atanacakKitapcikTurID = "A";
                            break;
                        case KitapcikTurleri.B:
                            atanacakKitapcikTurID = "B";
                            break;
                        case KitapcikTurleri.C:
                            atanacakKitapcikTurID = "C";
                            break;
                        case KitapcikTurleri.D:
                            atanacakKitapcikTurID = "D";
                            break;
                    }

                    //Gelen optik dosyaya atanan kitapcik de yazmazsa dogru cevapli sorular olusup bu sınavda hata alınacak ..
                    atanacakKitapcikTurID = OptikDosyaAlanIcerikDuzenle(atanacakKitapcikTurID,
                                                                        optikFormDetaylariBll.Baslangic,
                                                                        optikFormDetaylariBll.Uzunluk,
                                                                        ogrenci);


                    // Fixes the text to the field width: setting `Length` pads with '\0' or cuts,
                    // and the '\0' characters become spaces. For example, "A" in a 3-wide field
                    // becomes "A  ".
                    var tempStringBuilder = new StringBuilder(atanacakKitapcikTurID, optikFormDetaylariBll.Uzunluk);
                    tempStringBuilder.Length = optikFormDetaylariBll.Uzunluk;
                    tempStringBuilder.Replace("\0", " ");
                    var tempAtanacakKitapcikBytes =
                                        SinavOgrenciSoruCevaplariBLL.StringToByteArray(tempStringBuilder.ToString());
                    var atanacakKitapcikIndex = 0;
                    // Overwrites bytes `Baslangic - 1` through `Bitis - 1` of the line. This
                    // relies on `Bitis - Baslangic + 1` equalling `Uzunluk`, the number of bytes
                    // prepared above.
                    for (int l = optikFormDetaylariBll.Baslangic - 1; l < optikFormDetaylariBll.Bitis; l++)
                    {
                        tempOgrenciBytes.SetValue(tempAtanacakKitapcikBytes[atanacakKitapcikIndex], l);
                        atanacakKitapcikIndex++;
                    }

                    // Moves `j` to this line's start, then copies the whole line over the file
                    // bytes. The offsets count characters, so they line up with the byte array
                    // only when each line character takes one byte in the file.
                    if (i != 0)
                        j += previousLinestringLen + baslangicIndexOfNewLine;
                    for (int k = 0; k < tempOgrenciBytes.Length; k++)
                        toplamOptikFormByte.SetValue(tempOgrenciBytes[k], k + j);
                }
                else
                {
                    // A blank line is not changed but is still counted in the offset.
                    if (i != 0)
                        j += previousLinestringLen + baslangicIndexOfNewLine;
                }
            }
            // The rewritten bytes are stored and `IsDegerlendirildi` is set to false before
            // saving.
            optikDosya.OptikDosya = toplamOptikFormByte;
            optikDosya.IsDegerlendirildi = false;
            optikDosya.Save();

        }
        catch (Exception)
        {
            // Rethrows unchanged; a failure anywhere above happens before `Save`, so this call
            // stores nothing.
            throw;
        }
    }

    /// <summary>
    /// Repairs one field of the file, chosen by `columnName`. It looks up the field's form detail
    /// and returns with no change when the form lacks the field or leaves it unplaced. Otherwise it
    /// passes the field to `SetEmptyOrInvalidFieldsValue`.
    /// </summary>
    private void SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari columnName)
    {
        try
        {
            var snvOptikFormDetaylariBll =
                SeciliOptikForm.SinavOptikFormDetaylari.Find(
                    snvOptikFormDetaylari => snvOptikFormDetaylari.OptikFormAlanDBKarsilikID == Convert.ToInt32(columnName));
            if (snvOptikFormDetaylariBll == null)
                return;
            if (snvOptikFormDetaylariBll.Baslangic == 0 && snvOptikFormDetaylariBll.Bitis == 0)
                return;
            SetEmptyOrInvalidFieldsValue(columnName, snvOptikFormDetaylariBll);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// For each non-blank line, reads the field given by the detail and keeps the line unchanged
    /// when the value passes that field's check. Otherwise it writes a replacement value, then
    /// saves the file and rebinds `grdOgrenciOptikDosya`. Only four column kinds get a replacement
    /// value; for any other column `tempOgrenciAlani` stays empty and the field is filled with
    /// spaces.
    /// </summary>
    private void SetEmptyOrInvalidFieldsValue(OptikFormAlanDBKarsiliklari columnName,
                                              SinavOptikFormDetaylariBLL sinavOptikFormDetaylariBll)
    {
        try
        {
            var optikDosya = new SinavOptikDosyalariBLL();
            optikDosya.Get(SinavOptikDosyaId);

            var toplamOptikFormByte = optikDosya.OptikDosya;
            var encoding = Encoding.GetEncoding("iso-8859-9");
            // Same line-ending width rule as the booklet repair: 2 when "\r\n" occurs anywhere in
            // the file, otherwise 1.
            var baslangicIndexOfNewLine = encoding.GetString(optikDosya.OptikDosya).IndexOf("\r\n") != -1
                                              ? "\r\n".Length
                                              : "\n".Length;

            var ogrenciler = new SinavOgrenciSoruCevaplariBLL().FindOgrenciSoruCevaplari(SinavOptikDosyaId);

            // Start offset of line `i`, advanced before each later line by the previous line's
            // length plus the ending width.
            int j = 0;

            for (int i = 0; i < ogrenciler.Length; i++)
            {
                string ogrenci = ogrenciler[i];
                ogrenci = ogrenci.Replace("\0", " ");
                // A line that is empty once NULs are turned into spaces is skipped but still
                // counted in the offset.
                if (ogrenci.Trim() == "")
                {
                    if (i != 0)
                        j += ogrenciler[i - 1].Length + baslangicIndexOfNewLine;
                    continue;
                }

                // Length of the line before this one, used to advance `j`; 0 for the first line.
                var previousLinestringLen = 0;

                if (i != 0)
                    previousLinestringLen = ogrenciler[i - 1].Length;
                if (ogrenciler[i].Trim() != String.Empty)
                {
                    ogrenci.Replace("\0", " ");

                    // Working byte copy of the line; only the chosen field's bytes are
                    // overwritten.
                    var tempOgrenciBytes = SinavOgrenciSoruCevaplariBLL.StringToByteArray(ogrenci);
                    string tempOgrenciAlani = string.Empty;

                    switch (columnName)
                    {
                        // A line whose code already equals `AlriniaKodu` is kept. Every other line
                        // gets `AlriniaKodu` passed through `OptikDosyaAlanIcerikDuzenle` with
                        // this field's position and the line.
                        case OptikFormAlanDBKarsiliklari.OgrenciALRINIAKodu:
                            tempOgrenciAlani =
                                ogrenci.Substring(sinavOptikFormDetaylariBll.Baslangic - 1,
                                                  sinavOptikFormDetaylariBll.Uzunluk).Trim();
                            if (tempOgrenciAlani == AlriniaKodu)
                            {
                                if (i == 0)
                                    continue;
                                j += previousLinestringLen + baslangicIndexOfNewLine;
                                continue;
                            }
                            tempOgrenciAlani = OptikDosyaAlanIcerikDuzenle(AlriniaKodu, sinavOptikFormDetaylariBll.Baslangic,
                                                                           sinavOptikFormDetaylariBll.Uzunluk, ogrenci);
                            break;
                        // A line whose letter matches a booklet item in `ddlSinavKitapciklari` is
                        // kept. The rest get the letter of the booklet selected in that dropdown.
                        case OptikFormAlanDBKarsiliklari.KitapcikTipi:
                            tempOgrenciAlani =
                                ogrenci.Substring(sinavOptikFormDetaylariBll.Baslangic - 1,
                                                  sinavOptikFormDetaylariBll.Uzunluk).Trim();
                            if (SinavdaKullanilmayanKitapcikControl(tempOgrenciAlani))
                            {
                                if (i == 0)
                                    continue;
                                j += previousLinestringLen + baslangicIndexOfNewLine;
                                continue;
                            }

                            // The selected value is read as a booklet type; a type outside A to D
                            // leaves the trimmed value read from the line.
                            switch (
                                (KitapcikTurleri)Convert.ToInt32(ddlSinavKitapciklari.SelectedValue))
                            {
                                case KitapcikTurleri.A:
                                    tempOgrenciAlani = "A";
                                    break;
                                case KitapcikTurleri.B:
                                    tempOgrenciAlani = "B";
                                    break;
                                case KitapcikTurleri.C:
                                    tempOgrenciAlani = "C";
                                    break;
                                case KitapcikTurleri.D:
                                    tempOgrenciAlani = "D";
                                    break;
                            }

                            tempOgrenciAlani =
                                OptikDosyaAlanIcerikDuzenle(tempOgrenciAlani, sinavOptikFormDetaylariBll.Baslangic,
                                                            sinavOptikFormDetaylariBll.Uzunluk, ogrenci);
                            break;
                        // A line reading exactly "E" or "K" is kept. Otherwise the letter for the
                        // gender selected in `ddlCinsiyet` is written.
                        case OptikFormAlanDBKarsiliklari.Cinsiyet:
                            tempOgrenciAlani =
                                ogrenci.Substring(sinavOptikFormDetaylariBll.Baslangic - 1,
                                                  sinavOptikFormDetaylariBll.Uzunluk).Trim();
                            if (CinsiyetControl(tempOgrenciAlani))
                            {
                                if (i == 0)
                                    continue;
                                j += previousLinestringLen + baslangicIndexOfNewLine;
                                continue;
                            }

                            // A selected gender other than these two leaves the value read from
                            // the line.
                            switch (
                                (Cinsiyet)Convert.ToInt32(ddlCinsiyet.SelectedValue))
                            {
                                case Cinsiyet.Erkek:
                                    tempOgrenciAlani = "E";
                                    break;
                                case Cinsiyet.Kiz:
                                    tempOgrenciAlani = "K";
                                    break;
                            }

                            tempOgrenciAlani =
                                OptikDosyaAlanIcerikDuzenle(tempOgrenciAlani, sinavOptikFormDetaylariBll.Baslangic,
                                                            sinavOptikFormDetaylariBll.Uzunluk, ogrenci);
                            break;
                        // A value passing `TCKimlikNoControl` is kept. Otherwise the number is
                        // rebuilt from two other fields on the same line.
                        case OptikFormAlanDBKarsiliklari.TCKimlikNo:
                            tempOgrenciAlani =
                                ogrenci.Substring(sinavOptikFormDetaylariBll.Baslangic - 1,
                                                  sinavOptikFormDetaylariBll.Uzunluk).Trim();
                            if (TCKimlikNoControl(tempOgrenciAlani))
                            {
                                if (i == 0)
                                    continue;
                                j += previousLinestringLen + baslangicIndexOfNewLine;
                                continue;
                            }

                            // Builds the national ID from the form fields with database mapping
                            // IDs 2 and 5. Each part goes through Int64; the second part is padded
                            // back to its own width. A part that is not numeric after removing spaces and '*'
                            // throws a FormatException, and this stops the whole repair before
                            // anything is saved.
                            var snvOptikFormDetaylari =
                                SeciliOptikForm.SinavOptikFormDetaylari.Find(
                                    formDetay =>
                                    formDetay.OptikFormAlanDBKarsilikID == 2);

                            var snvOptikFormDetaylari1 =
                                SeciliOptikForm.SinavOptikFormDetaylari.Find(
                                    formDetay => formDetay.OptikFormAlanDBKarsilikID == 5);

                            var tcKimlik1 =
                                ogrenci.Substring(snvOptikFormDetaylari.Baslangic - 1, snvOptikFormDetaylari.Uzunluk).Trim();
                            var tcKimlik2 =
                                ogrenci.Substring(snvOptikFormDetaylari1.Baslangic - 1, snvOptikFormDetaylari1.Uzunluk).Trim();

                            // Example: a first part "0123" and a second part "04 5*" give "123" +
                            // "045" = "123045". Leading zeros of the first part are lost in the
                            // Int64 round trip.
                            tempOgrenciAlani =
                                Convert.ToString(Convert.ToInt64(tcKimlik1)) +
                                Convert.ToInt64(tcKimlik2.Replace(" ", "").Replace("*", "")).ToString(
                                    new string('0', tcKimlik2.Replace(" ", "").Replace("*", "").Length));

                            tempOgrenciAlani = OptikDosyaAlanIcerikDuzenle(tempOgrenciAlani,
                                                                           sinavOptikFormDetaylariBll.Baslangic,
                                                                           sinavOptikFormDetaylariBll.Uzunluk,
                                                                           ogrenci);

                            break;
                    }
                    // Fixes the text to the field width: setting `Length` pads with '\0' or cuts,
                    // and the '\0' characters become spaces. For example, "K" in a 2-wide field
                    // becomes "K ".
                    var tempStringBuilder = new StringBuilder(tempOgrenciAlani,
                                                              sinavOptikFormDetaylariBll.Uzunluk);
                    tempStringBuilder.Length = sinavOptikFormDetaylariBll.Uzunluk;
                    tempStringBuilder.Replace("\0", " ");
                    var tempOgrenciAlaniBytes =
                        SinavOgrenciSoruCevaplariBLL.StringToByteArray(tempStringBuilder.ToString());
                    var index = 0;

                    // Overwrites bytes `Baslangic - 1` through `Bitis - 1`; this relies on `Bitis
                    // - Baslangic + 1` equalling `Uzunluk`.
                    for (int k = sinavOptikFormDetaylariBll.Baslangic - 1;
                         k < sinavOptikFormDetaylariBll.Bitis;
                         k++)
                    {
                        tempOgrenciBytes.SetValue(tempOgrenciAlaniBytes[index], k);
                        index++;
                    }

                    // Moves `j` to this line's start and copies the whole line over the file
                    // bytes, counting one byte per character.
                    if (i != 0)
                        j += previousLinestringLen + baslangicIndexOfNewLine;
                    for (int k = 0; k < tempOgrenciBytes.Length; k++)
                        toplamOptikFormByte.SetValue(tempOgrenciBytes[k], k + j);
                }
                else
                {
                    j += previousLinestringLen + baslangicIndexOfNewLine;
                }
            }
            // The rewritten bytes are stored and `IsDegerlendirildi` is set to false before
            // saving.
            optikDosya.OptikDosya = toplamOptikFormByte;
            optikDosya.IsDegerlendirildi = false;
            optikDosya.Save();

            grdOgrenciOptikDosya.DataSource = null;
            grdOgrenciOptikDosya.Rebind();
            grdOgrenciOptikDosya.DataBind();
        }
        catch (Exception exception)
        {
            throw exception;
        }
    }

    /// <summary>
    /// Returns true only when the trimmed text has at least 11 characters and the text parses as a
    /// non-zero long. A failed parse leaves 0 and gives false. For example, "12345678901" gives
    /// true, while "1234" and "ABCDEFGHIJK" give false.
    /// </summary>
    private bool TCKimlikNoControl(string tcKimlikNo)
    {
        bool deger = false;
        if (tcKimlikNo.Trim().Length == 0)
            return deger;

        if (tcKimlikNo.Trim().Length < 11)
            return deger;

        long tcKimlikNoSayiyaDonusturulmusDegeri;

        long.TryParse(tcKimlikNo, out tcKimlikNoSayiyaDonusturulmusDegeri);

        if (tcKimlikNoSayiyaDonusturulmusDegeri != 0)
        {
            deger = true;
        }
        return deger;
    }

    /// <summary>
    /// Returns true only for exactly "E" or "K", case-sensitive; anything else, including "", gives
    /// false.
    /// </summary>
    private bool CinsiyetControl(string cinsiyet)
    {
        bool deger = false;
        switch (cinsiyet)
        {
            case "E":
                deger = true;
                break;
            case "K":
                deger = true;
                break;
        }
        return deger;
    }

    /// <summary>
    /// Turns the letters A to D into a `ListItem` with the resource text for the enum name and the
    /// enum value as a string. It returns whether `ddlSinavKitapciklari` holds an equal item.
    /// `ListItem` equality compares both text and value, so a match needs the dropdown item to have
    /// the same text and value. Any other input is compared as an empty item.
    /// </summary>
    private bool SinavdaKullanilmayanKitapcikControl(string kitapcik)
    {
        ListItem tempListItem = new ListItem();
        switch (kitapcik)
        {
            case "A":
                tempListItem =
                    new ListItem(
                        ResourceManager.GetString(Enum.GetName(typeof(KitapcikTurleri), KitapcikTurleri.A)),
                        Convert.ToInt32(KitapcikTurleri.A).ToString());
                break;
            case "B":
                tempListItem =
                    new ListItem(
                        ResourceManager.GetString(Enum.GetName(typeof(KitapcikTurleri), KitapcikTurleri.B)),
                        Convert.ToInt32(KitapcikTurleri.B).ToString());
                break;
            case "C":
                tempListItem =
                    new ListItem(
                        ResourceManager.GetString(Enum.GetName(typeof(KitapcikTurleri), KitapcikTurleri.C)),
                        Convert.ToInt32(KitapcikTurleri.C).ToString());
                break;
            case "D":
                tempListItem =
                    new ListItem(ResourceManager.GetString(Enum.GetName(typeof(KitapcikTurleri), KitapcikTurleri.D)),
                                 Convert.ToInt32(KitapcikTurleri.D).ToString());
                break;
        }

        if (ddlSinavKitapciklari.Items.Contains(tempListItem))
            return true;

        return false;
    }
}
