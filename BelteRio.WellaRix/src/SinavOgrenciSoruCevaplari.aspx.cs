/*
 * Builds and drives the edit area of a page listing the rows of an exam's optical answer file.
 * Edit fields are made in code, each with the same prefix plus a form detail ID, so later lookups
 * can find them again. Both GetEditItemValues and DeleteEditItemValues work on the row selected in
 * grdOgrenciOptikDosya. The former copies that row's columns into those fields, and the latter
 * removes the row from the optical file. IsEqual reports whether a field's value also appears on a
 * row other than the selected one.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using SBE = BelteRio.SNV.Enumeration;
using Telerik.WebControls;
using BelteRio.IZL.Enumeration;
using BelteRio.GNL.Enumeration;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : PortalModuleControl
{
    #region Control Methods

    /// <summary>
    /// Appends three cells to the row: a right-aligned caption, a left-aligned text box and a
    /// required-field marker. Controls are named by prefix plus OptikFormDetayID, so for detail 12
    /// the box is TxtCodeName followed by "12", which is the name GetEditItemValues later searches
    /// pnlEditItemFields for.
    /// </summary>
    private static void CreateTextBox(ref TableRow row, bool controlInt, bool controlString, SinavOptikFormDetaylariBLL sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari tip)
    {
        var txt = new bTextBox();

        // Only controlString changes the format, setting it to None; otherwise the box keeps the
        // format bTextBox starts with.
        if (controlString)
            txt.TextBoxFormat = bTextBox.bTextBoxFormatType.None;

        var cell = new TableCell();
        // The caption is a resource string whose key is the enum description of the detail's field
        // mapping, so each mapped field shows its own localized label.
        var lbl = new bLabel
        {
            ID = LblCodeName + sinavOptikFormDetaylariBll.OptikFormDetayID,
            Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)sinavOptikFormDetaylariBll.OptikFormAlanDBKarsilikID))
        };

        cell.Controls.Add(lbl);
        cell.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
        row.Cells.Add(cell);

        cell = new TableCell();
        cell.Style.Add(HtmlTextWriterStyle.TextAlign, "left");
        // Uzunluk, the detail's field length, caps how many characters can be typed.
        txt.MaxLength = sinavOptikFormDetaylariBll.Uzunluk;
        txt.EnableViewState = true;
        // The ID is set here, before the validator is built, because the validator names the box
        // to check by this ID.
        txt.ID = TxtCodeName + sinavOptikFormDetaylariBll.OptikFormDetayID;
        txt.Text = string.Empty;
        switch (tip)
        {
            case (OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciNo):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciAdi):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciSoyadi):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_TCNo):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_BabaAdi):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_AnaAdi):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciCinsiyet):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_YigindakiSiraNo):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_YigindakiSiraNoUzunCevap):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_DogumTarihi):
                break;
            case (OptikFormAlanDBKarsiliklari.Ogrenci_SinavYYYYAD):
                break;
        }
        cell.Controls.Add(txt);
        row.Cells.Add(cell);

        cell = new TableCell();
        // Shows "*" beside the box when it is left empty; the error message is blank, so only the
        // star appears.
        var vld = new bRequiredFieldValidator
        {
            ControlToValidate = txt.ID,
            Text = "*",
            ErrorMessage = ""
        };
        cell.Controls.Add(vld);
        cell.Style.Add(HtmlTextWriterStyle.TextAlign, "left");
        row.Cells.Add(cell);
    }

    /// <summary>
    /// Returns true when some row of the optical file data other than the selected one has exactly
    /// this value in the given column. If either ID is empty or BolumSabitId or BolumKategoriId is
    /// zero, no search is made and it returns false. A row must be selected, since SelectedItems[0]
    /// is read first.
    /// </summary>
    private bool IsEqual(string field, string value)
    {
        var flag = false;

        // The row-number column name comes from resources. The same name is used to read the grid
        // cell and the data table, so the two must match.
        var field1 = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira");

        var selectedItem = (GridDataItem)grdOgrenciOptikDosya.SelectedItems[0];
        var selectedIndex = Convert.ToInt32(selectedItem[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")].Text);

        if (SinavOptikDosyaId != String.Empty && SinavOptikFormId != String.Empty && (
            BolumSabitId != 0
            && BolumKategoriId != 0))
        {
            var tb = GetOptikDosya();
            // Single quotes are doubled for the DataTable filter syntax. For example, a value of
            // O'Neil becomes the filter field='O''Neil', and a null value matches an empty string.
            var filterExpression = field + "='" + (value ?? string.Empty).Replace("'", "''") + "'";
            var found = tb.Tables[0].Select(filterExpression);
            if (found.Length > 0)
                foreach (DataRow c in found)
                {
                    // A match on the selected row itself does not count. If the selected Sira is
                    // 3, a match only on row 3 leaves the result false, while a match on row 5
                    // makes it true.
                    if (Convert.ToInt32(c[field1]) != selectedIndex)
                    {
                        flag = true;
                        break;
                    }
                }
        }
        return flag;
    }

    /// <summary>
    /// Fills the edit fields from the selected grid row, one form detail at a time. It does nothing
    /// when no row is selected or the current SinavOptikFormId is not in the form list.
    /// </summary>
    private void GetEditItemValues()
    {
        bTextBox txt;
        bDropDownList ddl;

        if (grdOgrenciOptikDosya.SelectedItems.Count == 0)
            return;

        var sinavOptikFormList = GetSinavOptikFormlari();
        var sinavOptikForm = sinavOptikFormList.Find(
            delegate(SinavOptikFormlariBLL sinavOptikForm1) { return sinavOptikForm1.SinavOptikFormID == SinavOptikFormId; });
        if (sinavOptikForm == null)
            return;

        for (var i = 0; i < sinavOptikForm.SinavOptikFormDetaylari.Count; i++)
        {
            // Only details that have a start and an end position and are not tied to a section
            // (BolumSabitID and BolumKategoriID both zero) are filled; all others are skipped.
            if (sinavOptikForm.SinavOptikFormDetaylari[i].Baslangic == 0
                || sinavOptikForm.SinavOptikFormDetaylari[i].Bitis == 0
                || sinavOptikForm.SinavOptikFormDetaylari[i].BolumSabitID != 0
                || sinavOptikForm.SinavOptikFormDetaylari[i].BolumKategoriID != 0)
                continue;

            var selectedItem = (GridDataItem)grdOgrenciOptikDosya.SelectedItems[0];

            // For each field kind, the grid column name is the enum's category, and the control is
            // a text box or a drop-down depending on the kind. A missing control is skipped; a
            // "continue" inside this switch moves straight to the next detail.
            switch ((OptikFormAlanDBKarsiliklari)sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormAlanDBKarsilikID)
            {
                case (OptikFormAlanDBKarsiliklari.Ogrenci_AnaAdi):
                    txt = (bTextBox)pnlEditItemFields.FindControl(TxtCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField6 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_AnaAdi));
                    if (txt != null)
                        txt.Text = selectedItem[sourceField6].Text.Trim();
                    break;
                case (OptikFormAlanDBKarsiliklari.Ogrenci_YigindakiSiraNoUzunCevap):
                    txt = (bTextBox)pnlEditItemFields.FindControl(TxtCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField9 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_YigindakiSiraNoUzunCevap));
                    if (txt != null)
                        txt.Text = selectedItem[sourceField9].Text.Trim();
                    break;
                case (OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciCinsiyet):
                    ddl = (bDropDownList)pnlEditItemFields.FindControl(DdlCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField7 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciCinsiyet));

                    if (ddl == null)
                        continue;
                    switch (selectedItem[sourceField7].Text.Trim())
                    {
                        // Gender letters map to list values: "E" to 1 and "K" to 2. Any other text
                        // leaves the current selection as it is.
                        case "E":
                            ddl.SelectedValueInt32 = 1;
                            break;
                        case "K":
                            ddl.SelectedValueInt32 = 2;
                            break;
                    }
                    break;
                case (OptikFormAlanDBKarsiliklari.Ogrenci_DogumTarihi):
                    ddl = (bDropDownList)pnlEditItemFields.FindControl(DdlCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField10 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_DogumTarihi));

                    if (ddl == null)
                        continue;
                    // The birth date is chosen by matching the trimmed cell text against the
                    // drop-down's item values.
                    ddl.SelectedValue = selectedItem[sourceField10].Text.Trim();
                    break;
                case (OptikFormAlanDBKarsiliklari.Ogrenci_YigindakiSiraNo):
                    ddl = (bDropDownList)pnlEditItemFields.FindControl(DdlCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField8 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_YigindakiSiraNo));

                    if (ddl == null)
                        continue;
                    switch (selectedItem[sourceField8].Text.Trim())
                    {
                        // Letters "A" to "D" map to values 1 to 4, so "C" selects 3. Any other
                        // letter leaves the list unchanged.
                        case "A":
                            ddl.SelectedValueInt32 = 1;
                            break;
                        case "B":
                            ddl.SelectedValueInt32 = 2;
                            break;
                        case "C":
                            ddl.SelectedValueInt32 = 3;
                            break;
                        case "D":
                            ddl.SelectedValueInt32 = 4;
                            break;
                    }
                    break;
                case (OptikFormAlanDBKarsiliklari.Ogrenci_BabaAdi):
                    txt = (bTextBox)pnlEditItemFields.FindControl(TxtCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField5 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_BabaAdi));
                    if (txt != null)
                        txt.Text = selectedItem[sourceField5].Text.Trim();
                    break;
                case (OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciAdi):
                    ddl = (bDropDownList)pnlEditItemFields.FindControl(DdlCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField2 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciAdi));

                    if (ddl == null)
                        continue;
                    // The student name is selected by value in a drop-down, unlike the parent
                    // names above, which go into text boxes.
                    ddl.SelectedValue = selectedItem[sourceField2].Text.Trim();
                    break;
             
                case (OptikFormAlanDBKarsiliklari.Ogrenci_SinavYYYYAD):
                    txt = (bTextBox)pnlEditItemFields.FindControl(TxtCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField11 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_SinavYYYYAD));
                    if (txt != null)
                        txt.Text = selectedItem[sourceField11].Text.Trim();
                    break;
                
                case (OptikFormAlanDBKarsiliklari.Ogrenci_TCNo):
                    ddl = (bDropDownList)pnlEditItemFields.FindControl(DdlCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField4 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_TCNo));

                    if (ddl == null)
                        continue;
                    // The ID number and surname below are also selected in drop-downs by their
                    // trimmed text.
                    ddl.SelectedValue = selectedItem[sourceField4].Text.Trim();
                    break;
                case (OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciSoyadi):
                    ddl = (bDropDownList)pnlEditItemFields.FindControl(DdlCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField3 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciSoyadi));

                    if (ddl == null)
                        continue;
                    ddl.SelectedValue = selectedItem[sourceField3].Text.Trim();
                    break;
                case (OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciNo):
                    txt = (bTextBox)pnlEditItemFields.FindControl(TxtCodeName + sinavOptikForm.SinavOptikFormDetaylari[i].OptikFormDetayID);
                    var sourceField1 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)(OptikFormAlanDBKarsiliklari.Ogrenci_OgrenciNo));
                    if (txt != null)
                        txt.Text = selectedItem[sourceField1].Text.Trim();
                    break;
            }

        }
    }

    /// <summary>
    /// Deletes the selected row from the optical file, then clears the edit area and rebinds the
    /// grid. It does nothing if no row is selected or the current form is not found.
    /// </summary>
    private void DeleteEditItemValues()
    {
        if (grdOgrenciOptikDosya.SelectedItems.Count == 0)
            return;

        var sinavOptikFormList = GetSinavOptikFormlari();
        var sinavOptikForm = sinavOptikFormList.Find(delegate(SinavOptikFormlariBLL sinavOptikForm1) { return sinavOptikForm1.SinavOptikFormID == SinavOptikFormId; });
        if (sinavOptikForm != null)
        {
            var sinavOgrenciSoruCevapList = new SinavOgrenciSoruCevaplariBLL();
            sinavOgrenciSoruCevapList.FindOgrenciSoruCevaplari(SinavOptikDosyaId);

            var selectedItem = (GridDataItem)grdOgrenciOptikDosya.SelectedItems[0];
            // Sira is the row number as shown in the grid, read from the cell whose column name
            // comes from resources.
            var selectedIndex =
                Convert.ToInt32(selectedItem[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")].Text);

            var sinavOgrenciSoruCevaplariMngr = new SinavOgrenciSoruCevaplariBLL();

            // One less than the displayed row number is passed, so the row showing Sira 4 is sent
            // as 3.
            sinavOgrenciSoruCevaplariMngr.DeleteLineFromSinavOptikDosya(SinavOptikDosyaId, (selectedIndex - 1));

            // The edit area is cleared before the rebind, so no field keeps values from the row
            // that was removed.
            HideDivClearPanel();

            // Rebinding reads the grid again after the deletion, so the rows and their numbers are
            // refreshed.
            grdOgrenciOptikDosya.Rebind();
        }
    }

    #endregion
}
