/*
 * Shows an exam's lessons in a grid, where the user picks lessons, sets question counts and print
 * flags, and saves them or downloads one lesson's questions as a Word file. The exam ID lives in
 * ViewState through SinavID. LoadSinavDersleri fills it, and Rebind then calls
 * grdDersler_NeedDataSource to fetch rows. grdDersler_ItemDataBound marks each row selected from
 * its data and turns its controls on or off. SaveDersler, GetSinavDersleri,
 * GetSinavDersSoruSayilari and the XML builders read back only the selected rows. The print button
 * builds a viewer URL, fetches that page's HTML over HTTP, turns it into a Word file and streams
 * the file to the browser.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public class SinavKitapcigiOlusturma_SinavDersiEkleme : PortalModuleControl
    {
        /// <summary>
        /// Its columns are applied in OnInit, its rows come from grdDersler_NeedDataSource, and its
        /// selected rows are the input for every save and read method below.
        /// </summary>
        protected bGrid grdDersler;

        #region Properties

        /// <summary>
        /// Returns an empty string until a value is set. ViewState carries the value across
        /// postbacks, so it is set once and then kept.
        /// </summary>
        public string SinavID
        {
            get
            {
                if (ViewState["SinavID"] == null)
                    return string.Empty;
                else
                    return ViewState["SinavID"].ToString();
            }
            set
            {
                ViewState["SinavID"] = value;
            }
        }        
        #endregion

        #region Events

        protected override void OnInit(EventArgs e)
        {            
            // ApplyColumns runs before base.OnInit, so the grid is configured before the base
            // class does its own init work.
            grdDersler.ApplyColumns();
            base.OnInit(e);            
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Print button on each row.
        /// </summary>
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is the row's link button. Its parent's parent is cast to the row
                // item, and if the control tree is laid out differently the cast throws and the
                // catch shows the message.
                bLinkButton tempAut = (bLinkButton)sender;
                GridDataItem itemActiveAUT = (GridDataItem)tempAut.Parent.Parent;
                // Only the row's SINAVDERSID cell text is passed on, so the Word export is limited
                // to that one exam lesson.
                string sinavDersID = itemActiveAUT[SinavSorulariBLL.DAL.FIELD_SINAVDERSID].Text;
                PrepairWordFile(sinavDersID);
            }
            catch (Exception ex)
            {
                // Any exception from here or from PrepairWordFile becomes a message box rather
                // than an error page.
                bMessageBox msgAlert = new bMessageBox(this);
                msgAlert.showMessage(new ExceptionManager(ex).Message);
            }
        }

        /// <summary>
        /// Delete button on each row. Deletes the SINAVSORULARI data via BLL layer.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bLinkButton tempAut = (bLinkButton)sender;
                GridDataItem itemActiveAUT = (GridDataItem)tempAut.Parent.Parent;
                string sinavDersID = itemActiveAUT[SinavSorulariBLL.DAL.FIELD_SINAVDERSID].Text;
                // After the delete, Rebind makes the grid call NeedDataSource again, so the
                // removed questions' row state is reloaded from the database.
                SinavSorulariBLL.DeleteBySinavDersID(sinavDersID);
                grdDersler.Rebind();
            }
            catch (Exception ex)
            {
                bMessageBox msgAlert = new bMessageBox(this);
                msgAlert.showMessage(new ExceptionManager(ex).Message);
            }
        }

        /// <summary>
        /// Load SINAVDERSLERI data depending on SinavID
        /// </summary>
        protected void grdDersler_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            // SinavID can still be empty here if LoadSinavDersleri has not run. The empty string
            // is then passed to the finder unchanged.
            grdDersler.DataSource = new SinavDersleriBLL().Find_BySinavID(SinavID);
        }

        /// <summary>
        /// Sets selection and enabled states of each row depending on the lesson data.
        /// </summary>
        protected void grdDersler_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            //grid rows are selected
            if (item.ItemType == GridItemType.SelectedItem)
            {
                // This runs only when a selected item is bound. It turns on client-side row
                // selection for the grid.
                grdDersler.ClientSettings.Selecting.AllowRowSelect = true;
            }

            //grid header shows the Resourced key instaead of key string
            if (item.ItemType == GridItemType.GroupHeader)
            {
                // Group header text such as "Kategori: 3" is split at its first colon. The part
                // before the colon is looked up in the resources and joined to ": 3", which is
                // kept as it is. Text without a colon is left unchanged.
                if (((GridGroupHeaderItem)item).Cells[1].Text.IndexOf(":") >= 0)
                {
                    ((GridGroupHeaderItem)item).Cells[1].Text = ResourceManager.GetString(((GridGroupHeaderItem)item).Cells[1].Text.Substring(0, ((GridGroupHeaderItem)item).Cells[1].Text.IndexOf(":"))) + ((GridGroupHeaderItem)item).Cells[1].Text.Substring(((GridGroupHeaderItem)item).Cells[1].Text.IndexOf(":"));
                }
            }

            //data item attributes set like which exam subjects [ders] are avaiable
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                //to avoid redundant texts appearing on the cell 
                if (((GridDataItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text.IndexOf("nbsp") >= 0)
                    ((GridDataItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text = String.Empty;

                //to avoid redundant texts appearing on the cell 
                if (((GridDataItem)item)[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text.IndexOf("nbsp") >= 0)
                    ((GridDataItem)item)[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text = String.Empty;

                //select rows that are lessons of the exam
                item.Selected = Convert.ToBoolean(Convert.ToInt32(((GridDataItem)item)["isSinavDersi"].Text));

                //analysis if exam subject exists and attributes assigned
                bool isAttributeExist = ((GridDataItem)item)["isUsable"].Text == "1" && ((GridDataItem)item)["isKonuAgaciExists"].Text == "True" ? true : false;

                //Message about subject existence on subject list
                bLabel label = (bLabel)((GridDataItem)item)["Aciklama"].FindControl("bLabel_Aciklama");
                // isAttributeExist is true only when isUsable is exactly "1" and isKonuAgaciExists
                // is exactly "True". When it is false, the explanation label shows and the edit
                // controls below are disabled.
                label.Visible = !isAttributeExist;

                //if subject has no attribute defined then user cannot add custom subjects
                CheckBox checkBox = (CheckBox)((GridDataItem)item)["checked"].FindControl("checkedSelectCheckBox");
                // A disabled checkbox keeps the user from changing this row's selection.
                checkBox.Enabled = isAttributeExist;

                //if subject has no attribute defined then user cannot add number of questions on custom subjects
                bTextBox txt = (bTextBox)((GridDataItem)item)["DersSoruSayisi"].FindControl("txtSoruSayisi");
                // The question count box follows the same flag, so an unusable lesson cannot get a
                // count.
                txt.Enabled = isAttributeExist;

                //if subject has no attribute defined then user cannot use delete function
                bLinkButton btn = (bLinkButton)((GridDataItem)item)["Delete"].FindControl("btnDelete");
                // Delete is also blocked for rows without the needed attributes.
                btn.Enabled = isAttributeExist;

                //isPrintable kolonundan kitapciktaki ders icin yazdirilip yazdirilmayacagi basligi verilen sorular ayarlanir
                CheckBox chkPrint = (CheckBox)((GridDataItem)item)["isPrintable"].FindControl("bchP");
                // The print checkbox starts enabled only for rows already marked as exam lessons
                // through isSinavDersi. The role check below can only narrow this further.
                chkPrint.Enabled = item.Selected;

                //only lesson teacher can print questions
                if (currentUser.Kullanici.isInRole(Roller.Ogretmen))
                {
                    string dersID = ((GridDataItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text;
                    // Looks up commission lessons matching this exam lesson and the teacher's
                    // OkulOgretmenID. A non-empty result means the teacher is on that lesson's
                    // commission.
                    DataSet dSet = new KomisyonDersleriBLL().FindBySinavDersIDOkulOgretmenID(dersID, currentUser.Kullanici.OkulOgretmenID);
                    // The checkbox stays enabled only when a matching row exists and the row was
                    // already selected. For example, a selected row with no commission match ends
                    // up disabled.
                    if (dSet.Tables.Count > 0 && dSet.Tables[0].Rows.Count > 0 && chkPrint.Enabled)
                    {
                        chkPrint.Enabled = true;
                    }
                    else
                    {
                        chkPrint.Enabled = false;
                    }
                }
                else
                {
                    // Users who are not in the teacher role never get an enabled print checkbox.
                    chkPrint.Enabled = false;
                }

            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the exam lessons into the grid
        /// </summary>
        public void LoadSinavDersleri()
        {
            // Falls back to the user's active exam only when nothing is stored yet. Once set, the
            // ViewState value wins on later calls.
            if (SinavID == string.Empty)
            {
                SinavID = currentUser.AktifSinavID;
            }
            grdDersler.Rebind();
        }

        /// <summary>
        /// save the exam subjects added by the user to a table
        /// </summary>
        /// <returns>true if saving failed</returns>
        public bool SaveDersler()
        {
            // The flag is inverted: true means the save failed. Every exception is caught, so the
            // caller gets only this flag.
            bool isSavingError = false;
            try
            {
                SinavlarBLL _sinavlar = new SinavlarBLL();
                // The exam is loaded from the user's active exam ID, not from SinavID, to read
                // IsKayitliKonu.
                _sinavlar.Get(currentUser.AktifSinavID);

                if (!_sinavlar.IsKayitliKonu)
                {
                    // ProjeOkulu schools pass category 5, and all other school groups pass 4.
                    int okulKonuKategoriID = (currentUser.OkulGrubu == OkulGrup.ProjeOkulu ? 5 : 4);

                    // Both branches send the same XML from the selected rows and differ only in
                    // which business call stores it.
                    new SinavlarBLL().SinavlarCreateForDisaridanAlinanKonular(this.MakeXMLForSinavDersleri(), currentUser.Kullanici.KisiID, okulKonuKategoriID);
                }
                else
                {
                    new SinavDersleriBLL().SaveXML_WithSinavKategorileri(this.MakeXMLForSinavDersleri());
                }
            }
            catch
            {
                isSavingError = true;
            }
            return isSavingError;
        }

        public int GetSinavDersSoruSayilari()
        {
            int soruCount = 0;
            // Walks SelectedIndexes for as many entries as SelectedIDs has, so the two collections
            // must line up. Each index points into Items.
            for (int index = 0; index < grdDersler.SelectedIDs.Count; index++)
            {
                GridDataItem item = grdDersler.Items[grdDersler.SelectedIndexes[index]];
                // Adds up the typed counts of the selected rows. For example, rows holding 10 and
                // 15 give 25.
                soruCount += ((bTextBox)item["DersSoruSayisi"].FindControl("txtSoruSayisi")).Int32Value;
            }
            return soruCount;
        }

        /// <summary>
        /// Return List of SinavDersSabitleri
        /// </summary>
        public List<SinavDersSabitleriBLL> GetSinavDersleri()
        {
            List<SinavDersSabitleriBLL> dersler = new List<SinavDersSabitleriBLL>();

            for (int index = 0; index < grdDersler.SelectedIDs.Count; index++)
            {
                GridDataItem item = grdDersler.Items[grdDersler.SelectedIndexes[index]];
                SinavDersSabitleriBLL ders = new SinavDersSabitleriBLL();
                // HtmlDecode turns entities like &nbsp; into characters, and Trim removes the
                // whitespace. A cell that is empty after that makes Convert.ToInt32 throw
                // FormatException.
                ders.BolumKategoriID = Convert.ToInt32(Server.HtmlDecode(item[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID].Text).Trim());
                ders.SinavDersSabitID = Convert.ToInt32(Server.HtmlDecode(item[SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].Text).Trim());
                dersler.Add(ders);
            }

            return dersler;
        }

        /// <summary>
        /// Reads data inside the grid and creates an XML from these data
        /// </summary>
        /// <returns>XML holding grid data</returns>
        public string MakeXMLForSinavDersleri()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A writer over a StringBuilder writes a UTF-16 XML declaration by default. The text
            // is complete only after Close flushes it.
            XmlWriter xmlWriter = XmlWriter.Create(stringBuilder);

            xmlWriter.WriteStartElement("DERSLER");

            // Only selected rows are written. With none selected, the result is just an empty
            // DERSLER root.
            int selectedItemCount = grdDersler.SelectedIDs.Count;
            GridDataItem gridDataItem;
            for (int index = 0; index < selectedItemCount; index++)
            {
                gridDataItem = grdDersler.Items[grdDersler.SelectedIndexes[index]];

                xmlWriter.WriteStartElement("DERS");
                // Cells that held "nbsp" were cleared in ItemDataBound, so such rows get empty
                // SINAVDERSID or SINAVKATEGORIID attributes here.
                xmlWriter.WriteAttributeString(SinavDersleriBLL.DAL.FIELD_SINAVDERSID, gridDataItem[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text);
                // Every DERS element gets the same SinavID from ViewState.
                xmlWriter.WriteAttributeString(SinavlarBLL.DAL.FIELD_SINAVID, this.SinavID);
                xmlWriter.WriteAttributeString(SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID, gridDataItem[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text);
                xmlWriter.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID, gridDataItem[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID].Text);
                xmlWriter.WriteAttributeString(SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID, gridDataItem[SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].Text);
                // The question count is copied as typed in the text box. It is not checked here.
                xmlWriter.WriteAttributeString(SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI, ((bTextBox)gridDataItem[SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI].FindControl("txtSoruSayisi")).Text);
                xmlWriter.WriteAttributeString(DersBLL.DAL.FIELD_DERS_ID, gridDataItem[DersBLL.DAL.FIELD_DERS_ID].Text);
                // The print checkbox state is written as "1" or "0".
                xmlWriter.WriteAttributeString(SinavDersleriBLL.DAL.FIELD_ISPRINTABLE, ((bCheckBox)gridDataItem[SinavDersleriBLL.DAL.FIELD_ISPRINTABLE].FindControl("bchP")).Checked ? "1" : "0");
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();
            // Close must run before ToString, or buffered output may be missing.
            xmlWriter.Close();

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Sadece ders listesini donduren xml uretici
        /// </summary>
        /// <returns>Sadece Ders listesini dondurur</returns>
        public string MakeXMLForOnlyDersler()
        {
            // Builds the same DERSLER/DERS shape for the selected rows, but with only the lesson
            // ID attribute.
            StringBuilder stringBuilder = new StringBuilder();
            XmlWriter xmlWriter = XmlWriter.Create(stringBuilder);

            xmlWriter.WriteStartElement("DERSLER");

            int selectedItemCount = grdDersler.SelectedIDs.Count;
            GridDataItem gridDataItem;
            for (int index = 0; index < selectedItemCount; index++)
            {
                gridDataItem = grdDersler.Items[grdDersler.SelectedIndexes[index]];

                xmlWriter.WriteStartElement("DERS");
                xmlWriter.WriteAttributeString(DersBLL.DAL.FIELD_DERS_ID, gridDataItem[DersBLL.DAL.FIELD_DERS_ID].Text);
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();
            xmlWriter.Close();

            return stringBuilder.ToString();
        }

        #endregion

        #region Word Hazırlama Fonksiyonları [ Sinavlarati.aspx eki]
        /// <summary>
        /// Builds the viewer URL for the exam's booklet and this lesson, downloads its HTML, fills
        /// a Word template with it and streams the result to the client.
        /// </summary>
        public void PrepairWordFile(string sinavDersID)
        {
            SinavlarBLL _sinav = new SinavlarBLL();
            _sinav.Get(currentUser.AktifSinavID);

            SinavKitapciklariBLL sinavKitapcik = new SinavKitapciklariBLL();
            DataSet dsKitapcik = sinavKitapcik.Find(currentUser.AktifSinavID);
            // When the active exam has no booklet, the method returns without sending anything.
            if (dsKitapcik.Tables.Count == 0 || dsKitapcik.Tables[0].Rows.Count == 0)
                return;
            // Only the first booklet row is used, even if the exam has more than one.
            string sinavKitapcikID = dsKitapcik.Tables[0].Rows[0][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
            // The base URL is the request URL, at the address the request came in on (not the host
            // the client names), cut at "DesktopDefault.". If the current URL lacks
            // that text, IndexOf returns -1 and Substring throws.
            string adres = new UriBuilder(Request.Url) { Host = Request.ServerVariables["LOCAL_ADDR"] }.Uri.ToString();
            string url = adres.Substring(0, adres.IndexOf("DesktopDefault.")) + "DesktopModules/Sinav/SinavKitapcikSoruViewerWord.aspx?ID=";
            string OkulGrubu = ((int)currentUser.OkulGrubu).ToString();
            int SoruNumaralandirmabicimiID = Convert.ToInt32(_sinav.SoruNumaralandirmaBicimleriID);
            // For example, booklet 7, school group 2, format 1 and lesson 12 give
            // "...SinavKitapcikSoruViewerWord.aspx?ID=7&OG=2&SNB=1&TN=1&SDID=12". The values are
            // joined without URL encoding.
            string URI = url + sinavKitapcikID + "&OG=" + OkulGrubu + "&SNB=" + SoruNumaralandirmabicimiID + "&TN=1&SDID=" + sinavDersID;

            // Each call gets a new GUID folder under WordDocs, so exports running at the same time
            // do not overwrite each other. This method never removes the folder.
            string folderName = System.Guid.NewGuid().ToString();
            string saveFolder = System.IO.Path.Combine(Server.MapPath("~/WordDocs"), folderName);
            System.IO.Directory.CreateDirectory(saveFolder);

            //Bringing HTML
            System.Net.WebRequest request = System.Net.WebRequest.Create(URI);
            // The server fetches the page itself, using the default credentials of the process
            // identity.
            request.Credentials = System.Net.CredentialCache.DefaultCredentials;
            System.Net.WebResponse response = request.GetResponse();
            System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream());
            // The whole response body is read into memory as one string.
            string rawHTML = reader.ReadToEnd();

            Dictionary<string, string> wmlTexts = new Dictionary<string, string>();
            Dictionary<string, string> wmlElements = new Dictionary<string, string>();
            Dictionary<string, string> wmlHtmls = new Dictionary<string, string>();

            SinavKitapciklariBLL sinavKitapcik1 = new SinavKitapciklariBLL();
            sinavKitapcik1.Get(sinavKitapcikID);

            // The fetched HTML goes in under the key HtmlContent, and the booklet name under
            // BASLIK. wmlTexts stays empty.
            wmlHtmls.Add("HtmlContent", rawHTML);
            wmlElements.Add("BASLIK", sinavKitapcik1.KitapcikAdi);

            // Returns the path of the generated document, which is then streamed.
            string filename = WordML.CreateWordDocument(Server.MapPath("~/WordDocs/Templates/Template1.dotx"), saveFolder, wmlTexts, wmlElements, wmlHtmls);


            // The file is kept on disk because false is passed. The reader and response are closed
            // only after the streaming finishes.
            ReturnStream(filename, false);

            reader.Close();
            response.Close();
        }

        /// <summary>
        /// Dosyayı kullanıcıya aktar
        /// </summary>
        private void ReturnStream(string filepath, bool DeleteFileAfter)
        {

            // The download name is the file name part of the generated path.
            string Filename = System.IO.Path.GetFileName(filepath);
            System.IO.FileInfo ret = new System.IO.FileInfo(filepath);

            try
            {
                Response.Clear();
                Response.ContentType = "application/vnd.ms-word.document.12";
                Response.AddHeader("Content-Disposition", "attachment; filename=" + Filename);
                // Content-Length comes from the file size on disk, read through FileInfo.
                Response.AddHeader("Content-Length", ret.Length.ToString());
                Response.WriteFile(filepath);
                Response.Flush();
                // Close ends the response. Any exception in this block is swallowed, so the caller
                // never learns that the download failed.
                Response.Close();
            }
            catch
            {
            }
            finally
            {
                // The file is deleted only when the caller asks for it, and that happens even if
                // streaming failed.
                if (DeleteFileAfter)
                {
                    System.IO.FileInfo f = new System.IO.FileInfo(filepath);
                    f.Delete();
                }
            }
        }

        #endregion
    }
}
