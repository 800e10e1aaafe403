/*
 * Checks the student answer rows read from one uploaded optical file and, if every check passes,
 * saves them and sets that grid row's status image. ButtonClick finds the clicked row's optical
 * form and file IDs in the grid and loads the answer rows. It runs a fixed sequence of checks, and
 * the first one that fails shows a message listing the offending rows, sets the status image to
 * off.gif and stops. Once all checks pass, a second phase saves the rows through
 * SaveForAllOgrenciSelectedOptikDosyaID and sets the image to ok.gif. ImageItemTemplate draws that
 * status image from a boolean data field, and ButtonClick finds the image again by rebuilding the
 * same control ID through ChangeControlId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using Convert=System.Convert;
using PortalModuleControl=BelteRio.GNL.Business.PortalModuleControl;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : PortalModuleControl, IPostBackEventHandler
{
    private partial class ButtonItemTemplate : System.Web.UI.ITemplate
    {
        /// <summary>
        /// Runs in two try blocks. The first loads the data and checks it, and any exception there
        /// ends the method with the image set to off.gif, so nothing is saved. The second does the
        /// save. It runs only when the first block falls through without returning.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            SinavlarBLL _sinav = new SinavlarBLL();
            // This call is outside both try blocks, so an exception it throws is not turned into a
            // message box. The list it returns is only used later, by the save call.
            List<SinavOptikFormlariBLL> sinavOptikFormlari = GetSinavOptikFormlari();
            String errorMessage;

            try
            {
                // The exam is loaded first because its SeviyeID, SinavKitapcikTurID,
                // DogruSilenYanlisSayisi and other properties drive both the checks and the save.
                _sinav.Get(_aktifSinavId);
                // When the button's naming container is not a GridDataItem, the whole check block
                // is skipped. Control then goes straight to the save phase.
                GridDataItem item = _button.NamingContainer as GridDataItem;
                if (item != null)
                {
                    // The sender's Parent.Parent is taken to be the grid item that holds the
                    // clicked button. The image ID is rebuilt from the status cell's ClientID and
                    // its parent's ClientID, the same two values ImageItemTemplate.InstantiateIn
                    // passes to ChangeControlId, so FindControl locates the image created there.
                    String imageID = (ChangeControlId(((GridEditableItem)((LinkButton)sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].ClientID, ((GridEditableItem)((LinkButton)sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].Parent.ClientID));
                    System.Web.UI.WebControls.Image image =
                        (System.Web.UI.WebControls.Image) ((GridEditableItem) ((LinkButton) sender).Parent.Parent)[
                            SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].FindControl(imageID);

                    // The optical form ID comes from the GridDataItem found through _button. The
                    // file ID on the next line comes from the sender's grandparent item instead.
                    // Both are read from the cells' rendered Text.
                    String sinavOptikFormID = item[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;

                    String sinavOptikDosyaID = ((GridEditableItem)((LinkButton)sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text;
                    SinavOptikFormlariBLL _sinavOptikForm = new SinavOptikFormlariBLL();
                    _sinavOptikForm.Get(sinavOptikFormID);

                    // tmp holds one row per student answer sheet in the selected file. Every check
                    // below reads this table, and no check changes it.
                    DataTable tmp = SinavOgrenciSoruCevaplariBLL.FindOgrencilerWithCevaplar(_sinavOptikForm, sinavOptikDosyaID);
                    Seviyeler level = _sinav.SeviyeID;
                    // Only the eight Ilkogretim levels get the extra answer-letter check. Any
                    // other level has no matching case and falls through to the common checks.
                    switch (level)
                    {
                        case Seviyeler.Ilkogretim1Sinif:
                        case Seviyeler.Ilkogretim2Sinif:
                        case Seviyeler.Ilkogretim3Sinif:
                        case Seviyeler.Ilkogretim4Sinif:
                        case Seviyeler.Ilkogretim5Sinif:
                        case Seviyeler.Ilkogretim6Sinif:
                        case Seviyeler.Ilkogretim7Sinif:
                        case Seviyeler.Ilkogretim8Sinif:
                            // The returned table holds the rows that this check flags, using the
                            // form's detail definitions. An empty table means the check passed.
                            DataTable yanitTable = IlkOgretimDuzeyindeVerilenCevaplardaEYanitKontrolu(tmp, _sinavOptikForm.SinavOptikFormDetaylari);

                            // For example, if two sheets are flagged with sequence values 3 and 7,
                            // the message is built from the label text, "=3", the NewLine
                            // separator, then the label text, "=7" and the separator again.
                            if (yanitTable.Rows.Count != 0)
                            {
                                String ogrencilerToCevapsalar = String.Empty;
                                for (int i = 0; i < yanitTable.Rows.Count; i++)
                                {
                                    // The same resource string is used both as the visible label
                                    // and as the column name that is read from the row. The
                                    // table's sequence column must therefore carry exactly that
                                    // localized name.
                                    ogrencilerToCevapsalar = ogrencilerToCevapsalar + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + yanitTable.Rows[i][ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;
                                }
                                // The resource text is a format string whose {0} placeholder
                                // receives the accumulated row list.
                                errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_CevaplardaESikki"), ogrencilerToCevapsalar);
                                bMessageBox xmessage =
                                    new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                                xmessage.showMessage(errorMessage);
                                // Setting the image to off.gif before returning marks this file as
                                // not evaluated in the grid, even if an earlier click had marked
                                // it ok.
                                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                                return;
                            }
                            break;
                    }

                    // One array is reused by ref across all the following checks. Each check
                    // refills it, and each failure message lists whatever the last check left in
                    // it.
                    DataRow[] rows = new DataRow[0];
                    // Each field check passes the column name stored as the enum category of an
                    // OptikFormAlanDBKarsiliklari value. A false result means the check failed,
                    // and the rows it returned are listed. The field checks run in a fixed order:
                    // TCKimlikNo, OgrenciAdiSoyadi, the booklet fields, Cinsiyet, Sinif, OkulKodu,
                    // OgrenciNo. Only the first failure is reported.
                    if (!EmptyDataControl(tmp, ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKimlikNo), ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach (DataRow row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_TCKimlikNoBosMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }



                    // This branch runs only after the TCKimlikNo check has passed, and it
                    // overwrites rows with its own result.
                    if(!EmptyDataControl(tmp, ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.OgrenciAdiSoyadi), ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach (DataRow row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_AdiSoyadiBosMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;

                    }

                    // The booklet fields are checked only when the exam uses a booklet type other
                    // than Yok. Exams without booklets skip both checks.
                    if(_sinav.SinavKitapcikTurID != SinavKitapcikTurleri.Yok)
                    {
                        // Note the polarity. The KitapcikAdi check below runs only when this
                        // KitapcikId check returns true. When this call returns false, no booklet
                        // message is shown at all.
                        if(EmptyDataControl(tmp, ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.KitapcikId), ref rows))
                        {
                            // Rows that fail here are reported with the KitapcikBosMsg text. As
                            // with the other checks, the method returns without saving.
                            if(!EmptyDataControl(tmp, ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.KitapcikAdi), ref rows))
                            {
                                String ogrencilerBostmsg = String.Empty;
                                foreach (DataRow row in rows)
                                    ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;
                                
                                errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_KitapcikBosMsg"), ogrencilerBostmsg);
                                bMessageBox xmessage =
                                    new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                                xmessage.showMessage(errorMessage);
                                image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                                return;
                            }
                        }
                    }

                    // The same pattern applies to the Cinsiyet, Sinif, OkulKodu and OgrenciNo
                    // columns that follow. Each failure uses its own resource message key, and
                    // each shown check sets off.gif and returns.
                    if(!EmptyDataControl(tmp, ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.Cinsiyet), ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach (DataRow row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_CinsiyetBosMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }

                    if (!EmptyDataControl(tmp,
                                          ResourceManager.GetEnumCategory(typeof (OptikFormAlanDBKarsiliklari),
                                                                          OptikFormAlanDBKarsiliklari.Sinif),
                                          ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach (var row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_SinifBosMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton)sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }

                    if (!EmptyDataControl(tmp,
                                          ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari),
                                                                          OptikFormAlanDBKarsiliklari.OkulKodu),
                                          ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach (var row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_OkulKoduBosMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton)sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }

                    if (!EmptyDataControl(tmp,
                                          ResourceManager.GetEnumCategory(typeof (OptikFormAlanDBKarsiliklari),
                                                                          OptikFormAlanDBKarsiliklari.OgrenciNo),
                                          ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach(DataRow row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_OgrenciNoBosMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }

                    // Unlike the field checks above, a true result here means failure. The rows
                    // left in rows are the ones the duplicate check reports for the TCKimlikNo
                    // column.
                    if (DuplicateDataControl(tmp,
                                             ResourceManager.GetEnumCategory(typeof (OptikFormAlanDBKarsiliklari),
                                                                             OptikFormAlanDBKarsiliklari.
                                                                                 TCKimlikNo),
                                             ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach (DataRow row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_TCKimlikNoTekrariMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }


                    // The booklet values in the rows are compared against the exam's
                    // SinavKitapcikTurID. A false result lists the rows it returned under the
                    // "booklet not used in exam" message.
                    if (!KitapcikIsExist(tmp, _sinav.SinavKitapcikTurID, ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach (DataRow row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_SinavdaKullanilmayanKitapcikMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }

                    // This is the last check. If it passes, control leaves the first try block and
                    // the save phase runs.
                    if (!CinsiyetIsExist(tmp, ref rows))
                    {
                        String ogrencilerBostmsg = String.Empty;
                        foreach (DataRow row in rows)
                            ogrencilerBostmsg = ogrencilerBostmsg + ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira") + "=" + row[ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira")] + NewLine;

                        errorMessage = String.Format(ResourceManager.GetString("SinavOptikDosyalari_GecersizCinsiyetMsg"), ogrencilerBostmsg);
                        bMessageBox xmessage =
                            new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                        xmessage.showMessage(errorMessage);
                        image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is shown through ExceptionManager's Message, not the raw exception
                // text. The status image is then looked up again here, because the image variable
                // from the try block is out of scope.
                bMessageBox xmessage = new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                xmessage.showMessage(new ExceptionManager(ex).Message);

                String classImgID = (ChangeControlId(((GridEditableItem)((LinkButton) sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].ClientID, ((GridEditableItem)((LinkButton) sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].Parent.ClientID));
                System.Web.UI.WebControls.Image classImg =
                    (System.Web.UI.WebControls.Image) ((GridEditableItem) ((LinkButton) sender).Parent.Parent)[
                        SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].FindControl(classImgID);
                // Returning here keeps a failed load or check from reaching the save phase.
                classImg.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                return;
            }

            try
            {
                // This value is read before the save because it is passed through to
                // SaveForAllOgrenciSelectedOptikDosyaID along with the form and file IDs.
                int dogruSilenYanlisSayisi = _sinav.DogruSilenYanlisSayisi;
                if (_button != null)
                {
                    GridDataItem item1 = _button.NamingContainer as GridDataItem;
                    if (item1 != null)
                    {
                        String sinavOptikFormID = item1[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;
                        String sinavOptikDosyaID = ((GridEditableItem)((LinkButton) sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text;

                        // The save reports class level problems through this out string. An empty
                        // string means none were found.
                        String invalidClassLevel = "";
                        // All sheets of the selected file are saved in one call. The call also
                        // receives the loaded form list, the exam's SinavUygulamaSekliID and its
                        // IsSinavOgrencisiToOgrenciSave flag.
                        SinavOgrenciSoruCevaplariBLL.SaveForAllOgrenciSelectedOptikDosyaID(_aktifSinavId, sinavOptikFormID, sinavOptikFormlari, sinavOptikDosyaID, dogruSilenYanlisSayisi, _sinav.SinavUygulamaSekliID, _sinav.IsSinavOgrencisiToOgrenciSave, out invalidClassLevel);
                        // A non-empty value only produces a warning message and does not throw.
                        // The status image below is still set to ok.gif.
                        if (invalidClassLevel != "")
                        {
                            errorMessage = String.Format(ResourceManager.GetString("SinavOgrenciSoruCevaplari_FarkliSeviyeMSG"), invalidClassLevel);
                            bMessageBox xmessage =
                                new bMessageBox(((System.Web.UI.WebControls.LinkButton) sender).Page);
                            xmessage.showMessage(errorMessage);
                        }
                    }
                }

                // This line is reached whether or not _button and its grid item exist. A click
                // with no resolvable item still marks the row ok.
                String imgID = (ChangeControlId(((GridEditableItem)((LinkButton) sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].ClientID, ((GridEditableItem)((LinkButton) sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].Parent.ClientID));
                System.Web.UI.WebControls.Image img =
                    (System.Web.UI.WebControls.Image) ((GridEditableItem) ((LinkButton) sender).Parent.Parent)[
                        SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].FindControl(imgID);
                // ok.gif is set only when the save call returned without throwing.
                img.ImageUrl = "../../App_Themes/Default/images/Sinav/ok.gif";
            }
            catch (Exception ex)
            {
                // A failed save sets the status image back to off.gif before the message is built.
                String classImgID = (ChangeControlId(((GridEditableItem)((LinkButton) sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].ClientID, ((GridEditableItem)((LinkButton) sender).Parent.Parent)[SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].Parent.ClientID));
                System.Web.UI.WebControls.Image classImg =
                    (System.Web.UI.WebControls.Image) ((GridEditableItem) ((LinkButton) sender).Parent.Parent)[
                        SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI].FindControl(classImgID);
                classImg.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";

                // Double quotes in the message become backticks, and each single quote becomes a
                // backtick followed by the quote. For example, the text a"b'c becomes a`b`'c.
                String error = ex.Message.Replace("\"", "`").Replace("'", "`'");
                // invalidTCKimlikNo is a static field on SinavOgrenciSoruCevaplariBLL, so its
                // value is shared process-wide rather than tied to this request. When it is
                // non-empty, it is formatted into the message together with the cleaned error
                // text. Otherwise only the error text is shown.
                if(SinavOgrenciSoruCevaplariBLL.invalidTCKimlikNo!="")
                {
                    String msg = String.Format(ResourceManager.GetString("SinavOgrenciSoruCevaplari_SaveErrorMSG"),
                                               SinavOgrenciSoruCevaplariBLL.invalidTCKimlikNo, error);
                    bMessageBox xmessage = new bMessageBox(((System.Web.UI.WebControls.LinkButton)sender).Page);
                    xmessage.showMessage(msg);
                }
                else
                {
                    bMessageBox xmessage = new bMessageBox(((System.Web.UI.WebControls.LinkButton)sender).Page);
                    xmessage.showMessage(error);
                }
            }
        }

    }

    /// <summary>
    /// This item template renders a cell as a single status image, ok.gif or off.gif, chosen from a
    /// boolean-like column of the bound row.
    /// </summary>
    private class ImageItemTemplate : System.Web.UI.ITemplate
    {
        /// <summary>
        /// This field holds the image from the most recent InstantiateIn call. The DataBinding
        /// handler reads this field rather than the sender.
        /// </summary>
        private System.Web.UI.WebControls.Image _image;
        /// <summary>
        /// This is the name of the data-item field whose value picks the image. It is fixed once in
        /// the constructor.
        /// </summary>
        readonly string _dataField;

        public ImageItemTemplate(string dataField)
        {
            _dataField = dataField;
        }

        public void InstantiateIn(System.Web.UI.Control container)
        {
            _image = new System.Web.UI.WebControls.Image();
            _image.EnableViewState = true;
            // The ID comes from the container's ClientID and its parent's ClientID. ButtonClick
            // recomputes the same ID from the status cell to find this image, so changing either
            // side breaks the lookup.
            _image.ID = (DesktopModules_Sinav_SinavOgrenciSoruCevaplari.ChangeControlId(container.ClientID, container.Parent.ClientID));
            // The image URL is not set here. The DataBinding handler sets it when the grid binds
            // the row's data.
            _image.DataBinding += new System.EventHandler(ImageDataBinding);
            container.Controls.Add(_image);
        }


        private void ImageDataBinding(object sender, EventArgs e)
        {
            Object cellValue = null;
            // When the naming container is not a GridDataItem, cellValue stays null.
            // Convert.ToBoolean(null) returns false, so the image falls to off.gif.
            using (GridDataItem row = _image.NamingContainer as GridDataItem)
            {
                if (row != null)
                {
                    cellValue = DataBinder.Eval(row.DataItem, _dataField);
                }
            }
            // A database NULL is checked for first because Convert.ToBoolean would throw on
            // DBNull.Value. That case is shown as off.gif.
            if (cellValue == DBNull.Value)
            {
                _image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
            }
            else
            {
                // Convert.ToBoolean accepts a bool, a non-zero number or the string "True" as
                // true, giving ok.gif. For example, a value of 0 or "False" gives off.gif.
                if (Convert.ToBoolean(cellValue))
                {
                    _image.ImageUrl = "../../App_Themes/Default/images/Sinav/ok.gif";
                }
                else
                {
                    _image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                }
            }
        }
    }
}
