/*
 * Shows a student their own result card for the current user's active exam. It finds the user's
 * exam record, fills in the exam and student details, and then builds two tables in code. The
 * results table grows sideways by one block of course columns plus a total column per section. Its
 * fixed rows are made by the first section and extended by later ones. The score table keeps one
 * row per score type, found again by an attribute, so further ranks of that type extend the same
 * row. The action bar either runs a server report chosen by exam type or returns to the home page.
 */
using System;
using System.Data;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using System.Web;
using BsData = BelteRio.GNL.Data;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Microsoft.Reporting.WebForms;
using BelteRio.OD.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using System.Data.SqlClient;
using BelteRio.OD.Business.Entities;
using  BelteRio.OD.Business;

/// <summary>
/// Every query and both reports are keyed on currentUser's active exam ID and user ID, so whatever
/// that object holds for the request decides what is shown.
/// </summary>
public class DesktopModules_Reports_OD_OgrenciKarnesiForOgrenci : BelteRio.GNL.Business.PortalModuleControl
{
    protected DesktopModules_Sinav_SinavBilgisiViewer SinavBilgisiViewer;
    protected bLegendLabel lLblOgrenciBilgisi;
    protected bLabel lblAdiSoyadi;
    protected bTextBox txtAdiSoyadi;
    protected bLabel lblNumarasi;
    protected bTextBox txtNumarasi;
    protected bLabel lblSinifi;
    protected bTextBox txtSinifi;
    protected bLegendLabel lLblOgrenciPuanBilgisi;
    /// <summary>
    /// After the first section is drawn it holds six rows: row 0 has course codes, and rows 1 to 5
    /// have question, correct, wrong, blank and net counts. LoadDogruYanlislar addresses those rows
    /// by index.
    /// </summary>
    protected Table tblNetler;
    /// <summary>
    /// Row 0 is the column header; every later row carries a PuanTipAdi attribute that
    /// getRowByPuanTipi matches on.
    /// </summary>
    protected Table tblPuanlar;
    protected bActionBar actionBar;

    #region Private Methods
    /// <summary>
    /// Drives the whole screen: nothing is filled unless the user has an exam record for the active
    /// exam, and the score table is built only when that record has per-course results.
    /// </summary>
    private void LoadOgrenciSonuclari()
    {
        SinavOgrencileriBLL ogrenciSinavlari = new SinavOgrencileriBLL();
        DataSet dsSinavOgrenci = ogrenciSinavlari.FindBySinavIDUserID(currentUser.AktifSinavID, currentUser.Kullanici.UserID);

        if (dsSinavOgrenci.Tables.Count > 0  && dsSinavOgrenci.Tables[0].Rows.Count > 0)
        {
            LoadSinavBilgisi();
            LoadOgrenciBilgisi(dsSinavOgrenci);
            // Only the first exam record row is used, so its SinavOgrenciID keys both the course
            // results here and the score and rank query below.
            DataSet dsOgrenciSonuclari = new OgrenciSonuclariBLL().FindOgrenciSonuclariWithDersAdiSoruSayisiBySinavOgrenciID(dsSinavOgrenci.Tables[0].Rows[0][SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString());
            if (dsOgrenciSonuclari.Tables.Count > 0 && dsOgrenciSonuclari.Tables[0].Rows.Count > 0)
            {
                string bolumAdi = dsOgrenciSonuclari.Tables[0].Rows[0][BolumSabitleriBLL.DAL.FIELD_BOLUMADI].ToString();
                // The first call has ilkMi true, which creates the six rows of tblNetler; every
                // later call only appends cells to them.
                bool ilkMi = true;
                LoadDogruYanlislar(dsOgrenciSonuclari, bolumAdi, ilkMi);
                // A section is drawn when its name differs from the row just before it. For
                // example, rows with sections A, A, B, B, C give three calls (A, B, C), so the
                // result rows must arrive grouped by section name.
                for (int i = 1; i < dsOgrenciSonuclari.Tables[0].Rows.Count; i++)
                {
                    if (bolumAdi != dsOgrenciSonuclari.Tables[0].Rows[i][BolumSabitleriBLL.DAL.FIELD_BOLUMADI].ToString())
                    {
                        ilkMi = false;
                        bolumAdi = dsOgrenciSonuclari.Tables[0].Rows[i][BolumSabitleriBLL.DAL.FIELD_BOLUMADI].ToString();
                        LoadDogruYanlislar(dsOgrenciSonuclari, bolumAdi, ilkMi);
                    }
                }

                // The verbatim string doubles its quotes, producing
                // <SiralamaTipleri><PuanSiralamaTipID ID="4" /><PuanSiralamaTipID
                // ID="5"/></SiralamaTipleri>, which is the list of ranking types passed to the
                // score query.
                string puanSiralamaTipleri =  @"<SiralamaTipleri><PuanSiralamaTipID ID=" + @"""" + "4" + @"""" + @" /><PuanSiralamaTipID ID=" + @"""" + "5" + @"""" + @"/></SiralamaTipleri>";
                LoadOgrenciPuanlariSiralamalari(dsSinavOgrenci.Tables[0].Rows[0][SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString(), puanSiralamaTipleri);
            }
        }
    }
    /// <summary>
    /// The viewer needs the exam ID set before load() is called.
    /// </summary>
    private void LoadSinavBilgisi()
    {
        SinavBilgisiViewer.sinavID = currentUser.AktifSinavID;
        SinavBilgisiViewer.load();
    }
    private void LoadOgrenciBilgisi(DataSet dsSinavOgrenci)
    {
        // The name comes from the logged-in account, while the number and class come from the exam
        // record row.
        txtAdiSoyadi.Text = currentUser.Kullanici.Adi + ' ' + currentUser.Kullanici.Soyadi;
        txtNumarasi.Text = dsSinavOgrenci.Tables[0].Rows[0][SinavOgrencileriBLL.DAL.FIELD_OGRENCINUMARASI].ToString();
        txtSinifi.Text = dsSinavOgrenci.Tables[0].Rows[0][SinavOgrencileriBLL.DAL.FIELD_SINIFKODU].ToString();
    }
    /// <summary>
    /// Draws one section: it adds that section's course header cells and a total header, then one
    /// cell per course in each count row, followed by that section's totals. When ilkMi is false it
    /// relies on tblNetler already having rows 0 to 5 from the first call.
    /// </summary>
    private void LoadDogruYanlislar(DataSet dsDogruYanlislar, string bolumAdi, bool ilkMi)
    {
        if (dsDogruYanlislar.Tables.Count > 0 && dsDogruYanlislar.Tables[0].Rows.Count > 0)
        {
            TableHeaderRow dersAdlari = new TableHeaderRow();
            dersAdlari.BorderStyle = BorderStyle.Solid;
            dersAdlari.BorderWidth = 1;
            dersAdlari.Width = Unit.Percentage(90);
            // Only the first section adds this empty corner cell, above the label column of rows 1
            // to 5.
            if (ilkMi)
            {
                TableHeaderCell hdrDersAdi = new TableHeaderCell();
                hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                hdrDersAdi.ColumnSpan = 0;
                hdrDersAdi.Width = Unit.Percentage(10);
                dersAdlari.Cells.Add(hdrDersAdi);
            }
            
            // The full result set is scanned on every call, and only the rows whose section name
            // equals bolumAdi become columns.
            for (int i = 0; i < dsDogruYanlislar.Tables[0].Rows.Count; i++)
            {
                if (bolumAdi == dsDogruYanlislar.Tables[0].Rows[i][BolumSabitleriBLL.DAL.FIELD_BOLUMADI].ToString())
                {
                    if (ilkMi)
                    {
                        TableHeaderCell hdrDersAdi = new TableHeaderCell();
                        hdrDersAdi.Attributes.Add(BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI, dsDogruYanlislar.Tables[0].Rows[i][BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI].ToString());
                        hdrDersAdi.Text = dsDogruYanlislar.Tables[0].Rows[i]["DersKodu"].ToString();
                        hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                        hdrDersAdi.ColumnSpan = 0;
                        hdrDersAdi.Font.Size = FontUnit.Point(6);
                        if (i % 2 == 1)
                        {
                            dersAdlari.CssClass = "alt";
                        }
                        else
                        {
                            dersAdlari.CssClass = "group";
                        }
                        dersAdlari.Cells.Add(hdrDersAdi);
                    }
                    else
                    {
                        // Later sections append to the existing header row 0, so their course
                        // codes line up over the cells they add to rows 1 to 5.
                        TableHeaderCell hdrDersAdi = new TableHeaderCell();
                        hdrDersAdi.Attributes.Add(BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI, dsDogruYanlislar.Tables[0].Rows[i][BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI].ToString());
                        hdrDersAdi.Text = dsDogruYanlislar.Tables[0].Rows[i]["DersKodu"].ToString();
                        hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                        hdrDersAdi.ColumnSpan = 0;
                        hdrDersAdi.Font.Size = FontUnit.Point(6);
                        tblNetler.Rows[0].Cells.Add(hdrDersAdi);
                    }
                }
            }
            // Each section ends with its own total column, matching the totals cells appended at
            // the end of rows 1 to 5.
            if (ilkMi)
            {
                TableHeaderCell hdrDersAdi = new TableHeaderCell();
                hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                hdrDersAdi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_Toplam");
                hdrDersAdi.ColumnSpan = 0;
                hdrDersAdi.Width = Unit.Percentage(6);
                hdrDersAdi.Font.Size = FontUnit.Point(6);
                dersAdlari.Cells.Add(hdrDersAdi);

                tblNetler.Rows.Add(dersAdlari);
            }
            else
            {
                TableHeaderCell hdrDersAdi = new TableHeaderCell();
                hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                hdrDersAdi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_Toplam");
                hdrDersAdi.ColumnSpan = 0;
                hdrDersAdi.Width = Unit.Percentage(6);
                hdrDersAdi.Font.Size = FontUnit.Point(6);
                tblNetler.Rows[0].Cells.Add(hdrDersAdi);
            }
            TableRow dersSoruSayilari = new TableRow();

            // The label rows are added in a fixed order, and that order gives the indexes 1 to 5
            // used below: 1 question count, 2 correct, 3 wrong, 4 blank, 5 net.
            if (ilkMi)
            {
                dersAdlari = new TableHeaderRow();
                TableHeaderCell hdrDersSoruSayisi = new TableHeaderCell();
                hdrDersSoruSayisi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_SoruSayisi");
				hdrDersSoruSayisi.Font.Size = FontUnit.Point(6);
                dersAdlari.Cells.Add(hdrDersSoruSayisi);

                tblNetler.Rows.Add(dersAdlari);

                dersAdlari = new TableHeaderRow();
                hdrDersSoruSayisi = new TableHeaderCell();
                hdrDersSoruSayisi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_Dogru");
				hdrDersSoruSayisi.Font.Size = FontUnit.Point(6);
                dersAdlari.Cells.Add(hdrDersSoruSayisi);

                tblNetler.Rows.Add(dersAdlari);
                dersAdlari = new TableHeaderRow();
                hdrDersSoruSayisi = new TableHeaderCell();
                hdrDersSoruSayisi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_Yanlis");
				hdrDersSoruSayisi.Font.Size = FontUnit.Point(6);
                dersAdlari.Cells.Add(hdrDersSoruSayisi);

                tblNetler.Rows.Add(dersAdlari);
                dersAdlari = new TableHeaderRow();
                hdrDersSoruSayisi = new TableHeaderCell();
                hdrDersSoruSayisi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_Bos");
				hdrDersSoruSayisi.Font.Size = FontUnit.Point(6);
                dersAdlari.Cells.Add(hdrDersSoruSayisi);

                tblNetler.Rows.Add(dersAdlari);
                dersAdlari = new TableHeaderRow();
                hdrDersSoruSayisi = new TableHeaderCell();
                hdrDersSoruSayisi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_Net");
				hdrDersSoruSayisi.Font.Size = FontUnit.Point(6);
                dersAdlari.Cells.Add(hdrDersSoruSayisi);

                tblNetler.Rows.Add(dersAdlari);

            }
            TableCell cellSoruSayisi;
            // The totals restart at zero on each call, so each Toplam column sums one section
            // only.
            int SoruSayisi = 0;
            int DogruSayisi = 0;
            int YanlisSayisi = 0;
            int BosSayisi = 0;
            double Net = 0;
            for (int i = 0; i < dsDogruYanlislar.Tables[0].Rows.Count; i++)
            {
                if (bolumAdi == dsDogruYanlislar.Tables[0].Rows[i][BolumSabitleriBLL.DAL.FIELD_BOLUMADI].ToString())
                {
                    cellSoruSayisi = new TableCell();
                    // The value is parsed with Convert.ToInt32 on its text form, so a question
                    // count must be whole-number text. Empty text would make it throw.
                    cellSoruSayisi.Text = Convert.ToInt32(dsDogruYanlislar.Tables[0].Rows[i][SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI].ToString()).ToString();
                    cellSoruSayisi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                    cellSoruSayisi.Font.Size = FontUnit.Point(6);
                    tblNetler.Rows[1].Cells.Add(cellSoruSayisi);
                    SoruSayisi = SoruSayisi + Convert.ToInt32(dsDogruYanlislar.Tables[0].Rows[i][SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI].ToString());
                    cellSoruSayisi = new TableCell();
                    // Parsing as decimal and then converting rounds halves to the nearest even
                    // number: 12.5 shows 12, 13.5 shows 14, and 12.6 shows 13. The total adds
                    // these rounded values.
                    cellSoruSayisi.Text = Convert.ToInt32(Convert.ToDecimal(dsDogruYanlislar.Tables[0].Rows[i][BelteRio.OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI].ToString())).ToString();
                    cellSoruSayisi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                    cellSoruSayisi.Font.Size = FontUnit.Point(6);
                    tblNetler.Rows[2].Cells.Add(cellSoruSayisi);
                    DogruSayisi = DogruSayisi + Convert.ToInt32(Convert.ToDecimal(dsDogruYanlislar.Tables[0].Rows[i][BelteRio.OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI].ToString()));
                    cellSoruSayisi = new TableCell();
                    cellSoruSayisi.Text = Convert.ToInt32(Convert.ToDecimal(dsDogruYanlislar.Tables[0].Rows[i][BelteRio.OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI].ToString())).ToString();
                    cellSoruSayisi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                    cellSoruSayisi.Font.Size = FontUnit.Point(6);
                    tblNetler.Rows[3].Cells.Add(cellSoruSayisi);
                    YanlisSayisi = YanlisSayisi + Convert.ToInt32(Convert.ToDecimal(dsDogruYanlislar.Tables[0].Rows[i][BelteRio.OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI].ToString()));
                    cellSoruSayisi = new TableCell();
                    cellSoruSayisi.Text = Convert.ToInt32(Convert.ToDecimal(dsDogruYanlislar.Tables[0].Rows[i][BelteRio.OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_BOSSAYISI].ToString())).ToString();
                    cellSoruSayisi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                    cellSoruSayisi.Font.Size = FontUnit.Point(6);
                    tblNetler.Rows[4].Cells.Add(cellSoruSayisi);
                    BosSayisi = BosSayisi + Convert.ToInt32(Convert.ToDecimal(dsDogruYanlislar.Tables[0].Rows[i][BelteRio.OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_BOSSAYISI].ToString()));
                    cellSoruSayisi = new TableCell();
                    // Net is shown with two decimals: 7.5 becomes "7.50". The total adds the
                    // unrounded values, so two nets of 0.333 show as 0.33 each with a total of
                    // 0.67. Parsing and formatting follow the current culture.
                    cellSoruSayisi.Text = Convert.ToDouble(dsDogruYanlislar.Tables[0].Rows[i][BelteRio.OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_NET].ToString()).ToString("#0.00");
                    cellSoruSayisi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                    cellSoruSayisi.Font.Size = FontUnit.Point(6);
                    tblNetler.Rows[5].Cells.Add(cellSoruSayisi);
                    Net = Net + Convert.ToDouble(dsDogruYanlislar.Tables[0].Rows[i][BelteRio.OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_NET].ToString());
                }
            }
            // The totals are header cells placed last in rows 1 to 5, under this section's Toplam
            // header.
            TableHeaderCell hdrSoruSayisi = new TableHeaderCell();
            hdrSoruSayisi.Text = SoruSayisi.ToString();
			hdrSoruSayisi.Font.Size = FontUnit.Point(6);
            tblNetler.Rows[1].Cells.Add(hdrSoruSayisi);
           TableHeaderCell hdrDogruSayisi = new TableHeaderCell();
            hdrDogruSayisi.Text = DogruSayisi.ToString();
			hdrDogruSayisi.Font.Size = FontUnit.Point(6);
            tblNetler.Rows[2].Cells.Add(hdrDogruSayisi);
            TableHeaderCell hdrYanlisSayisi = new TableHeaderCell();
            hdrYanlisSayisi.Text = YanlisSayisi.ToString();
			hdrYanlisSayisi.Font.Size = FontUnit.Point(6);
            tblNetler.Rows[3].Cells.Add(hdrYanlisSayisi);
            TableHeaderCell hdrBosSayisi = new TableHeaderCell();
            hdrBosSayisi.Text = BosSayisi.ToString();
			hdrBosSayisi.Font.Size = FontUnit.Point(6);
            tblNetler.Rows[4].Cells.Add(hdrBosSayisi);
            TableHeaderCell hdrNetSayisi = new TableHeaderCell();
            hdrNetSayisi.Text = Net.ToString("#0.00");
			hdrNetSayisi.Font.Size = FontUnit.Point(6);
            tblNetler.Rows[5].Cells.Add(hdrNetSayisi);
            
 
        }

    }
    /// <summary>
    /// Öğrenci Puan ve  Sıralamaları
    /// </summary>
    /// <param name="sinavOgrenciID">Sınav öğrenci kaydı</param>
    /// <param name="siralamaTipleriXML">Sıralama tipleri</param>
    private void LoadOgrenciPuanlariSiralamalari(string sinavOgrenciID, string siralamaTipleriXML)
    {
        // Takes the active exam, the student's exam record and the XML list of ranking types; each
        // returned row carries one score type with a score and a rank.
        DataSet dsPuanlarSıralamalar = new OgrenciPuanlariBLL().FindPuanlarSiralamalar_BySinavOgrenciIDSiralamaTipleriXML(currentUser.AktifSinavID, sinavOgrenciID, siralamaTipleriXML);

        if (dsPuanlarSıralamalar.Tables.Count > 0 && dsPuanlarSıralamalar.Tables[0].Rows.Count > 0)
        {
                // The header has four columns: score type, score, and two rank columns titled by
                // the PuanSiralamaTipleri descriptions.
                TableHeaderRow puanlar = new TableHeaderRow();
                puanlar.BorderStyle = BorderStyle.Solid;
                puanlar.BorderWidth = 1;
                TableHeaderCell hdrDersAdi = new TableHeaderCell();
                hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                hdrDersAdi.ColumnSpan = 0;
				hdrDersAdi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_PuanTipi");
                puanlar.Cells.Add(hdrDersAdi);

                hdrDersAdi = new TableHeaderCell();
                hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                hdrDersAdi.ColumnSpan = 0;
   				hdrDersAdi.Text = ResourceManager.GetString("OgrenciKarnesiForOgrenci_Puan");
                puanlar.Cells.Add(hdrDersAdi);
                
                hdrDersAdi = new TableHeaderCell();
                hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                hdrDersAdi.ColumnSpan = 0;
   				hdrDersAdi.Text = ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.LGS);
                puanlar.Cells.Add(hdrDersAdi);

                hdrDersAdi = new TableHeaderCell();
                hdrDersAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                hdrDersAdi.ColumnSpan = 0;
   				hdrDersAdi.Text = ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.Net);
                puanlar.Cells.Add(hdrDersAdi);

                tblPuanlar.Rows.Add(puanlar);

                string puanTipAdi = string.Empty;
                TableRow puanRow = new TableRow();
                puanRow.BorderStyle = BorderStyle.Solid;
                puanRow.BorderWidth = 1;
                puanRow.Width = Unit.Percentage(90);

                for (int i = 0; i < dsPuanlarSıralamalar.Tables[0].Rows.Count; i++)
                {
                    
                    puanTipAdi = dsPuanlarSıralamalar.Tables[0].Rows[i]["PuanTipAdi"].ToString();
                    // A score type seen before returns its existing row, so only its further rank
                    // is appended there.
                    puanRow = getRowByPuanTipi(puanTipAdi);

                    //satırı gösteren puan tipi row'u bulamazsa

                    if (puanRow == null)
                    {
                        //puan tipi row'u yarat.
                        puanRow = new TableRow();
                        // The attribute stores the type name so that getRowByPuanTipi can find
                        // this row again for later result rows.
                        puanRow.Attributes.Add("PuanTipAdi", puanTipAdi);

                        //puan tipi hücresini ekle
                        TableCell hdrPuanTipAdi = new TableCell();
                        hdrPuanTipAdi.Text = dsPuanlarSıralamalar.Tables[0].Rows[i]["PuanTipKodu"].ToString();
                        hdrPuanTipAdi.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                        puanRow.Cells.Add(hdrPuanTipAdi);


                        //puan değerini ekle
                        TableCell hdrPuan = new TableCell();
                        // An empty score leaves the cell blank but still adds it, keeping the
                        // columns in place. Otherwise "##0.000" gives three decimals: 345.6789
                        // shows as 345.679, and 0.5 as 0.500.
                        if (dsPuanlarSıralamalar.Tables[0].Rows[i][OgrenciPuanlariBLL.DAL.FIELD_PUAN].ToString() != string.Empty)
                        {
                            hdrPuan.Text = Convert.ToDecimal(dsPuanlarSıralamalar.Tables[0].Rows[i][OgrenciPuanlariBLL.DAL.FIELD_PUAN].ToString()).ToString("##0.000");
                        }
                        puanRow.Cells.Add(hdrPuan);

                        //sıralamayı ekle
                        TableCell hdrSira = new TableCell();
                        if (dsPuanlarSıralamalar.Tables[0].Rows[i]["Sira"].ToString() != string.Empty)
                        {  
                            // The rank is shown against the number of students who sat the exam,
                            // for example "12 / 340".
                            hdrSira.Text = dsPuanlarSıralamalar.Tables[0].Rows[i]["Sira"].ToString() + " / " + dsPuanlarSıralamalar.Tables[0].Rows[i]["SinavaGirenOgrenciSayisi"].ToString();
                        }
                        // An empty rank leaves its cell blank, as an empty score does, so the row
                        // still shows its score and a later rank of the type falls under its column.
                        hdrSira.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                        puanRow.Cells.Add(hdrSira);
                        tblPuanlar.Rows.Add(puanRow);

                        //row bulursa
                    }
                    else
                    {
                        // On an existing row only a non-empty rank adds a cell; an empty rank adds
                        // nothing to that row.
                        if (dsPuanlarSıralamalar.Tables[0].Rows[i]["Sira"].ToString() != string.Empty)
                        {
                            TableCell hdrPuan = new TableCell();
                            hdrPuan.Text =  dsPuanlarSıralamalar.Tables[0].Rows[i]["Sira"] + " / " + dsPuanlarSıralamalar.Tables[0].Rows[i]["SinavaGirenOgrenciSayisi"].ToString();
                            hdrPuan.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
                            puanRow.Cells.Add(hdrPuan);
                        }
                    }
                }

        }
    }
    /// <summary>
    /// Scans every row of tblPuanlar and returns the last one whose PuanTipAdi attribute equals the
    /// name, or null if none does. The header row has no such attribute. Rows are only created when
    /// this returns null, so at most one row matches.
    /// </summary>
    private TableRow getRowByPuanTipi(string puanTipAdi)
    {
        TableRow puanRow = null;
        for (int i = 0; i < tblPuanlar.Rows.Count; i++)
        {
            if (tblPuanlar.Rows[i].Attributes["PuanTipAdi"] == puanTipAdi)
            {
                puanRow = tblPuanlar.Rows[i];
            }
        }
        return puanRow;
    }

    #endregion

    /// <summary>
    /// The buttons are added only on the first load. The tables are rebuilt on every request,
    /// postbacks included, because rows added to a Table control in code are not kept across
    /// postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.Ok);
            actionBar.ButtonList.Add(ActionBarButtonType.Cancel);
        }
        LoadOgrenciSonuclari();

    }
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Ok:
                SinavlarBLL sinav = new SinavlarBLL();
                // The exam is loaded from the active exam ID so that its exam type can choose the
                // report.
                sinav.Get(currentUser.AktifSinavID);
                // The SBS6, SBS7 and SBS8 exam types get the SBS report layout; every other type
                // gets the other layout.
                if (sinav.SinavTurID == SinavTurleri.SBS6 || sinav.SinavTurID == SinavTurleri.SBS7 || sinav.SinavTurID == SinavTurleri.SBS8)
                {
                    printReportSBS();
                }
                else
                {
                    printReportOSS();
                }
                break;
            case ActionBarButtonType.Cancel:
                // Leaves the page for the portal's default home page without printing anything.
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
        }
    }
    #region Private Methods

    /// <summary>
    /// Runs the SinavSonucBelgesiRpt server report for the active exam and the current user through
    /// ReportManager. It passes four parameters, including a fixed SiralamaTipi of "1".
    /// </summary>
    private void printReportOSS()
    {
        string sApplyToAllSchools = string.Empty;
        ReportParameters repSettings = new ReportParameters();
        repSettings.ReportPath = "/BelteRio.OD.Reports/SinavSonucBelgesiRpt";
        ReportParameter[] parameters = new ReportParameter[4];
        parameters[0] = new ReportParameter("SiniflarXML", sApplyToAllSchools);
        parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        parameters[2] = new ReportParameter("SiralamaTipi", "1");
        parameters[3] = new ReportParameter(PortalUsersBLL.DAL.FIELD_USERID, currentUser.Kullanici.UserID);
        repSettings.RptParameters = parameters;

        ReportManager reportManager = new ReportManager(this.Page, repSettings);
        reportManager.Execute();
    }
    /// <summary>
    /// Matches printReportOSS in its parameters and differs only in using the
    /// SBS_SinavSonucBelgesiRpt report path.
    /// </summary>
    private void printReportSBS()
    {
        string sApplyToAllSchools = string.Empty;
        ReportParameters repSettings = new ReportParameters();
        repSettings.ReportPath = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiRpt";
        ReportParameter[] parameters = new ReportParameter[4];
        parameters[0] = new ReportParameter("SiniflarXML", sApplyToAllSchools);
        parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        parameters[2] = new ReportParameter("SiralamaTipi", "1");
        parameters[3] = new ReportParameter(PortalUsersBLL.DAL.FIELD_USERID, currentUser.Kullanici.UserID);
        repSettings.RptParameters = parameters;

        ReportManager reportManager = new ReportManager(this.Page, repSettings);
        reportManager.Execute();
    }
    #endregion
}
