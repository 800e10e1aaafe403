/*
 * Handles the events of a portal module with two Telerik grids: a grid of optical exam files and a
 * grid of student rows from the selected file. Selecting a file stores its id, code and
 * institution id and rebinds the student grid. The student grid's data handler loads the rows
 * through GetOptikDosya and fills two shared tables: AktifOptikDosyadakiSiniflar and
 * RecurrentTcKimlikNo. ItemDataBound reads RecurrentTcKimlikNo to highlight repeated ID numbers
 * and rewrites the class and OGRETIMSEKLI cells for display. Selecting a student row sets
 * OgrenciSecildi and opens the edit fields, which the edit action bar then deletes, saves or
 * cancels.
 */
using System;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.IZL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : BelteRio.GNL.Business.PortalModuleControl
{
    /// <summary>
    /// Runs when the file grid's selection changes. It copies the selected file's keys into the
    /// control's properties, then reloads the student grid for that file.
    /// </summary>
    private void GrdSinavOptikDosyalariSelectedIndexChanged(object sender, EventArgs e)
    {
        // With no selected row there is no file to read, so the current file and the student grid
        // stay as they are.
        if (_grdSinavOptikDosyalari.SelectedIndexes.Count <= 0)
        {
            return;
        }

        GridDataItem gdi = (GridDataItem)_grdSinavOptikDosyalari.SelectedItems[0];

        // Picking the same file again is a no-op. The stored id is compared with the raw cell
        // text, so the student grid keeps its page and rows.
        if (SinavOptikDosyaId == gdi[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text)
        {
            return;
        }

        // Cell Text holds HTML-encoded, possibly padded text, so each value is decoded and trimmed
        // before it is stored and later used as a query key.
        SinavOptikDosyaId = Server.HtmlDecode(gdi[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text).Trim();
        AlriniaKodu           = Server.HtmlDecode(gdi[SinavOptikDosyalariBLL.DAL.SP_FIELD_MEBKODU].Text).Trim();
        KurumId           = Server.HtmlDecode(gdi[KurumBLL.DAL.FIELD_KURUM_ID].Text).Trim();

        // Paging restarts at page 0. An index left from a larger earlier file could point past the
        // end of the new one.
        grdOgrenciOptikDosya.CurrentPageIndex = 0;

        // Rebind makes the grid raise NeedDataSource again, and that handler reads the ids set
        // just above.
        grdOgrenciOptikDosya.Rebind();
    }

    protected void grdOgrenciOptikDosya_ColumnCreated(object sender, GridColumnCreatedEventArgs e)
    {
        GridColumn column = e.Column;

        // IsDefined matches names case-sensitively, although the Parse below ignores case. Only
        // columns whose UniqueName exactly matches an enum member get a header; all others keep
        // their default.
        if (!Enum.IsDefined(typeof(OptikFormAlanDBKarsiliklari), column.UniqueName))
        {
            return;
        }

        var value = (OptikFormAlanDBKarsiliklari)Enum.Parse(typeof(OptikFormAlanDBKarsiliklari), column.UniqueName, true);

        switch (value)
        {
            case OptikFormAlanDBKarsiliklari.OGRENCIADI:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.OGRENCIADI));
                break;
            case OptikFormAlanDBKarsiliklari.SINAVSINIFI:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.SINAVSINIFI));
                break;
            case OptikFormAlanDBKarsiliklari.OGRENCISINIFI:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.OGRENCISINIFI));
                break;
            case OptikFormAlanDBKarsiliklari.CINSIYET:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.CINSIYET));
                break;
            case OptikFormAlanDBKarsiliklari.TCKIMLIKNO:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.TCKIMLIKNO));
                break;
            case OptikFormAlanDBKarsiliklari.AKTIF:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.AKTIF));
                break;
            // The SINIFID column gets the SINAVSINIFI header text, so the two class columns show
            // the same caption.
            case OptikFormAlanDBKarsiliklari.SINIFID:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.SINAVSINIFI));
                // Visibility changes only when a form is selected and it defines a SINAVSINIFI
                // field. In every other case the column keeps its current Visible setting.
                if (SeciliOptikForm != null)
                {
                    SinavOptikFormDetaylariBLL snvSinavOptikFormDetary
                        = SeciliOptikForm.SinavOptikFormDetaylari.Find(delegate(SinavOptikFormDetaylariBLL snvOptikFormDetaylariBll)
                        {
                            return snvOptikFormDetaylariBll.AlanAdi == OptikFormAlanDBKarsiliklari.SINAVSINIFI.ToString();
                        });
                    if (snvSinavOptikFormDetary != null)
                    {
                        // The column is shown only when the SINAVSINIFI field has start and end
                        // both 0. For example, start 0 and end 0 shows it, while start 5 and end 6
                        // hides it.
                        if (snvSinavOptikFormDetary.Baslangic == 0 && snvSinavOptikFormDetary.Bitis == 0)
                        {
                            column.Visible = true;
                        }
                        else
                        {
                            column.Visible = false;
                        }
                    }
                }
                break;
            case OptikFormAlanDBKarsiliklari.OGRETIMSEKLI:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.OGRETIMSEKLI));
                break;
            case OptikFormAlanDBKarsiliklari.OGRENIMDURUMKODU:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.OGRENIMDURUMKODU));
                break;
            case OptikFormAlanDBKarsiliklari.PUAN:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.PUAN));
                break;
            case OptikFormAlanDBKarsiliklari.SURE:
                column.HeaderText =
                    ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari),
                                                                                 OptikFormAlanDBKarsiliklari.SURE));
                break;
        }
    }

    /// <summary>
    /// Supplies the student grid's rows for the selected file and form. It also fills the shared
    /// class and repeated-ID tables that the item and edit code read later.
    /// </summary>
    protected void grdOgrenciOptikDosya_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // If any key is missing (an empty id or a zero section id), the handler returns before
        // DataSource is set. SinavOptikDosyaId must not be null, because Trim is called on it.
        if (SinavOptikDosyaId.Trim() == string.Empty 
            || SinavOptikFormId == string.Empty 
            || BolumSabitId == 0 
            || BolumKategoriId == 0)
        {
            return;
        }

        DataSet ds = GetOptikDosya();

        grdOgrenciOptikDosya.DataSource = ds;

        #region

        // ToTable(true, ...) returns the distinct values of whichever class columns the file has:
        // both, only SINAVSINIFI, or only SINIFID. When neither column exists,
        // AktifOptikDosyadakiSiniflar keeps its earlier value.
        if (ds.Tables[0].Columns.Contains(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SINAVSINIFI)) 
            && ds.Tables[0].Columns.Contains(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SINIFID)))
        {
            AktifOptikDosyadakiSiniflar = ds.Tables[0].DefaultView.ToTable(true,
                                                                           new string[]
                                                                           {
                                                                               ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SINAVSINIFI),
                                                                               ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SINIFID)
                                                                           });
        }
        else if (ds.Tables[0].Columns.Contains(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SINAVSINIFI)) 
                 && !ds.Tables[0].Columns.Contains(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SINIFID)))
        {
            AktifOptikDosyadakiSiniflar = ds.Tables[0].DefaultView.ToTable(true,
                                                                           ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari),
                                                                                                           OptikFormAlanDBKarsiliklari.SINAVSINIFI));
        }
        else if (ds.Tables[0].Columns.Contains(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SINIFID)) 
                 && !ds.Tables[0].Columns.Contains(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SINAVSINIFI)))
        {
            AktifOptikDosyadakiSiniflar = ds.Tables[0].DefaultView.ToTable(true,
                                                                           ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari),
                                                                                                           OptikFormAlanDBKarsiliklari.SINIFID));
        }

        #endregion

        #region


        // This block runs only when the file has an ID-number column. Without that column,
        // RecurrentTcKimlikNo is not rebuilt and keeps the table from an earlier file.
        if (ds.Tables[0].Columns.Contains(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO)))
        {
            DataTable dt = new DataTable();

            dt.Columns.Add(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO),
                           Type.GetType("System.String"));

            // Gets each distinct ID number once, then copies it into dt, a one-column string
            // table.
            DataTable dt_Distinct = ds.Tables[0].DefaultView.ToTable(true,
                                                                     ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO));

            foreach (DataRow dr in dt_Distinct.Rows)
            {
                DataRow dr_new = dt.NewRow();

                foreach (DataColumn drou in dt.Columns)
                {
                    dr_new[drou.ColumnName] = dr[drou.ColumnName];
                }

                dt.Rows.Add(dr_new);
            }

            //Recurrent Tc Kimlik No

            RecurrentTcKimlikNo = new DataTable();

            RecurrentTcKimlikNo.Columns.Add(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO),
                           Type.GetType("System.String"));

            // For each distinct ID number, COUNT over the whole file table gives how many rows
            // carry it. Only values that appear more than once are kept.
            foreach (DataRow dr in dt.Rows)
            {
                string filter =
                    string.Concat(ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO), "='", dr[ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO)], "'");

                // For example, rows 111, 222, 111 give the distinct values {111, 222}. Counts are
                // 2 and 1, so only 111 goes into RecurrentTcKimlikNo.
                int count = (int)ds.Tables[0].Compute("COUNT(" + ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO) + ")", filter);

                if (count > 1)
                {
                    var parentRow = RecurrentTcKimlikNo.NewRow();

                    foreach (DataColumn drou in dt.Columns)
                    {
                        parentRow[drou.ColumnName] = dr[drou.ColumnName];
                    }

                    RecurrentTcKimlikNo.Rows.Add(parentRow);
                }
            }
            
        }

        #endregion
    }

    /// <summary>
    /// Opens the edit area for the picked student row, or closes it when the selection is cleared.
    /// OgrenciSecildi records which of the two states is active.
    /// </summary>
    protected void grdOgrenciOptikDosya_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (grdOgrenciOptikDosya.SelectedItems.Count > 0)
        {
            OgrenciSecildi = true;

            // The edit fields are created first and then filled with the selected row's values, in
            // that order.
            CreateEditItemFields();

            GetEditItemValues();
        }
        else
        {
            OgrenciSecildi = false;

            // With no selection, the edit div is hidden on the client through a script queued on
            // ram's response, and its server-side controls are removed.
            ram.ResponseScripts.Add("ActionBarEditItemFieldsDivHide();");

            pnlEditItemFields.Controls.Clear();
        }
    }

    /// <summary>
    /// Adjusts each student row for display while the grid binds it: repeated ID numbers are
    /// highlighted, and the class and OGRETIMSEKLI cell texts are rewritten.
    /// </summary>
    protected void grdOgrenciOptikDosya_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Header, footer and pager items have no data cells, so only data items are processed.
        if (!(e.Item is GridDataItem))
            return;

        GridDataItem dataItem = (GridDataItem)e.Item;

        // The three Parent steps go from the data item up to the owning bGrid. Its DataSource is
        // the DataSet assigned in NeedDataSource.
        DataSet ds = ((DataSet)((bGrid)dataItem.Parent.Parent.Parent).DataSource);

        if (ds.Tables[0].Columns.Contains(OptikFormAlanDBKarsiliklari.TCKIMLIKNO.ToString()))
        {
            // The filter matches this row's ID number against RecurrentTcKimlikNo. Any match means
            // the number occurs on more than one row, so the cell is colored.
            string filter = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO) + "='" + dataItem[ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO)].Text + "'";

            if (RecurrentTcKimlikNo != null)
            {
                DataRow[] row = RecurrentTcKimlikNo.Select(filter);

                if (row.Length > 0)
                    dataItem[ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKIMLIKNO)].BackColor = _recurrentTcKimlikNoColor;
            }
        }

        #region

        string sCevaplar = string.Empty;

        // The SINIFID text is converted here but never written back to its own cell. It only gets
        // appended to the SINAVSINIFI text further down.
        if (ds.Tables[0].Columns.Contains(OptikFormAlanDBKarsiliklari.SINIFID.ToString()))
        {
            sCevaplar = Server.HtmlDecode(dataItem[OptikFormAlanDBKarsiliklari.SINIFID.ToString()].Text).Trim();

            if (sCevaplar != string.Empty)
            {
                // Each sayiN constant is replaced by its paired harf constant, in the order shown.
                // Every Replace works on the result of the one before it.
                sCevaplar = sCevaplar.Replace(SinavOgrenciSoruCevaplariBLL.sayi1, SinavOgrenciSoruCevaplariBLL.harfC)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi2, SinavOgrenciSoruCevaplariBLL.harfG)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi3, SinavOgrenciSoruCevaplariBLL.harfI)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi4, SinavOgrenciSoruCevaplariBLL.harfO)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi5, SinavOgrenciSoruCevaplariBLL.harfS)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi6, SinavOgrenciSoruCevaplariBLL.harfU);
            }
        }

        #endregion

        string sOgrenciNo;

        #region

        if (ds.Tables[0].Columns.Contains(OptikFormAlanDBKarsiliklari.SINAVSINIFI.ToString()))
        {
            // Null when no form is selected or the selected form has no SINAVSINIFI field; the
            // value is then shown as read.
            SinavOptikFormDetaylariBLL snvSinavOptikFormDetary
                        = SeciliOptikForm == null ? null : SeciliOptikForm.SinavOptikFormDetaylari.Find(delegate(SinavOptikFormDetaylariBLL snvOptikFormDetaylariBll)
                        {
                            return snvOptikFormDetaylariBll.AlanAdi == OptikFormAlanDBKarsiliklari.SINAVSINIFI.ToString();
                        });

            // If the selected form defines SINAVSINIFI with length 1, the letters A, B and C
            // become 10, 11 and 12. For example, "B" becomes "11".
            sOgrenciNo = Server.HtmlDecode(dataItem[OptikFormAlanDBKarsiliklari.SINAVSINIFI.ToString()].Text).Trim();

            if (sOgrenciNo != string.Empty)
            {
                if (snvSinavOptikFormDetary != null && snvSinavOptikFormDetary.Uzunluk == 1)
                {
                    sOgrenciNo = sOgrenciNo.Replace("A", "10")
                                           .Replace("B", "11")
                                           .Replace("C", "12");

                    
                }
            }

            // The converted SINIFID text is appended after the class value. For example, class
            // "11" with converted section text "X" displays as "11X".
            if (sCevaplar != string.Empty)
            {
                sOgrenciNo += sCevaplar;
            }

            // The value is encoded again before it goes back into the cell, because the cell's
            // Text is rendered as HTML.
            dataItem[OptikFormAlanDBKarsiliklari.SINAVSINIFI.ToString()].Text = Server.HtmlEncode(sOgrenciNo);
        }

        #endregion

        // Rows from files without OGRETIMSEKLI, or with an empty value in it, end here unchanged.
        if (!ds.Tables[0].Columns.Contains(OptikFormAlanDBKarsiliklari.OGRETIMSEKLI.ToString()))
            return;

        string sOgretimSekli = Server.HtmlDecode(dataItem[OptikFormAlanDBKarsiliklari.OGRETIMSEKLI.ToString()].Text).Trim();

        if (sOgretimSekli == string.Empty)
            return;


        // Applies the same six sayi-to-harf replacements as the SINIFID conversion, then writes
        // the encoded result back into the OGRETIMSEKLI cell.
        sOgretimSekli = sOgretimSekli.Replace(SinavOgrenciSoruCevaplariBLL.sayi1, SinavOgrenciSoruCevaplariBLL.harfC)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi2, SinavOgrenciSoruCevaplariBLL.harfG)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi3, SinavOgrenciSoruCevaplariBLL.harfI)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi4, SinavOgrenciSoruCevaplariBLL.harfO)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi5, SinavOgrenciSoruCevaplariBLL.harfS)
                                     .Replace(SinavOgrenciSoruCevaplariBLL.sayi6, SinavOgrenciSoruCevaplariBLL.harfU);

        dataItem[OptikFormAlanDBKarsiliklari.OGRETIMSEKLI.ToString()].Text = Server.HtmlEncode(sOgretimSekli);
    }

    /// <summary>
    /// The Close button goes to the home page. Passing false to Redirect lets the current request
    /// finish instead of aborting its thread.
    /// </summary>
    protected void actionBarSinavOgrenciSoruCevaplari_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            
            case ActionBarButtonType.Close:

                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);

                break;
        }
    }

    /// <summary>
    /// Each edit button clears OgrenciSecildi before doing its work. Delete and Update then rebind
    /// the file grid, while Cancel only hides and clears the edit area. Any other button type does
    /// nothing.
    /// </summary>
    protected void actionBarEditItemFields_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Delete:

                OgrenciSecildi = false;

                DeleteEditItemValues();

                _grdSinavOptikDosyalari.Rebind();

                break;
            case ActionBarButtonType.Update:

                OgrenciSecildi = false;

                SaveEditItemValues();

                _grdSinavOptikDosyalari.Rebind();

                break;
            case ActionBarButtonType.Cancel:

                OgrenciSecildi = false;

                HideDivClearPanel();

                break;
        }
    }
}
