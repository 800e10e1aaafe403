/*
 * Lets the user pick, for each difficulty level of every row in a three-level grid, how many items
 * to take, and then calls the business layer to create the exam's items at random from those
 * choices. On every request Page_Load reads the posted drop-down values straight from Request and
 * merges them into an XML document kept as a string in ViewState. Because Page_Load runs before
 * the save handler, btnKaydet_Click finds the current choices already in that document and passes
 * its InnerXml on. Binding the innermost rows reads the document back to rebuild each drop-down
 * and lower the remaining count shown on the parent row. LoadKonuKazanimSoruSayilari has to run
 * first, since it sets SinavID, which every lookup and the save use.
 */
using System;
using System.Xml;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;

using BelteRio.GNL.Business;
using BelteRio.KA.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SB.Business;


namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public partial class SinavKitapcigiOlusturma_KonuKazanimSoruSayilari : PortalModuleControl
    {

        #region PROPERTIES

        /// <summary>
        /// Kept in ViewState across postbacks and null until set; it is only passed to the
        /// innermost-row lookups in gKn_DetailTableDataBind, never to the save.
        /// </summary>
        public DateTime? YillikPlanTarihBaslangic
        {
            get
            {
                if (ViewState["YillikPlanTarihBaslangic"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["YillikPlanTarihBaslangic"]);
            }
            set
            {
                ViewState["YillikPlanTarihBaslangic"] = value;
            }
        }
        public DateTime? YillikPlanTarihBitis
        {
            get
            {
                if (ViewState["YillikPlanTarihBitis"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["YillikPlanTarihBitis"]);
            }
            set
            {
                ViewState["YillikPlanTarihBitis"] = value;
            }
        }
        /// <summary>
        /// Null when unset; passed both to the innermost-row lookups and to the save calls, so the
        /// rows offered and the items created share the same date filter.
        /// </summary>
        public DateTime? SoruTarihBaslangic
        {
            get
            {
                if (ViewState["SoruTarihBaslangic"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["SoruTarihBaslangic"]);
            }
            set
            {
                ViewState["SoruTarihBaslangic"] = value;
            }
        }
        public DateTime? SoruTarihBitis
        {
            get
            {
                if (ViewState["SoruTarihBitis"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["SoruTarihBitis"]);
            }
            set
            {
                ViewState["SoruTarihBitis"] = value;
            }
        }
        /// <summary>
        /// Returns an empty string when unset. It is used only as a filter for the innermost-row
        /// lookups.
        /// </summary>
        public string DugumIDsXML
        {
            get
            {
                if (ViewState["DugumIDsXML"] != null)
                    return ViewState["DugumIDsXML"].ToString();
                return string.Empty;
            }
            set
            {
                ViewState["DugumIDsXML"] = value;
            }
        }
        /// <summary>
        /// Set by LoadKonuKazanimSoruSayilari from the current user; until then it is empty, so the
        /// master table is bound with an empty ID.
        /// </summary>
        public string SinavID
        {
            get
            {
                if (ViewState["SinavID"] != null)
                    return ViewState["SinavID"].ToString();
                return string.Empty;
            }
            set
            {
                ViewState["SinavID"] = value;
            }
        }
        /// <summary>
        /// Passed through unchanged to both the innermost-row lookups and the save calls.
        /// </summary>
        public string WhereClauseForSoru
        {
            get
            {
                if (ViewState["WhereClauseForSoru"] != null)
                    return ViewState["WhereClauseForSoru"].ToString();
                return string.Empty;
            }
            set
            {
                ViewState["WhereClauseForSoru"] = value;
            }
        }
        public string SoruYazarlari
        {
            get
            {
                if (ViewState["SoruYazarlari"] != null)
                    return ViewState["SoruYazarlari"].ToString();
                return string.Empty;
            }
            set
            {
                ViewState["SoruYazarlari"] = value;
            }
        }
        /// <summary>
        /// Each get parses a new XmlDocument from the string stored in ViewState, so any change to
        /// a returned document is lost unless it is assigned back through the setter. updateXMLNode
        /// depends on that reassignment. A null or empty stored string gives null.
        /// </summary>
        private XmlDocument xmlDoc
        {
            get
            {
                if (ViewState["xmlDoc"] != null && ViewState["xmlDoc"].ToString() != string.Empty)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(ViewState["xmlDoc"].ToString());
                    return xmlDoc;
                }
                return null;
            }
            set
            {
                // A null value stores an empty string, which the getter turns back into null, so
                // the next Page_Load starts a new document.
                if (value != null)
                {
                    XmlDocument xmlDoc = value;
                    System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                    System.Xml.XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);

                    xmlDoc.WriteTo(xmlTextWriter);
                    ViewState["xmlDoc"] = stringWriter.ToString();
                }
                else
                    ViewState["xmlDoc"] = string.Empty;
            }
        }
        /// <summary>
        /// Defaults to KonuSoruSayisi when unset. It chooses which business class supplies the
        /// innermost rows and which column holds the row ID written to the XML.
        /// </summary>
        public SinavSoruOlusturmaTurleri SinavSoruOlusturmaTurleri { get { if (ViewState["SinavSoruOlusturmaTurleri"] != null) return (SinavSoruOlusturmaTurleri)ViewState["SinavSoruOlusturmaTurleri"]; return SinavSoruOlusturmaTurleri.KonuSoruSayisi; } set { ViewState["SinavSoruOlusturmaTurleri"] = value; } }


        #endregion

        #region PAGE METHODS

        /// <summary>
        /// Runs on every request, including the one that raises btnKaydet_Click, so the posted
        /// choices are in the XML before the save reads it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            updateXMLForKonuSoruSayilari();
        }
        protected void btnKaydet_Click(Object sender, EventArgs e)
        {
           
            // Only the two listed modes do anything. For any other value nothing is saved, but the
            // grid is still rebound.
            switch (SinavSoruOlusturmaTurleri)
            {
                case SinavSoruOlusturmaTurleri.KonuSoruSayisi:
                    if (new SinavSorulariBLL().CreateSinavSorulariRandomByKonuSoruSayilari(xmlDoc.InnerXml, SinavID, SoruYazarlari, SoruTarihBaslangic, SoruTarihBitis, WhereClauseForSoru))
                    {
                        new bMessageBox(this).showMessage("SinavKitapcigiOlusturma_KonuKazanimSoruSayilari_SorularOlusturuldu");
                        // Clearing the document only after a successful save lets the choices
                        // survive a failed save and still show after the rebind.
                        xmlDoc = null;

                    }
                    else
                        new bMessageBox(this).showMessage("SinavKitapcigiOlusturma_KonuKazanimSoruSayilariSorularOlusturmaHata");
                    break;

                case SinavSoruOlusturmaTurleri.KazanimSoruSayisi:
                    if (new SinavSorulariBLL().CreateSinavSorulariRandomByKazanimSoruSayilari(xmlDoc.InnerXml, SinavID, SoruYazarlari, SoruTarihBaslangic, SoruTarihBitis, WhereClauseForSoru))
                    {
                        new bMessageBox(this).showMessage("SinavKitapcigiOlusturma_KonuKazanimSoruSayilari_SorularOlusturuldu");
                        xmlDoc = null;
                    }
                    else
                        new bMessageBox(this).showMessage("SinavKitapcigiOlusturma_KonuKazanimSoruSayilariSorularOlusturmaHata");
                    break;
            }
            // The rebind rebuilds every level, so the drop-downs are filled again from the
            // document as it now stands: cleared after a success, unchanged after a failure.
            gKn.Rebind();
        }



        #endregion

        #region GRID EVENTS

        /// <summary>
        /// Fills the master level with the rows found for SinavID; the two nested levels load on
        /// demand in gKn_DetailTableDataBind.
        /// </summary>
        protected void gKn_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            gKn.DataSource = new SinavKategorileriBLL().Find_BySinavID(SinavID);
        }
        /// <summary>
        /// Fires for rows at every level. The DataKeyNames check keeps the drop-down setup to the
        /// innermost table, whose first key is the DUGUMID field in both modes.
        /// </summary>
        protected void gKn_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                if (((GridTableView)(item.Parent.Parent)).DataKeyNames[0] == DugumBLL.DAL.FIELD_DUGUMID)
                {
                    // A hidden value of "0" hides the matching drop-down.
                    // updateXMLForKonuSoruSayilari skips hidden drop-downs, so that level is never
                    // read or stored. Otherwise a "0" option goes in first, and
                    // updateSoruSayilariFromXML then adds 1 up to the stored count.
                    if (((HiddenField)((GridEditableItem)((GridDataItem)item))["CokKolay"].FindControl("hCK")).Value == "0")
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["CokKolay"].FindControl("ddlCK")).Style.Add(HtmlTextWriterStyle.Display, "none");
                    else
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["CokKolay"].FindControl("ddlCK")).Items.Add(new ListItem("0", "0"));

                    if (((HiddenField)((GridEditableItem)((GridDataItem)item))["Kolay"].FindControl("hK")).Value == "0")
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["Kolay"].FindControl("ddlK")).Style.Add(HtmlTextWriterStyle.Display, "none");
                    else
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["Kolay"].FindControl("ddlK")).Items.Add(new ListItem("0", "0"));
                    
                    if (((HiddenField)((GridEditableItem)((GridDataItem)item))["Orta"].FindControl("hO")).Value == "0")
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["Orta"].FindControl("ddlO")).Style.Add(HtmlTextWriterStyle.Display, "none");
                    else
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["Orta"].FindControl("ddlO")).Items.Add(new ListItem("0", "0"));
                    
                    if (((HiddenField)((GridEditableItem)((GridDataItem)item))["Zor"].FindControl("hZ")).Value == "0")
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["Zor"].FindControl("ddlZ")).Style.Add(HtmlTextWriterStyle.Display, "none");
                    else
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["Zor"].FindControl("ddlZ")).Items.Add(new ListItem("0", "0"));
                    
                    if (((HiddenField)((GridEditableItem)((GridDataItem)item))["CokZor"].FindControl("hCZ")).Value == "0")
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["CokZor"].FindControl("ddlCZ")).Style.Add(HtmlTextWriterStyle.Display, "none");
                    else
                        ((bDropDownList)((GridEditableItem)((GridDataItem)item))["CokZor"].FindControl("ddlCZ")).Items.Add(new ListItem("0", "0"));

                    // Has to run after the "0" options are added, because it selects the stored
                    // count, which may be 0.
                    updateSoruSayilariFromXML((GridDataItem)item);
                }



            }

        }
        /// <summary>
        /// Serves both nested levels, telling them apart by each detail table's first data key.
        /// </summary>
        protected void gKn_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;

            // The middle level lists the rows for the SINAVKATEGORIID value of the expanded master
            // row.
            if (e.DetailTableView.DataKeyNames[0] == SinavDersleriBLL.DAL.FIELD_SINAVDERSID)
            {
                e.DetailTableView.DataSource = new SinavDersleriBLL().FindBySinavKategoriID(((GridEditableItem)dataItem)[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text);
            }
            else if (e.DetailTableView.DataKeyNames[0] == DugumBLL.DAL.FIELD_DUGUMID)
            {

                // Expanding one middle row collapses its siblings, so only one middle row at a
                // time shows innermost rows.
                collapseAllWhithOutThis(dataItem);
                // Stores the client ID of the expanded middle row's EksikDersSoruSayisi cell and
                // resets hdnLastSoruSay to "0" for the newly opened row.
                hdnCurrentID.Value = ((GridEditableItem)dataItem)["EksikDersSoruSayisi"].ClientID;
                hdnLastSoruSay.Value = "0";

                // Both lookups take the same filters plus the parent's SINAVDERSID. With any other
                // mode no DataSource is set.
                switch (SinavSoruOlusturmaTurleri)
                {
                    case SinavSoruOlusturmaTurleri.KonuSoruSayisi:
                        e.DetailTableView.DataSource = new DugumBLL().FindSoruSayilari_WithZorlukDereceleri(SoruYazarlari, YillikPlanTarihBaslangic, YillikPlanTarihBitis, SoruTarihBaslangic, SoruTarihBitis, WhereClauseForSoru, DugumIDsXML, ((GridEditableItem)dataItem)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text);
                        break;

                    case SinavSoruOlusturmaTurleri.KazanimSoruSayisi:
                        e.DetailTableView.DataSource = new KazanimlarBLL().FindSoruSayilari_WithZorlukDereceleri(SoruYazarlari, YillikPlanTarihBaslangic, YillikPlanTarihBitis, SoruTarihBaslangic, SoruTarihBitis, WhereClauseForSoru, DugumIDsXML, ((GridEditableItem)dataItem)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion







        #region METHODS

        /// <summary>
        /// The host calls this to load the grid: it sets SinavID from the active user's
        /// AktifSinavID and then forces a rebind.
        /// </summary>
        public void LoadKonuKazanimSoruSayilari()
        {
            SinavID = base.currentUser.AktifSinavID;
            gKn.Rebind();
        }


        /// <summary>
        /// dataItem.Parent.Parent is the table view that owns the row. Every item in that view
        /// other than dataItem is collapsed.
        /// </summary>
        private void collapseAllWhithOutThis(GridDataItem dataItem)
        {
            for (int i = 0; i < ((GridTableView)(dataItem.Parent.Parent)).Items.Count; i++)
            {
                if (dataItem != ((GridTableView)(dataItem.Parent.Parent)).Items[i])
                    ((GridItem)((GridTableView)(dataItem.Parent.Parent)).Items[i]).Expanded = false;
            }
        }
        /// <summary>
        /// Walks master rows, then each master row's first nested view (middle rows), then each
        /// middle row's first nested view (innermost rows). For each visible drop-down it stores
        /// the posted value in the XML and sums what was picked on the row. Values are read from
        /// Request rather than from the drop-down itself, because the drop-downs only get their
        /// options at data-bind time.
        /// </summary>
        private void updateXMLForKonuSoruSayilari()
        {
            // The declaration ends up at ChildNodes[0] and the KONULAR root at ChildNodes[1].
            // Every other method reaches the root by that fixed index.
            if (xmlDoc == null)
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                XmlElement root = xmlDoc.CreateElement("KONULAR");
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                xmlDoc.AppendChild(root);
                this.xmlDoc = xmlDoc;
            }

            GridDataItem item;
            bDropDownList ddl;
            int sum = 0;
            int soruSayisi = 0;
            string dugumID = string.Empty;
            string sinavDersID = string.Empty;
            int eksikDersSoruSayisi = 0;
            string kazanimOrDugumID=string.Empty;
            for (int i = 0; i < gKn.MasterTableView.Items.Count; i++)
            {
                for (int a = 0; a < gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items.Count; a++)
                {
                    // The grid renders an empty cell as "&nbsp;", which Convert.ToInt32 cannot
                    // parse, so an empty cell counts as 0 remaining.
                    if (((GridEditableItem)gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items[a])["EksikSoruSayisi"].Text != "&nbsp;")
                    {
                        // The running remaining count for a middle row starts from that row's own
                        // EksikSoruSayisi cell.
                        eksikDersSoruSayisi = Convert.ToInt32(((GridEditableItem)gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items[a])["EksikSoruSayisi"].Text);
                    }
                    else
                    {
                        eksikDersSoruSayisi = 0;
                    }
                    // The mode does not change inside the loop, so every row picks the same column
                    // name: the DUGUMID field or the KAZANIMID field.
                    switch (SinavSoruOlusturmaTurleri)
                    {
                        case SinavSoruOlusturmaTurleri.KonuSoruSayisi:
                            kazanimOrDugumID = DugumBLL.DAL.FIELD_DUGUMID;
                            break;
                        case SinavSoruOlusturmaTurleri.KazanimSoruSayisi:
                            kazanimOrDugumID = KazanimlarBLL.DAL.FIELD_KAZANIMID;
                            break;
                        default:
                            break;
                    }

                    for (int k = 0; k < gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items[a].ChildItem.NestedTableViews[0].Items.Count; k++)
                    {
                        // sum is reset for each innermost row, so each row's picks are taken from
                        // the running remaining count separately.
                        sum = 0;
                        item = gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items[a].ChildItem.NestedTableViews[0].Items[k];

                        ddl = item.FindControl("ddlCK") as bDropDownList;
                        // Holds the node or outcome ID, depending on the mode, and becomes the ID
                        // attribute in the XML.
                        dugumID = ((GridEditableItem)item)[kazanimOrDugumID].Text;
                        sinavDersID = ((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text;
                        if (ddl.Style[HtmlTextWriterStyle.Display] != "none" && ((HiddenField)((GridEditableItem)item)["CokKolay"].FindControl("hCK")).Value != "0")
                        {
                            // A drop-down that was not posted at all gives 0, and its else branch
                            // does not run either, so any stored node for it is left in place.
                            soruSayisi = getSoruSayisi(ddl);
                            // A posted count of 0 removes any node already stored for this level.
                            if (soruSayisi != 0)
                            {
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.CokKolay, soruSayisi);
                                // Only values posted on this request are added to sum. Counts that
                                // were only stored earlier are not subtracted here.
                                sum = sum + soruSayisi;
                            }
                            else if (Request[ddl.UniqueID] != null)
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.CokKolay, 0);
                        }
                        ddl = item.FindControl("ddlK") as bDropDownList;
                        if (ddl.Style[HtmlTextWriterStyle.Display] != "none" && ((HiddenField)((GridEditableItem)item)["Kolay"].FindControl("hK")).Value != "0")
                        {
                            soruSayisi = getSoruSayisi(ddl);
                            if (soruSayisi != 0)
                            {
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.Kolay, soruSayisi);
                                sum = sum + soruSayisi;
                            }
                            else if (Request[ddl.UniqueID] != null)
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.Kolay, 0);
                        }
                        ddl = item.FindControl("ddlO") as bDropDownList;
                        if (ddl.Style[HtmlTextWriterStyle.Display] != "none" && ((HiddenField)((GridEditableItem)item)["Orta"].FindControl("hO")).Value != "0")
                        {
                            soruSayisi = getSoruSayisi(ddl);
                            if (soruSayisi != 0)
                            {
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.Orta, soruSayisi);
                                sum = sum + soruSayisi;
                            }
                            else if (Request[ddl.UniqueID] != null)
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.Orta, 0);
                        }
                        ddl = item.FindControl("ddlZ") as bDropDownList;
                        if (ddl.Style[HtmlTextWriterStyle.Display] != "none" && ((HiddenField)((GridEditableItem)item)["Zor"].FindControl("hZ")).Value != "0")
                        {
                            soruSayisi = getSoruSayisi(ddl);
                            if (soruSayisi != 0)
                            {
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.Zor, soruSayisi);
                                sum = sum + soruSayisi;
                            }
                            else if (Request[ddl.UniqueID] != null)
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.Zor, 0);
                        }
                        ddl = item.FindControl("ddlCZ") as bDropDownList;
                        if (ddl.Style[HtmlTextWriterStyle.Display] != "none" && ((HiddenField)((GridEditableItem)item)["CokZor"].FindControl("hCZ")).Value != "0")
                        {
                            soruSayisi = getSoruSayisi(ddl);
                            if (soruSayisi != 0)
                            {
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.CokZor, soruSayisi);
                                sum = sum + soruSayisi;
                            }
                            else if (Request[ddl.UniqueID] != null)
                                updateXMLNode(sinavDersID, dugumID, ZorlukDereceleri.CokZor, 0);
                        }
                        ((GridEditableItem)((GridTableView)item.Parent.Parent).ParentItem)["EksikDersSoruSayisi"].Text = (eksikDersSoruSayisi - sum) + "";
                        // Reading back the text just written carries the running value to the next
                        // innermost row. For example, EksikSoruSayisi 10, with row one picking 2
                        // and 1, shows 7; row two picking 4 then shows 3. A middle row with no
                        // innermost rows keeps its cell unchanged.
                        eksikDersSoruSayisi = Convert.ToInt32(((GridEditableItem)((GridTableView)item.Parent.Parent).ParentItem)["EksikDersSoruSayisi"].Text);
                    }
                }
            }
        }
        /// <summary>
        /// Returns 0 when the field is absent or posted as "0". Otherwise it parses the posted
        /// text, which throws on non-numeric input, and adds that value as an option and selects
        /// it, so the chosen value has a matching item.
        /// </summary>
        private int getSoruSayisi(bDropDownList ddl)
        {
            int soruSayisi = 0;
            if (Request[ddl.UniqueID] != null)
                if (Request[ddl.UniqueID].ToString() != "0")
                {
                    soruSayisi = Convert.ToInt32(Request[ddl.UniqueID].ToString());
                    ddl.Items.Add(new ListItem(Request[ddl.UniqueID].ToString(), Request[ddl.UniqueID].ToString()));
                    ddl.SelectedValue = Request[ddl.UniqueID].ToString();
                }
            return soruSayisi;
        }
        /// <summary>
        /// There is one node for each (SinavDersID, ID, ZorlukDerecesi) triple, and the difficulty
        /// is stored as the enum's integer value. When no node matches, a new DUGUM element is put
        /// at the front of the root, and the whole document is saved back to ViewState through the
        /// property setter. A count of 0 removes the matching node and adds none.
        /// </summary>
        private void updateXMLNode(string sinavDersID, string dugumOrKazanimID,ZorlukDereceleri zd, int soruSayisi)
        {
            bool isUpdated = false;
            XmlDocument doc = this.xmlDoc;
            // ChildNodes[1] is the KONULAR root, because the declaration sits at index 0.
            for (int i = 0; i < doc.ChildNodes[1].ChildNodes.Count; i++)
            {
                XmlNode node = doc.ChildNodes[1].ChildNodes[i];
                if (node.Attributes[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Value == sinavDersID && node.Attributes["ID"].Value == dugumOrKazanimID)
                {
                    if (node.Attributes["ZorlukDerecesi"].Value == ((int)zd).ToString())
                    {
                        if (soruSayisi == 0)
                            node.ParentNode.RemoveChild(node);
                        else
                            node.Attributes["SoruSayisi"].Value = soruSayisi.ToString();
                        isUpdated = true;
                    }
                }
            }
            // doc is a copy parsed from ViewState, so the change only lasts if it is written back
            // here.
            if (isUpdated)
                this.xmlDoc = doc;
            if (!isUpdated && soruSayisi != 0)
            {
                XmlDocument xmlDoc=new XmlDocument();
                // Nothing was changed in the earlier copy on this path, so a fresh copy from
                // ViewState is enough. For example, (sinavDersID "5", ID "12", Orta, 3) adds a
                // DUGUM with ID "12", Orta's integer value and SoruSayisi "3".
                xmlDoc = this.xmlDoc;
                XmlElement elem = xmlDoc.CreateElement("DUGUM");
                elem.SetAttribute(SinavDersleriBLL.DAL.FIELD_SINAVDERSID, sinavDersID);
                elem.SetAttribute("ID", dugumOrKazanimID);
                elem.SetAttribute("ZorlukDerecesi", ((int)zd).ToString());
                elem.SetAttribute("SoruSayisi", soruSayisi.ToString());
               
                xmlDoc.DocumentElement.PrependChild(elem);
                this.xmlDoc = xmlDoc;
            }
            
        }
        /// <summary>
        /// For each level it reads the stored count, adds options 1 up to that count and selects
        /// it, then subtracts the total across all levels from the parent row's EksikDersSoruSayisi
        /// cell. For example, CokKolay 2 and Orta 1 give options 1,2 and 1 and lower the parent's
        /// cell by 3. A level with nothing stored selects "0".
        /// </summary>
        private void updateSoruSayilariFromXML(GridDataItem item)
        {
            int total = 0;
            bDropDownList ddl;
            // Chooses the same ID column that updateXMLForKonuSoruSayilari uses when writing, so
            // lookups match the stored ID attribute.
            string idField = SinavSoruOlusturmaTurleri == SinavSoruOlusturmaTurleri.KazanimSoruSayisi ? KazanimlarBLL.DAL.FIELD_KAZANIMID : DugumBLL.DAL.FIELD_DUGUMID;
            int soruSayisi = getSoruSayForDugumFromXML(((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text, ((GridEditableItem)item)[idField].Text, ZorlukDereceleri.CokKolay);
            ddl = (bDropDownList)((GridEditableItem)item)["CokKolay"].FindControl("ddlCK");
            total += soruSayisi;
            // With a stored count of 0 the range 1..0 is empty and adds no options.
            loadDropDownList(ddl, 1, soruSayisi);
            ddl.SelectedValue = soruSayisi.ToString();
            soruSayisi = getSoruSayForDugumFromXML(((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text, ((GridEditableItem)item)[idField].Text, ZorlukDereceleri.Kolay);
            ddl = (bDropDownList)((GridEditableItem)item)["Kolay"].FindControl("ddlK");
            total += soruSayisi;
            loadDropDownList(ddl, 1, soruSayisi);
            ddl.SelectedValue = soruSayisi.ToString();
            soruSayisi = getSoruSayForDugumFromXML(((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text, ((GridEditableItem)item)[idField].Text, ZorlukDereceleri.Orta);
            ddl = (bDropDownList)((GridEditableItem)item)["Orta"].FindControl("ddlO");
            total += soruSayisi;
            loadDropDownList(ddl, 1, soruSayisi);
            ddl.SelectedValue = soruSayisi.ToString();
            soruSayisi = getSoruSayForDugumFromXML(((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text, ((GridEditableItem)item)[idField].Text, ZorlukDereceleri.Zor);
            ddl = (bDropDownList)((GridEditableItem)item)["Zor"].FindControl("ddlZ");
            total += soruSayisi;
            loadDropDownList(ddl, 1, soruSayisi);
            ddl.SelectedValue = soruSayisi.ToString();
            soruSayisi = getSoruSayForDugumFromXML(((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text, ((GridEditableItem)item)[idField].Text, ZorlukDereceleri.CokZor);
            ddl = (bDropDownList)((GridEditableItem)item)["CokZor"].FindControl("ddlCZ");
            total += soruSayisi;
            loadDropDownList(ddl, 1, soruSayisi);
            ddl.SelectedValue = soruSayisi.ToString();


            ((GridEditableItem)((GridTableView)item.Parent.Parent).ParentItem)["EksikDersSoruSayisi"].Text =
                (Convert.ToInt32(((GridEditableItem)((GridTableView)item.Parent.Parent).ParentItem)["EksikDersSoruSayisi"].Text) - total).ToString() + "";

        }
        /// <summary>
        /// Returns the SoruSayisi of the first node matching the SINAVDERSID, ID and difficulty
        /// value, or 0 when none matches. Each access to xmlDoc parses the ViewState string again.
        /// </summary>
        private int getSoruSayForDugumFromXML(string sinavDersID, string dugumID, ZorlukDereceleri zd)
        {
            int soruSayisi = 0;
            // After a save the document is cleared (btnKaydet), and the grid bound again asks no counts.
            for (int i = 0; xmlDoc != null && i < xmlDoc.ChildNodes[1].ChildNodes.Count; i++)
            {
                XmlNode node = xmlDoc.ChildNodes[1].ChildNodes[i];
                if (node.Attributes[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Value == sinavDersID && node.Attributes["ID"].Value == dugumID)
                {
                    if (node.Attributes["ZorlukDerecesi"].Value == ((int)zd).ToString())
                    {
                        soruSayisi = Convert.ToInt32(node.Attributes["SoruSayisi"].Value);
                        break;
                    }
                }
            }
            return soruSayisi;
        }
        /// <summary>
        /// Adds options start through end inclusive: (1, 3) adds 1, 2, 3. When end is less than
        /// start, nothing is added.
        /// </summary>
        private void loadDropDownList(bDropDownList ddl, int start, int end)
        {
            for (int i = start; i < end + 1; i++)
            {
                ddl.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }
        }
        #endregion

    }
}
