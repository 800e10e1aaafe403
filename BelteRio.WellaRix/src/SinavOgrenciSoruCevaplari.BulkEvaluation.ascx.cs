/*
 * Runs bulk evaluation of the optical answer files listed in the _grdSinavOptikDosyalari grid, one
 * grid row per timer tick. The evaluate button resets the shared TopluDegerlendirme_Current and
 * TopluDegerlendirme_Max counters and starts RadAjaxTimer1. Each tick passes the row at the
 * current index to KurumDegerlendirme, which reads that file's answers and runs a fixed chain of
 * checks. If every check passes it saves all students' answers; either way it sets the row's
 * status image and tooltip. RadAjaxTimer2 walks the same rows with the same counters but runs a
 * chosen correction operation for each row, and both timers redirect to the optical files menu
 * once the counter passes the maximum.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Telerik.WebControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using System.Data;
using BelteRio.SB.Business.Entities;
using System.Drawing;

using System.Text;
using FENRARIO.WEBDershane.Data;

using System.Linq;
using BelteRio.SNV.Business;
using Ionic.Zip;
using BelteRio.Web.ToolboxControls.Component;
using Ionic.Zlib;
using Image = System.Web.UI.WebControls.Image;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : PortalModuleControl, IPostBackEventHandler {
    private readonly Color _recurrentTcKimlikNoColor = Color.Red;

    #region Toplu Degerlendirme
    /// <summary>
    /// Evaluates one optical file row in two phases. In the first try block the checks run in a
    /// fixed order, and the first one that fails sets the off image, puts a tooltip listing the
    /// offending rows as "Sira=value" lines, and returns. Only when every check passes does the
    /// second block save the answers for all students. An exception in the first phase sets the off
    /// image, leaves the tooltip unchanged and skips the save.
    /// </summary>
    private void KurumDegerlendirme(GridDataItem item) {
        // Filled by Get in the first try block and read again in the save block, which is reached
        // only when the first block finished without throwing.
        SinavlarBLL aktifSinav = new SinavlarBLL();
        Image image;

        // Fetched before the try block, so an exception here leaves the method instead of turning
        // the image off. The list is only passed on to the save call.
        List<SinavOptikFormlariBLL> sinavOptikFormlariForSinav = GetSinavOptikFormlari();
        // This text is used both as the label in tooltips and as the column name that holds each
        // read row's sequence number.
        string siraStr = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira");

        try {
            aktifSinav.Get(currentUser.AktifSinavID);
            // The status image has no fixed id, so its id is rebuilt from the cell's and row's
            // client ids through ChangeControlId. The button template in this class names its
            // control the same way.
            string imageItemClientId = ChangeControlId(((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].ClientID, ((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].Parent.ClientID);
            image = (Image)((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].FindControl(imageItemClientId);
            string sinavOptikFormId = ((GridEditableItem)item)[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;
            string optikDosyaId = ((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text;
            // Read optik form
            SinavOptikFormlariBLL optikForm = new SinavOptikFormlariBLL();
            optikForm.Get(sinavOptikFormId);
            // Read optik data
            DataTable readingData = SinavOgrenciSoruCevaplariBLL.FindOgrencilerWithCevaplar(optikForm, optikDosyaId);

            // Only the eight primary levels reject answers containing E. Any other level skips
            // this check and goes on to the field checks.
            switch (aktifSinav.SeviyeID) {
                case Seviyeler.IlkOgretim1:
                case Seviyeler.IlkOgretim2:
                case Seviyeler.IlkOgretim3:
                case Seviyeler.IlkOgretim4:
                case Seviyeler.IlkOgretim5:
                case Seviyeler.IlkOgretim6:
                case Seviyeler.IlkOgretim7:
                case Seviyeler.IlkOgretim8:
                    DataTable ilkOgretim_HatalarTablosu = IlkOgretimDuzeyindeVerilenCevaplardaEYanitKontrolu(readingData, optikForm.SinavOptikFormDetaylari);
                    // For example, if the rows with sequence 3 and 7 hold an E, the tooltip gets
                    // two lines, "Sira=3" and "Sira=7", each followed by NewLine.
                    if (ilkOgretim_HatalarTablosu.Rows.Count != 0) {
                        string soruIdleri = string.Empty;
                        for (int i = 0; i < ilkOgretim_HatalarTablosu.Rows.Count; i++) {
                            soruIdleri += siraStr + "=" + ilkOgretim_HatalarTablosu.Rows[i][siraStr] + NewLine;
                        }
                        image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_CevaplardaESikki"), soruIdleri);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }
                    break;
            }

            // One buffer shared by every check below. Each call fills it through ref with the rows
            // the check flags, so the rows listed always belong to the check that just failed.
            DataRow[] readingDataRows = new DataRow[0];
            string agReadingErrorColumn = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKimlikNo);

            // Check TC Kimlik No for all students
            if (EmptyDataControl(readingData, agReadingErrorColumn, ref readingDataRows) == false) {
                string emptyTcKimlikNoStudents = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    emptyTcKimlikNoStudents += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_TCKimlikNoBosMsg"), emptyTcKimlikNoStudents);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }

            string agReadingErrorColumn2 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.Adi);
            // Check Adi for all students
            if (EmptyDataControl(readingData, agReadingErrorColumn2, ref readingDataRows) == false) {
                string emptyAdiStudents = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    emptyAdiStudents += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_AdiSoyadiBosMsg"), emptyAdiStudents);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }

            // Booklet values are checked only when the exam uses booklets, meaning its booklet
            // type is not Yok.
            if (aktifSinav.SinavKitapcikTurID != SinavKitapcikTurleri.Yok) {
                agReadingErrorColumn2 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.OdaKatilimciNo);
                // Check KitapcikTuru for all students
                if (EmptyDataControl(readingData, agReadingErrorColumn2, ref readingDataRows)) {
                    // Reuses the first column-name variable; the TC Kimlik No column name it held
                    // is fetched again before the duplicate check.
                    agReadingErrorColumn = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.KitapcikTuru);
                    if (EmptyDataControl(readingData, agReadingErrorColumn, ref readingDataRows) == false) {
                        string emptyKitapcikStudents = string.Empty;
                        foreach (DataRow _dr in readingDataRows) {
                            emptyKitapcikStudents += siraStr + "=" + _dr[siraStr] + NewLine;
                        }
                        image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_KitapcikBosMsg"), emptyKitapcikStudents);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }
                }
            }
            agReadingErrorColumn2 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.Cinsiyeti);
            // Check Cinsiyeti for all students
            if (EmptyDataControl(readingData, agReadingErrorColumn2, ref readingDataRows) == false) {
                string emptyCinsiyetStudents = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    emptyCinsiyetStudents += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_CinsiyetBosMsg"), emptyCinsiyetStudents);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }

            agReadingErrorColumn2 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SinifKodu);
            // Check Sinifi for all students
            if (EmptyDataControl(readingData, agReadingErrorColumn2, ref readingDataRows) == false) {
                string emptySinifStudents = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    emptySinifStudents += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_SinifBosMsg"), emptySinifStudents);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }
            agReadingErrorColumn2 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.OkulKodu);
            // Check OkulKodu for all students
            if (EmptyDataControl(readingData, agReadingErrorColumn2, ref readingDataRows) == false) {
                string emptyOkulKoduStudents = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    emptyOkulKoduStudents += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_OkulKoduBosMsg"), emptyOkulKoduStudents);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }
            agReadingErrorColumn2 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.OgrenciNo);
            // Check OgrenciNo for all students
            if (EmptyDataControl(readingData, agReadingErrorColumn2, ref readingDataRows) == false) {
                string emptyOkulKoduStudents = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    emptyOkulKoduStudents += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_OgrenciNoBosMsg"), emptyOkulKoduStudents);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }

            // Runs after every emptiness check, so duplicates are looked for only once all
            // required fields are present.
            agReadingErrorColumn2 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKimlikNo);
            // Check is there is duplicate record for TcKimlikNo
            if (DuplicateDataControl(readingData, agReadingErrorColumn2, ref readingDataRows) == true) {
                string duplicateTCKimlikNoStudents = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    duplicateTCKimlikNoStudents += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_TCKimlikNoTekrariMsg"), duplicateTCKimlikNoStudents);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }

            // Is there a student with unused kitapcik?
            if (KitapcikIsExist(readingData, aktifSinav.SinavKitapcikTurID, ref readingDataRows) == false) {
                string unusedKitapcikErrorLines = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    unusedKitapcikErrorLines += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_SinavdaKullanilmayanKitapcikMsg"), unusedKitapcikErrorLines);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }

            // A false result lists the rows whose gender value is rejected by CinsiyetIsExist.
            if (CinsiyetIsExist(readingData, ref readingDataRows) == false) {
                string unusedCinsiyetErrorLines = string.Empty;
                foreach (DataRow _dr in readingDataRows) {
                    unusedCinsiyetErrorLines += siraStr + "=" + _dr[siraStr] + NewLine;
                }
                image.ToolTip = string.Format(ResourceManager.GetString("SinavOptikDosyalari_GecersizCinsiyetMsg"), unusedCinsiyetErrorLines);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }
        }
        catch {
            {
                // The image is looked up again because the failure may have happened before the
                // lookup in the try block.
                string imageClientId = ChangeControlId(((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].ClientID, ((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].Parent.ClientID);
                image = (Image)((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].FindControl(imageClientId);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }
        }

        {
            try {
                // Reached only when every check passed, so aktifSinav has already been loaded by
                // Get.
                int sinavDogruSilenYanlisSayisi = aktifSinav.DogruSilenYanlisSayisi;
                string sinavOptikFormId = ((GridEditableItem)item)[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;
                string sinavOptikDosyaId = ((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text;
                string farkliDuzeydekiOgrenciler = "";
                // farkliDuzeydekiOgrenciler comes back empty or holding the students found at
                // another level, and that value decides the tooltip below.
                SinavOgrenciSoruCevaplariBLL.SaveForAllOgrenciSelectedOptikDosyaID(
                      currentUser.AktifSinavID
                    , sinavOptikFormId
                    , sinavOptikFormlariForSinav
                    , sinavOptikDosyaId
                    , sinavDogruSilenYanlisSayisi
                    , aktifSinav.SinavUygulamaSekliID
                    , aktifSinav.IsSinavOgrencisiToOgrenciSave
                    , out farkliDuzeydekiOgrenciler);
                string farkliSeviyeMesaji = string.Empty;
                // With an empty result the tooltip is cleared, and the row still shows the ok
                // image.
                if (farkliDuzeydekiOgrenciler != "") {
                    farkliSeviyeMesaji = string.Format(ResourceManager.GetString("SinavOgrenciSoruCevaplari_FarkliSeviyeMSG"), farkliDuzeydekiOgrenciler);
                }
                string imageClientId = ChangeControlId(((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].ClientID, ((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].Parent.ClientID);
                image = (Image)((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].FindControl(imageClientId);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/ok.gif";
                image.ToolTip = farkliSeviyeMesaji;
            }
            catch {
                // An exception while saving turns the row's image off, and the ok tooltip is never
                // set.
                string imageClientId = ChangeControlId(((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].ClientID, ((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].Parent.ClientID);
                image = (Image)((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].FindControl(imageClientId);
                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
            }
        }
    }

    /// <summary>
    /// Each tick handles one grid row. With 5 rows, ticks run while Current is 0 to 4 and evaluate
    /// rows 0 to 4, showing "1 / 5" to "5 / 5". The sixth tick shows "6 / 5", skips evaluation
    /// because Current equals Items.Count, raises Current to 6, which is greater than 5, then stops
    /// and redirects.
    /// </summary>
    protected void RadAjaxTimer1_Tick(object sender, Telerik.WebControls.TickEventArgs e) {
        bLabel_TopluDegerlendirme.Text = (TopluDegerlendirme_Current + 1).ToString() + " / " + TopluDegerlendirme_Max.ToString();

        // Guards against indexing past the grid, since one extra tick runs after the last row.
        if (TopluDegerlendirme_Current < _grdSinavOptikDosyalari.Items.Count) {
            GridDataItem item = _grdSinavOptikDosyalari.Items[TopluDegerlendirme_Current];

            //Degerlendirme
            KurumDegerlendirme(item);
        }

        TopluDegerlendirme_Current += 1;

        // Strictly greater than, so the timer stops on the tick after the last row. Redirecting
        // with true ends the response, which is why the button is re-enabled and the timer stopped
        // first.
        if (TopluDegerlendirme_Current > TopluDegerlendirme_Max) {
            bLinkButton_TopluDegerlendirme.Enabled = true;
            RadAjaxTimer1.Stop();

            string rURL = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavOptikDosyalari);
            Response.Redirect(rURL, true);
        }
    }

    /// <summary>
    /// Starts the bulk evaluation by resetting the shared counters, taking the grid row count as
    /// the maximum, and starting RadAjaxTimer1. The button stays disabled until the final tick
    /// re-enables it.
    /// </summary>
    private void TopluDegerlendirme() {
        TopluDegerlendirme_Current = 0;
        TopluDegerlendirme_Max = _grdSinavOptikDosyalari.Items.Count;

        RadAjaxTimer1.Start();

        bLinkButton_TopluDegerlendirme.Enabled = false;
    }

    /// <summary>
    /// Same progress and stop rule as RadAjaxTimer1_Tick. Before running the operation, it stores
    /// the current row's file id, code and institution id, which the fill methods use.
    /// </summary>
    protected void RadAjaxTimer2_Tick(object sender, Telerik.WebControls.TickEventArgs e) {
        bLabelTopluKontrol.Text = (TopluDegerlendirme_Current + 1).ToString() + " / " + TopluDegerlendirme_Max.ToString();

        if (TopluDegerlendirme_Current < _grdSinavOptikDosyalari.Items.Count) {
            GridDataItem item = _grdSinavOptikDosyalari.Items[TopluDegerlendirme_Current];
            // The grid cell text is HTML-encoded. It is decoded and trimmed so the id, ALRINIA code
            // and institution id are raw values when they are stored for the fill methods.
            SinavOptikDosyaId = Server.HtmlDecode(item[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text).Trim();
            AlriniaKodu = Server.HtmlDecode(item[SinavOptikDosyalariBLL.DAL.SP_FIELD_MEBKODU].Text).Trim();
            KurumId = Server.HtmlDecode(item[KurumBLL.DAL.FIELD_KURUM_ID].Text).Trim();
            // Operation types: 1 and 2 read student data by TC Kimlik No or student number; 3, 4,
            // 5 and 7 fill empty school code, booklet, gender or TC Kimlik No columns from the
            // selected file's students; 6 assigns booklets to students with a blank booklet; 8 and
            // 9 read exam-student data. Any other value does nothing for the row, but the counter
            // still advances.
            switch (TopluKontrol_IslemTipi) {
                #region Veri tipleri alanlara gore ayiriliyor
                case 1:
                    GetOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari.TCKimlikNo);
                    break;
                case 2:
                    GetOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari.OgrenciNo);
                    break;
                case 3:
                    SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari.OkulKodu);
                    break;
                case 4:
                    SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari.KitapcikTuru);
                    break;
                case 5:
                    SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari.Cinsiyeti);
                    break;
                case 6:
                    SetSuitableBookletForBlankBookletStudents();
                    break;
                case 7:
                    SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari.TCKimlikNo);
                    break;
                case 8:
                    GetSinavOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari.TCKimlikNo);
                    break;
                case 9:
                    GetSinavOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari.OgrenciNo);
                    break;
                #endregion
            }
        }

        TopluDegerlendirme_Current += 1;

        if (TopluDegerlendirme_Current > TopluDegerlendirme_Max) {
            RadAjaxTimer2.Stop();

            string rURL = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavOptikDosyalari);
            Response.Redirect(rURL, true);
        }
    }


    /// <summary>
    /// The operation type must be stored before the timer starts, because every tick reads it.
    /// Unlike TopluDegerlendirme, this does not disable any button.
    /// </summary>
    protected void topluKontrol(int islemTipi) {       
        TopluKontrol_IslemTipi = islemTipi;
        TopluDegerlendirme_Current = 0;
        TopluDegerlendirme_Max = _grdSinavOptikDosyalari.Items.Count;

        RadAjaxTimer2.Start();
    }

    protected void bLinkButton_TopluDegerlendirme_Click(object sender, EventArgs e) {
        TopluDegerlendirme();
    }

    #endregion

    /// <summary>
    /// Sinav derslerine ait cevaplar icinde 'E' sikki isaretlenmis olan satirlar
    /// </summary>
    static private DataTable IlkOgretimDuzeyindeVerilenCevaplardaEYanitKontrolu(DataTable dt, List<SinavOptikFormDetaylariBLL> optikFormDetaylari) {
        // siraStr must match the sequence column name in dt, because it is used to read from that
        // table and to write into the copy.
        string siraStr = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira");
        // Clone copies only the columns, so the result holds just the flagged rows, each with only
        // its sequence value filled.
        DataTable ilkOgretim_VerilerIcindenESikiVerenler = dt.Clone();

        // Only form details with a non-zero course id, start and end are checked; the others have
        // no answer column to read.
        List<SinavOptikFormDetaylariBLL> _detaylarDolu = optikFormDetaylari
            .FindAll(optikFormDetayi =>
                    optikFormDetayi.SinavDersSabitID != 0 &&
                    optikFormDetayi.Baslangic != 0 &&
                    optikFormDetayi.Bitis != 0
               );

        for (int i = 0; i < dt.Rows.Count; i++) {
            foreach (SinavOptikFormDetaylariBLL dr in _detaylarDolu) {
                // Each course's answers are read from the column named by its SinavDersSabitID. An
                // E anywhere in that text flags the student, for example "ABE" in column "12". The
                // break adds each student only once, even when several courses contain E.
                if (dt.Rows[i][dr.SinavDersSabitID.ToString()].ToString().Contains("E")) {
                    DataRow nDr = ilkOgretim_VerilerIcindenESikiVerenler.NewRow();
                    nDr[siraStr] = dt.Rows[i][siraStr];
                    ilkOgretim_VerilerIcindenESikiVerenler.Rows.Add(nDr);
                    break;
                }
            }
        }

        return ilkOgretim_VerilerIcindenESikiVerenler;
    }

    /// <summary>
    /// Returns true only when the exam is not yet evaluated and either SinavOgretmen may change it
    /// or the current user is the one who opened it. Once evaluated, nobody passes.
    /// </summary>
    private bool SinaviDegistirmeYetkisi() {
        bool r = false;
        if (((AktifSinav.IsDegerlendirildi == false) && (SinavOgretmen.IsDegistirebilir == true)) || ((AktifSinav.IsDegerlendirildi == false) && (AktifSinav.UserID == currentUser.Kullanici.UserID)))
            r = true;

        return r;
    }

    /// <summary>
    /// True when the active exam's UserID matches the logged-in user.
    /// </summary>
    private bool SinaviAcan() {
        return AktifSinav.UserID == currentUser.Kullanici.UserID;

    }

    private partial class ButtonItemTemplate : ITemplate {
        private readonly string _dataField;
        private LinkButton _button;
        private readonly string _aktifSinavId;
        /// <summary>
        /// Read once in InstantiateIn to decide whether the created button is enabled.
        /// </summary>
        private bool _sinaviDegistirmeYetkisi;

        public ButtonItemTemplate(string dataField, string aktifSinavId, bool SinaviDegistirmeYetkisi) {
            _dataField = dataField;
            _aktifSinavId = aktifSinavId;
            _sinaviDegistirmeYetkisi = SinaviDegistirmeYetkisi;
        }

        /// <summary>
        /// Builds the cell's button with view state turned off and an id derived from the
        /// container's and its parent's client ids. The button starts disabled and is enabled only
        /// with the permission flag.
        /// </summary>
        public void InstantiateIn(Control container) {
            _button = new LinkButton();
            _button.EnableViewState = false;
            _button.ID = ChangeControlId(container.ClientID, container.Parent.ClientID);
            _button.DataBinding += new EventHandler(ButtonDataBinding);
            _button.Text = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Degerlendir");
            _button.Click += new EventHandler(ButtonClick);
            container.Controls.Add(_button);
            _button.Enabled = false;
            if (_sinaviDegistirmeYetkisi) {
                _button.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the optical forms for the exam id given to the template's constructor.
        /// </summary>
        private List<SinavOptikFormlariBLL> GetSinavOptikFormlari() {
            return SinavOptikFormlariBLL.FindBySinavIDUseList(_aktifSinavId);

        }

        /// <summary>
        /// Writes the bound row's value of _dataField into the button's "m" attribute. Containers
        /// that are not data rows, such as header cells, are skipped by the null check.
        /// </summary>
        private void ButtonDataBinding(object sender, EventArgs e) {
            GridDataItem item = _button.NamingContainer as GridDataItem;
            if (item == null)
                return;
            object dataFieldValue = DataBinder.Eval(item.DataItem, _dataField);
            _button.Attributes.Add("m", dataFieldValue.ToString());
        }
    }
}
