/*
 * Lets a user correct the selected row of an exam's optical answer file and run per-student or
 * bulk checks on that file. SaveEditItemValues rebuilds the selected row as a fixed-width byte
 * record. It follows the layout of the optical form chosen by SinavOptikFormId, takes edited
 * fields from controls in pnlEditItemFields, copies every other positioned field from the stored
 * line, and then saves the record and rebinds grdOgrenciOptikDosya. Helper methods load the active
 * exam's forms and split the file into a DataSet, which is used to find the grid's selected row.
 * Each button handler passes a fixed code to topluKontrol when bcheckbox_TopluKontrol is checked,
 * or else runs its own single check and rebinds the grid. Exceptions are caught and shown to the
 * user as an information message queued on ram.ResponseScripts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Data;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using BelteRio.SNV.Enumeration;
using System.Text;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : BelteRio.GNL.Business.PortalModuleControl, IPostBackEventHandler
{
    #region Private Methods

    /// <summary>
    /// Writes the edits from the panel back into the selected grid row's record in optical file
    /// SinavOptikDosyaId. Needs a grid selection and a form whose ID matches SinavOptikFormId.
    /// Without either, nothing is saved and no message is shown.
    /// </summary>
    private void SaveEditItemValues()
    {
        try
        {
            // The whole save is skipped when no grid row is selected, because later code reads
            // SelectedItems[0].
            if (grdOgrenciOptikDosya.SelectedItems.Count > 0)
            {
                // Looks only among the forms of the current user's active exam. A SinavOptikFormId
                // that is not in that list gives null, and the method does nothing.
                List<SinavOptikFormlariBLL> snvSinavOptikFormlariBllList = GetSinavOptikFormlari();
                SinavOptikFormlariBLL snvSinavOptikFormlariBll = snvSinavOptikFormlariBllList.Find(sinavOptikForm => sinavOptikForm.SinavOptikFormID == SinavOptikFormId);

                if (snvSinavOptikFormlariBll != null)
                {
                    var snvOgretimSoruCevaplariBll = new SinavOgrenciSoruCevaplariBLL();
                    // One string per record of the stored file. It is indexed below by the grid's
                    // row number and supplies the fields that are copied unchanged.
                    string[] dosyaIcerigi = snvOgretimSoruCevaplariBll.FindOgrenciSoruCevaplari(SinavOptikDosyaId);
                    var selectedItem = (GridDataItem)grdOgrenciOptikDosya.SelectedItems[0];
                    // The column named by the resource key SinavOgrenciSoruCevaplari_Sira holds a
                    // 1-based record number. For example, a Sira of 3 reads dosyaIcerigi[2] and is
                    // also the record number passed to the save.
                    int hash = Convert.ToInt32(((GridEditableItem)selectedItem)[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")].Text);
                    string satir = dosyaIcerigi[hash - 1];

                    // The buffer size comes from the business layer, not from the length of satir.
                    // New byte arrays start as zeros, so any byte not covered by a positioned form
                    // detail is saved as zero.
                    int dosyaSatiriSize =
                        snvOgretimSoruCevaplariBll.GetRecordSize(SinavOptikDosyaId, hash);

                    var editedRow = new byte[dosyaSatiriSize];

                    foreach (SinavOptikFormDetaylariBLL snvOptFormDetaylariBll in snvSinavOptikFormlariBll.SinavOptikFormDetaylari)
                    {
                        // A detail whose start or end is zero has no place in the record and is
                        // skipped entirely.
                        if (snvOptFormDetaylariBll.Baslangic != 0 && snvOptFormDetaylariBll.Bitis != 0)
                        {
                            // Details with neither a section constant nor a section category are
                            // rebuilt from the edit controls. All other positioned details fall to
                            // the else branch and are copied verbatim from the stored line.
                            if (snvOptFormDetaylariBll.BolumSabitID == 0 && snvOptFormDetaylariBll.BolumKategoriID == 0)
                            {
                                string columnEditedData = string.Empty;

                                // Each case finds its control by a name prefix (TxtCodeName or
                                // DdlCodeName) plus the detail's OptikFormDetayID. A field type
                                // with no case here keeps an empty string, which the padding below
                                // turns into spaces.
                                switch ((OptikFormAlanDBKarsiliklari)snvOptFormDetaylariBll.OptikFormAlanDBKarsilikID)
                                {
                                    //TcKimlikNoForOgrenci
                                    case OptikFormAlanDBKarsiliklari.Kburtx4OgrenOptikOgrencinotckm1:
                                        columnEditedData = ((TextBox)pnlEditItemFields.FindControl(TxtCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).Text;
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    //TcKimlikNoForSinavOgrencisi
                                    case OptikFormAlanDBKarsiliklari.KburomsSnvOptikOmxsinavogrencitc:
                                        columnEditedData = ((TextBox)pnlEditItemFields.FindControl(TxtCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).Text;
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    //Cinsiyet
                                    case OptikFormAlanDBKarsiliklari.CinsiyetKodu:
                                        // The drop-down holds the numeric Cinsiyet value. Erkek is
                                        // written as "E" and Kadın as "K". Any other number stays
                                        // as its digit string before being padded or cut to
                                        // Uzunluk.
                                        columnEditedData = ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).SelectedValue;
                                        switch ((Cinsiyet) Convert.ToInt32(columnEditedData))
                                        {
                                            case Cinsiyet.Erkek:
                                                columnEditedData = "E";
                                                break;
                                            case Cinsiyet.Kadın:
                                                columnEditedData = "K";
                                                break;
                                        }
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.TurNo:
                                        columnEditedData =
                                            ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).SelectedValue;
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    //KitapcikTurKod
                                    case OptikFormAlanDBKarsiliklari.KitapcikTurKod:
                                        columnEditedData = ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).SelectedValue;
                                        // Booklet values A to D are written as their letter. Any
                                        // other KitapcikTurleri number stays as its digit string.
                                        switch ((KitapcikTurleri)Convert.ToInt32(columnEditedData))
                                        {
                                            case KitapcikTurleri.A:
                                                columnEditedData = "A";
                                                break;
                                            case KitapcikTurleri.B:
                                                columnEditedData = "B";
                                                break;
                                            case KitapcikTurleri.C:
                                                columnEditedData = "C";
                                                break;
                                            case KitapcikTurleri.D:
                                                columnEditedData = "D";
                                                break;
                                        }
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    //OgrenciNo
                                    case OptikFormAlanDBKarsiliklari.Kburtx5OgrenOptikogrenciokulno:
                                        columnEditedData = ((TextBox)pnlEditItemFields.FindControl(TxtCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).Text;
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    //OkulKodu
                                    case OptikFormAlanDBKarsiliklari.OkulKodu:
                                        // The selected school code is stored as is, cut or
                                        // space-padded to Uzunluk.
                                        columnEditedData = ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).SelectedValue;
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    case OptikFormAlanDBKarsiliklari.Kburtx0OgrenOptikogrenciokulad:
                                        columnEditedData = ((TextBox)pnlEditItemFields.FindControl(TxtCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).Text;
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    //YeniOkuluAlani
                                    case OptikFormAlanDBKarsiliklari.YeniOkuluAlani:
                                        // value stays empty, so the field is written as spaces,
                                        // when the parsed row has an OkulKoduAlani column whose
                                        // trimmed text equals this drop-down's selection. A
                                        // missing column or a different code writes the selection.
                                        string value = string.Empty;
                                        // This call splits the whole file again through
                                        // GetOptikDosya. It returns null when no parsed row has
                                        // the selected Sira.
                                        DataRow dr = GetSelectedRowFromOptikDosya();
                                        if (!dr.Table.Columns.Contains(OptikFormAlanDBKarsiliklari.OkulKoduAlani.ToString()) ||
                                            dr[OptikFormAlanDBKarsiliklari.OkulKoduAlani.ToString()].ToString().Trim() !=
                                            ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).SelectedValue)
                                        {
                                            // For a one-character field, a leading "10", "11" or
                                            // "12" becomes "A", "B" or "C", and any other value
                                            // keeps its first character. For example, "1105" gives
                                            // "B" and "305" gives "3".
                                            if (snvOptFormDetaylariBll.Uzunluk == 1)
                                            {
                                                value = ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).SelectedValue.Length >=
                                                            snvOptFormDetaylariBll.Uzunluk + 1
                                                                ? ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).
                                                                      SelectedValue.Substring(0, snvOptFormDetaylariBll.Uzunluk + 1)
                                                                : ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).
                                                                      SelectedValue;
                                                switch (value)
                                                {
                                                    case "10":
                                                        value = "A";
                                                        break;
                                                    case "11":
                                                        value = "B";
                                                        break;
                                                    case "12":
                                                        value = "C";
                                                        break;
                                                    default:
                                                        value = ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).
                                                                    SelectedValue.Substring(0, snvOptFormDetaylariBll.Uzunluk);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // For a wider field, the first Uzunluk characters
                                                // are kept. A shorter selection is kept whole.
                                                value = ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).SelectedValue.Length >=
                                                        snvOptFormDetaylariBll.Uzunluk
                                                            ? ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).
                                                                  SelectedValue.Substring(0, snvOptFormDetaylariBll.Uzunluk)
                                                            : ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).
                                                                  SelectedValue;
                                            }
                                        }

                                        columnEditedData = value;
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                    //OkulKoduAlani
                                    case OptikFormAlanDBKarsiliklari.OkulKoduAlani:
                                        // The school-code field is derived from the YeniOkuluAlani
                                        // detail, matched by its AlanAdi text. If no such detail
                                        // exists, columnEditedData stays empty and the field is
                                        // written as spaces.
                                        var okulKoduAtamasiAlani = snvSinavOptikFormlariBll.SinavOptikFormDetaylari.Find(
                                            snvOptFormDetaylariBll1 => snvOptFormDetaylariBll1.AlanAdi == OptikFormAlanDBKarsiliklari.YeniOkuluAlani.ToString());
                                        DataRow drSelectRowFromOptikDosya = GetSelectedRowFromOptikDosya();
                                        if (okulKoduAtamasiAlani != null)
                                        {
                                            // If the YeniOkuluAlani detail has no position in the
                                            // record, this field takes its own drop-down's
                                            // selection, cut to its own length.
                                            if (okulKoduAtamasiAlani.Baslangic == 0 && okulKoduAtamasiAlani.Bitis == 0)
                                            {
                                                string sselectedValue = ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).SelectedValue;
                                                columnEditedData = sselectedValue.Length < snvOptFormDetaylariBll.Uzunluk ? sselectedValue : sselectedValue.Substring(0, snvOptFormDetaylariBll.Uzunluk);
                                            }
                                            else if (drSelectRowFromOptikDosya[OptikFormAlanDBKarsiliklari.OkulKoduAlani.ToString()].ToString().Trim() ==
                                                ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + okulKoduAtamasiAlani.OptikFormDetayID)).SelectedValue)
                                            {
                                                // If the stored school code equals the
                                                // YeniOkuluAlani selection, the whole selection is
                                                // written here. SetEditItemValuesLength then cuts it
                                                // to this field's length.
                                                columnEditedData =
                                                    ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + okulKoduAtamasiAlani.OptikFormDetayID)).
                                                        SelectedValue;
                                            }
                                            else
                                            {
                                                // Otherwise the YeniOkuluAlani selection is split.
                                                // Its leading part is what the YeniOkuluAlani case
                                                // writes, and the remainder goes into this field.
                                                if (okulKoduAtamasiAlani.Uzunluk == 1)
                                                {
                                                    var aSelectedValue =
                                                        ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + okulKoduAtamasiAlani.OptikFormDetayID)).
                                                            SelectedValue;
                                                    string okulValue =
                                                        ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + okulKoduAtamasiAlani.OptikFormDetayID)).SelectedValue.Length
                                                        >= okulKoduAtamasiAlani.Uzunluk + 1
                                                            ? ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + okulKoduAtamasiAlani.OptikFormDetayID)).
                                                                  SelectedValue.Substring(0, okulKoduAtamasiAlani.Uzunluk + 1)
                                                            : ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + okulKoduAtamasiAlani.OptikFormDetayID)).
                                                                  SelectedValue;
                                                    // The prefix is the two-character "10", "11" or "12"
                                                    // when present, and otherwise the first character.
                                                    // These cases keep the digits because only the
                                                    // prefix's length is used below.
                                                    switch (okulValue)
                                                    {
                                                        case "10":
                                                            okulValue = "10";
                                                            break;
                                                        case "11":
                                                            okulValue = "11";
                                                            break;
                                                        case "12":
                                                            okulValue = "12";
                                                            break;
                                                        default:
                                                            okulValue =
                                                                ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + okulKoduAtamasiAlani.OptikFormDetayID)).
                                                                    SelectedValue.Substring(0, okulKoduAtamasiAlani.Uzunluk);
                                                            break;
                                                    }
                                                    // Takes what follows the prefix. For example, "1105"
                                                    // has prefix "11" and leaves "05", and "305" has
                                                    // prefix "3" and also leaves "05". A value that is
                                                    // only the prefix leaves an empty string.
                                                    columnEditedData = aSelectedValue.Length == okulValue.Length
                                                                           ? string.Empty
                                                                           : aSelectedValue.Substring(okulValue.Length, aSelectedValue.Length - okulValue.Length);
                                                }
                                                else
                                                {
                                                    string selectedValue =
                                                        ((DropDownList)pnlEditItemFields.FindControl(DdlCodeName + okulKoduAtamasiAlani.OptikFormDetayID)).SelectedValue;
                                                    // A selection shorter than the YeniOkuluAlani width
                                                    // leaves nothing for the school code, so the field
                                                    // becomes spaces.
                                                    if (selectedValue.Length < okulKoduAtamasiAlani.Uzunluk)
                                                    {
                                                        columnEditedData = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        // Drops the first Uzunluk characters of the
                                                        // YeniOkuluAlani selection and keeps at most this
                                                        // field's length of the rest. For example, with a
                                                        // width of 2, "AB1234" gives "1234" before the cut.
                                                        string splitOkuluAlani = selectedValue.Substring(okulKoduAtamasiAlani.Uzunluk, selectedValue.Length - okulKoduAtamasiAlani.Uzunluk);
                                                        columnEditedData = splitOkuluAlani.Length < snvOptFormDetaylariBll.Uzunluk ? splitOkuluAlani : splitOkuluAlani.Substring(0, snvOptFormDetaylariBll.Uzunluk);
                                                    }
                                                }
                                            }

                                            // This is applied only when the YeniOkuluAlani detail
                                            // was found. In the other case the empty string is
                                            // padded by the StringBuilder step below.
                                            columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        }

                                        break;
                                    //Alrinia_Kod_Ogrenci_No_Tc
                                    case OptikFormAlanDBKarsiliklari.Alrinia_Kod_Ogrenci_No_Tc:
                                        // The value obtained from ResourceManager.GetEnumCategory
                                        // is compared with the typed text. When IsEqual reports a
                                        // match, a message is queued and the method returns at
                                        // once. Nothing is saved, the panel is not hidden, and the
                                        // grid is not rebound.
                                        var alrinia_Kod_Ogrenci_No_Tc = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.Alrinia_Kod_Ogrenci_No_Tc);
                                        var newAlrinia_Kod_Ogrenci_No_Tc = ((TextBox)pnlEditItemFields.FindControl(TxtCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).Text;
                                        if (IsEqual(alrinia_Kod_Ogrenci_No_Tc, newAlrinia_Kod_Ogrenci_No_Tc))
                                        {
                                            ram.ResponseScripts.Add(
                                                        new bMessageBox(this).getInformationMessage(ResourceManager.GetString("SinavOgrenciSoruCevaplari_TcKimlikNoTekrar")));
                                            return;
                                        }

                                        columnEditedData = ((TextBox)pnlEditItemFields.FindControl(TxtCodeName + snvOptFormDetaylariBll.OptikFormDetayID)).Text;
                                        columnEditedData = SetEditItemValuesLength(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                        break;
                                }

                                // Setting Length pads a short value with '\0' characters, and the
                                // Replace turns them into spaces. The string is then exactly
                                // Uzunluk characters even for field types left empty by the
                                // switch.
                                var columnEditedBytes = new StringBuilder(columnEditedData, snvOptFormDetaylariBll.Uzunluk);
                                columnEditedBytes.Length = snvOptFormDetaylariBll.Uzunluk;
                                columnEditedBytes.Replace('\0', ' ');

                                byte[] result = SinavOgrenciSoruCevaplariBLL.StringToByteArray(columnEditedBytes.ToString());
                                int j = 0;
                                // Baslangic and Bitis are a 1-based inclusive range. For example,
                                // Baslangic 5 and Bitis 7 fill editedRow[4..6] from result[0..2].
                                // The loop needs result to hold at least Bitis − Baslangic + 1
                                // bytes, and Bitis must not exceed dosyaSatiriSize.
                                for (int i = snvOptFormDetaylariBll.Baslangic - 1; i < snvOptFormDetaylariBll.Bitis; i++)
                                {
                                    editedRow.SetValue(result[j], i);
                                    j++;
                                }
                            }
                            else
                            {
                                // Copies the field's original characters from the stored line, so
                                // sections that the panel does not edit are kept unchanged in the
                                // rewritten record.
                                string paramValue = satir.Substring(snvOptFormDetaylariBll.Baslangic - 1, snvOptFormDetaylariBll.Uzunluk);
                                byte[] xResult = SinavOgrenciSoruCevaplariBLL.StringToByteArray(paramValue);
                                int j = 0;
                                for (int i = snvOptFormDetaylariBll.Baslangic - 1; i < snvOptFormDetaylariBll.Bitis; i++)
                                {
                                    editedRow.SetValue(xResult[j], i);
                                    j++;
                                }
                            }
                        }
                    }

                    // Replaces the record at position hash in file SinavOptikDosyaId with the
                    // rebuilt bytes, using the size read earlier.
                    new SinavOgrenciSoruCevaplariBLL().SaveSinavOptikDosya(SinavOptikDosyaId, hash, dosyaSatiriSize, editedRow);

                    HideDivClearPanel();

                    // Rebinding after the save makes the grid show the rewritten record.
                    grdOgrenciOptikDosya.Rebind();
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure during the rebuild or the save is shown as an information message. By
            // then no record has been written unless SaveSinavOptikDosya itself completed.
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Fits a value to a fixed field width, padding with spaces on the right or cutting from the
    /// right. For example, "123" with width 5 gives "123  ", and "1234567" with width 5 gives
    /// "12345".
    /// </summary>
    private static string SetEditItemValuesLength(string value, int uzunluk)
    {
        string svalue;
        if (value.Length < uzunluk)
        {
            svalue = value.PadRight(uzunluk, ' ');
        }
        else if (value.Length > uzunluk)
        {
            svalue = value.Substring(0, uzunluk);
        }
        else
        {
            svalue = value;
        }
        return svalue;
    }

    /// <summary>
    /// Finds the parsed DataSet row whose Sira equals the grid selection's Sira, or returns null if
    /// none matches. It reads SelectedItems[0], so a grid row must be selected.
    /// </summary>
    private DataRow GetSelectedRowFromOptikDosya()
    {
        DataRow dr = null;
        string sira = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira");
        var selectedItem = (GridDataItem)grdOgrenciOptikDosya.SelectedItems[0];
        Int32 hash = Convert.ToInt32(((GridEditableItem)selectedItem)[sira].Text);
        DataSet ds = GetOptikDosya();
        // The filter uses the resource-given column name. For example, Sira 3 gives the expression
        // "<column>=3", matched against the first table of the split file.
        string rowFilter = sira + "=" + hash;
        DataRow[] foundRows = ds.Tables[0].Select(rowFilter);
        if (foundRows.Length != 0)
        {
            dr = foundRows[0];
        }
        return dr;
    }

    /// <summary>
    /// Lists the optical forms of the current user's active exam, as used by both the save and the
    /// file split.
    /// </summary>
    private List<SinavOptikFormlariBLL> GetSinavOptikFormlari()
    {
        return SinavOptikFormlariBLL.FindBySinavIDUseList(base.currentUser.AktifSinavID);
    }

    /// <summary>
    /// Splits the stored answer file into columns following the forms' details, filtered by the
    /// current form, section constant and section category. Each call builds a new DataSet.
    /// </summary>
    private DataSet GetOptikDosya()
    {
        return new SinavOgrenciSoruCevaplariBLL().SplitOgrenciSoruCevaplariUseSinavOptikFormDetaylari(GetSinavOptikFormlari(), SinavOptikDosyaId, SinavOptikFormId, BolumSabitId, BolumKategoriId);
    }

    /// <summary>
    /// Strips the parent's client ID and its underscore from the container's client ID, appends
    /// "_t", and then removes every "ctl". For example, "ctl00_x_ctl02" with parent "ctl00_x" gives
    /// "ctl02_t" and then "02_t".
    /// </summary>
    private static string ChangeControlId(string containerClientId, string containerParentClientId)
    {
        string controlId = (containerClientId.Replace(containerParentClientId + "_", "") + "_t");
        controlId = controlId.Replace("ctl", "");
        return controlId;
    }

    #endregion

    #region Button Events

    /// <summary>
    /// With bulk checking on, code 1 is handed to topluKontrol and the grid is not rebound here.
    /// Otherwise student data is looked up from the database using the Alrinia_Kod_Ogrenci_No_Tc
    /// field.
    /// </summary>
    protected void BtnOgrencilerTcKimlikNoControlOnClick(object sender, EventArgs args)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(1);
            }
            else
            {
                GetOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari.Alrinia_Kod_Ogrenci_No_Tc);
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Code 2 goes to topluKontrol in bulk mode. Otherwise student data is looked up using the
    /// Kburtx5OgrenOptikogrenciokulno field, and the grid is rebound.
    /// </summary>
    protected void BtnOgrencilerOgrenciNoControlOnClick(object sender, EventArgs args)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(2);
            }
            else
            {
                GetOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari.Kburtx5OgrenOptikogrenciokulno);
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Code 3 goes to topluKontrol in bulk mode. Otherwise OkulKodu values are set for the selected
    /// optical-file students, as the called method's name states, only for empty columns.
    /// </summary>
    protected void BtnOgrencilerOkulKoduAtamaOnClick(object sender, EventArgs args)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(3);
            }
            else
            {
                SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari.OkulKodu);
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Code 4 goes to topluKontrol in bulk mode. Otherwise KitapcikTurKod values are set for the
    /// selected students through the same empty-column method.
    /// </summary>
    protected void BtnKitapcikAtaOnClick(object sender, EventArgs args)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(4);
            }
            else
            {
                SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari.KitapcikTurKod);
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Code 5 goes to topluKontrol in bulk mode. Otherwise CinsiyetKodu values are set for the
    /// selected students through the same empty-column method.
    /// </summary>
    protected void BtnCinsiyetAtaOnClick(object sender, EventArgs args)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(5);
            }
            else
            {
                SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari.CinsiyetKodu);
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Code 6 goes to topluKontrol in bulk mode. Otherwise
    /// SetSuitableBookletForBlankBookletStudents runs and the grid is rebound.
    /// </summary>
    protected void BtnOgrencilerUygunKitapcikAtamaOnClick(object sender, EventArgs args)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(6);
            }
            else
            {
                SetSuitableBookletForBlankBookletStudents();
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Code 7 goes to topluKontrol in bulk mode. Otherwise Alrinia_Kod_Ogrenci_No_Tc values are set
    /// for the selected students through the empty-column method.
    /// </summary>
    protected void btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtamaOnClick(object sender, EventArgs args)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(7);
            }
            else
            {
                SetColumnValuesUseSelectedOptikDosyaOgrencileriForEmptyColumns(OptikFormAlanDBKarsiliklari.Alrinia_Kod_Ogrenci_No_Tc);
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Code 8 goes to topluKontrol in bulk mode. Otherwise the exam-student lookup
    /// GetSinavOgrenciBilgileriFromDb runs with the Alrinia_Kod_Ogrenci_No_Tc field.
    /// </summary>
    protected void btnOgrencilerTcKimlikNoControlForSinavOgrencisiOnClick(object sender, EventArgs e)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(8);
            }
            else
            {
                GetSinavOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari.Alrinia_Kod_Ogrenci_No_Tc);
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Code 9 goes to topluKontrol in bulk mode. Otherwise GetSinavOgrenciBilgileriFromDb runs with
    /// the Kburtx5OgrenOptikogrenciokulno field. Each handler's code is the only thing that tells
    /// topluKontrol which button was pressed.
    /// </summary>
    protected void btnOgrencilerOgrenciNoControlForSinavOgrencisiOnClick(object sender, EventArgs e)
    {
        try
        {
            if (bcheckbox_TopluKontrol.Checked)
            {
                topluKontrol(9);
            }
            else
            {
                GetSinavOgrenciBilgileriFromDb(OptikFormAlanDBKarsiliklari.Kburtx5OgrenOptikogrenciokulno);
                grdOgrenciOptikDosya.Rebind();
            }
        }
        catch (Exception ex)
        {
            ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    #endregion
}
