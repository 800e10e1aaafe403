/*
 * Lets a user enter, for each topic node, how many blank exam questions to create, and saves them
 * all in one call. A three-level Telerik grid shows exam categories, then their lessons, then each
 * lesson's topic nodes, where a tSS textbox holds the count. The counts are kept in an XML
 * document stored as a string in ViewState. Page_Load copies the textbox values into it on every
 * request, so the save handler and data binding see the latest input. When rows are bound, the
 * textboxes are refilled from that XML; after a successful save, the KayitYapildi flag makes them
 * blank instead.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business;
using System.Xml;
using System.IO;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using BelteRio.KA.Business;
using System.Web.UI;
using BelteRio.Enumeration;


namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public class SinavKitapcigiOlusturma_YeniSoruOlusturma : PortalModuleControl
    {
        /// <summary>
        /// The grid has three levels (categories, lessons, topic nodes), and only the node level
        /// has the tSS count textbox.
        /// </summary>
        protected bGrid gKn;
        protected bButton btnKaydet;
        /// <summary>
        /// These three hidden fields are filled in gKn_DetailTableDataBind; the server code here
        /// never reads them back.
        /// </summary>
        protected HiddenField hdnCurrentID;
        protected HiddenField hdnLastSoruSay;
        protected HiddenField hdnLastKalanSoruSay;

        #region proeprties
        /// <summary>
        /// The four Tasnif values are only passed through to CreateBosSinavSorulari on save, and
        /// each reads 0 until it is set.
        /// </summary>
        public int TasnifKullanimYeri
        {
            get
            {
                if (ViewState["TasnifKullanimYeri"] != null)
                {
                    return (int)ViewState["TasnifKullanimYeri"];
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ViewState["TasnifKullanimYeri"] = value;
            }
        }

        public int TasnifUnite
        {
            get
            {
                if (ViewState["TasnifUnite"] != null)
                {
                    return (int)ViewState["TasnifUnite"];
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ViewState["TasnifUnite"] = value;
            }
        }

        public int TasnifTest
        {
            get
            {
                if (ViewState["TasnifTest"] != null)
                {
                    return (int)ViewState["TasnifTest"];
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ViewState["TasnifTest"] = value;
            }
        }

        public int TasnifSoru
        {
            get
            {
                if (ViewState["TasnifSoru"] != null)
                {
                    return (int)ViewState["TasnifSoru"];
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ViewState["TasnifSoru"] = value;
            }
        }


        /// <summary>
        /// Passed to Find_ByDugumlerXMLSinavDersID to choose which nodes the third grid level
        /// shows; it is empty until set.
        /// </summary>
        public string DugumIDsXML
        {
            get
            {
                if (ViewState["DugumIDsXML"] != null)
                {
                    return ViewState["DugumIDsXML"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["DugumIDsXML"] = value;
            }
        }

        /// <summary>
        /// True after a successful save, and while it is set, bound node rows show blank textboxes.
        /// It is reset to false whenever a detail table is bound.
        /// </summary>
        public bool KayitYapildi
        {
            get
            {
                return (ViewState["KayitYapildi"] != null && (bool)ViewState["KayitYapildi"]);
            }
            set
            {
                ViewState["KayitYapildi"] = value;
            }
        }

        /// <summary>
        /// The document is stored as a string, so every get parses a new XmlDocument, and changes
        /// to the returned object are lost unless it is assigned back through the setter. Child 0
        /// is the XML declaration and child 1 is the KONULAR root, which holds DUGUM elements.
        /// Setting null stores an empty string, which the getter turns back into null.
        /// </summary>
        private XmlDocument xmlDoc
        {
            get
            {
                if (ViewState["xmlDoc"] != null && ViewState["xmlDoc"].ToString() != string.Empty)
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml(ViewState["xmlDoc"].ToString());
                    return xDoc;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    XmlDocument doc = value;
                    StringWriter sw = new System.IO.StringWriter();
                    XmlTextWriter xw = new XmlTextWriter(sw);
                    doc.WriteTo(xw);
                    ViewState["xmlDoc"] = sw.ToString();
                }
                else
                {
                    ViewState["xmlDoc"] = string.Empty;
                }
            }
        }

        #endregion


        #region Event Handlers
        /// <summary>
        /// Runs on every request, including postbacks, and before control events such as
        /// btnKaydet_Click, so the XML already holds the counts just typed when the save runs.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            updateXMLForKonuSoruSayilari();
        }

        protected void btnKaydet_Click(object sender, System.EventArgs e)
        {
            // AnaOkulu passes 4, IlkOgretim passes 5, and any other school group keeps 0.
            int tasnifKA = 0;
            switch (currentUser.OkulGrubu)
            {
                case BelteRio.GNL.Enumeration.OkulGrup.AnaOkulu:
                    tasnifKA = 4;
                    break;
                case BelteRio.GNL.Enumeration.OkulGrup.IlkOgretim:
                    tasnifKA = 5;
                    break;
            }


            SinavSorulariBLL sBLL = new SinavSorulariBLL();
            // The whole XML is sent in one call; if nothing was entered, it holds only the empty
            // KONULAR root built in Page_Load.
            if (
                sBLL.CreateBosSinavSorulari(xmlDoc.InnerXml,
                                            currentUser.AktifSoruBankaID,
                                            currentUser.AktifSinavID,
                                            currentUser.Kullanici.KisiID,
                                            currentUser.RealOkulID,
                                            tasnifKA,
                                            TasnifKullanimYeri,
                                            TasnifUnite,
                                            TasnifTest,
                                            TasnifSoru))
            {
                bMessageBox msj = new bMessageBox(this);
                msj.showMessage(("SinavKitapcigiOlusturma_KonuKazanimSoruSayilari_SorularOlusturuldu"));
                KayitYapildi = true;
                // Rebinding with KayitYapildi set makes updateSoruSayilariFromXML blank every node
                // textbox; the XML itself is not cleared.
                this.gKn.Rebind();
            }
            else
            {
                KayitYapildi = false;
                bMessageBox msj = new bMessageBox(this);
                msj.showMessage(("SinavKitapcigiOlusturma_KonuKazanimSoruSayilariSorularOlusturmaHata"));
            }

        }

        protected void gKn_NeedDataSource(object sender, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            this.gKn.DataSource = new SinavKategorileriBLL().Find_BySinavID(currentUser.AktifSinavID);

        }

        protected void gKn_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
        {
            GridItem item = e.Item;
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                // Only node-level data rows are handled, and the row reached through
                // Parent.Parent.ParentItem is their lesson row.
                if (((GridTableView)((GridDataItem)item).Parent.Parent).DataKeyNames[0] == DugumBLL.DAL.FIELD_DUGUMID)
                {
                    // The HasYetki text is parsed as an integer, so "0" disables the textbox, any
                    // other number keeps it enabled, and a non-numeric value throws.
                    if (!(Convert.ToBoolean(Convert.ToInt32(((GridEditableItem)(((GridTableView)(((GridDataItem)item).Parent.Parent)).ParentItem))["HasYetki"].Text))))
                    {
                        ((bTextBox)((((GridEditableItem)item)["SoruSayisi"]).FindControl("tSS"))).Enabled = false;
                    }

                    //Bu derse girilen toplam konu sayısının toplamı bu dersin eksik soru sayısına eşitse textboxu disable yapıyoruz
                    if (((GridEditableItem)(((GridTableView)(((GridDataItem)item).Parent.Parent)).ParentItem))["EksikDersSoruSayisi"].Text == "0")
                    {
                       ((bTextBox)((((GridEditableItem)item)["SoruSayisi"]).FindControl("tSS"))).Enabled = false;
                    }
                    else
                    {
                        // A row disabled by HasYetki still gets its count from the XML here when
                        // the lesson has missing questions left.
                        updateSoruSayilariFromXML((GridDataItem)item);
                    }
                }
            }
        }

        protected void gKn_DetailTableDataBind(object source, Telerik.WebControls.GridDetailTableDataBindEventArgs e)
        {
            // Expanding any detail level clears the saved flag, so later node rows are refilled
            // from the XML.
            KayitYapildi = false;
            GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;

            if (e.DetailTableView.DataKeyNames[0] == SinavDersleriBLL.DAL.FIELD_SINAVDERSID)
            {
                e.DetailTableView.DataSource = new SinavDersleriBLL().FindBySinavKategoriIDWithHasYetki(((GridEditableItem)dataItem)[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text);
            }
            else if (e.DetailTableView.DataKeyNames[0] == DugumBLL.DAL.FIELD_DUGUMID)
            {
                // Collapses the other lessons in the same table, so only one lesson's nodes are
                // open at a time.
                collapseAllWhithOutThis(dataItem);

                // Client script receives the client ID of this lesson's EksikDersSoruSayisi cell
                // and its starting remaining count, with "0" as the last entered count.
                hdnCurrentID.Value =((GridEditableItem)(dataItem))["EksikDersSoruSayisi"].ClientID;
                hdnLastSoruSay.Value = "0";
                hdnLastKalanSoruSay.Value =((GridEditableItem)(dataItem))["EksikSoruSayisi"].Text;
                e.DetailTableView.DataSource = new DugumBLL().Find_ByDugumlerXMLSinavDersID(DugumIDsXML, ((GridEditableItem)(dataItem))[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text);
            }
        }
        #endregion

        #region Public Methods
        public void LoadKonular()
        {
            this.gKn.Rebind();
        }
        #endregion

        #region Private Methods

        private void updateSoruSayilariFromXML(GridDataItem item)
        {
            int soruSayisi = getSoruSayForDugumFromXML(((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text, ((GridEditableItem)item)[DugumBLL.DAL.FIELD_DUGUMID].Text);

            // Once saved, the textbox is always blank. Before that, a count of 0, which also means
            // no XML entry exists, shows as blank too.
            if (!(KayitYapildi))
            {
                if (soruSayisi != 0)
                {
                    ((TextBox)((((GridEditableItem)item)["SoruSayisi"]).FindControl("tSS"))).Text = soruSayisi.ToString();
                }
                else
                {
                    ((TextBox)((((GridEditableItem)item)["SoruSayisi"]).FindControl("tSS"))).Text = string.Empty;
                }
            }
            else
            {
                ((TextBox)((((GridEditableItem)item)["SoruSayisi"]).FindControl("tSS"))).Text = string.Empty;
            }
        }

        private int getSoruSayForDugumFromXML(string sinavDersID, string dugumID)
        {
            int soruSayisi = 0;
            // A linear scan over the DUGUM elements, in which the first element matching both the
            // lesson ID and the node ID wins; 0 is returned when none matches. Each access to
            // xmlDoc here parses the stored string again.
            for (int i = 0; i < xmlDoc.ChildNodes[1].ChildNodes.Count; i++)
            {
                XmlNode node = xmlDoc.ChildNodes[1].ChildNodes[i];
                if (node.Attributes[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Value == sinavDersID && node.Attributes["ID"].Value == dugumID)
                {
                    soruSayisi = Convert.ToInt32(node.Attributes["SoruSayisi"].Value);
                    break;
                }
            }
            return soruSayisi;
        }

        private void updateXMLForKonuSoruSayilari()
        {
            // On the first request this builds a document with a declaration followed by the
            // KONULAR root. InsertBefore with a null reference node appends, so the declaration
            // becomes child 0 and the root child 1, the layout the other methods index into.
            if (xmlDoc == null)
            {
                XmlDocument doc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
                XmlElement root = doc.CreateElement("KONULAR");
                doc.InsertBefore(xmldecl, doc.DocumentElement);
                doc.AppendChild(root);

                xmlDoc = doc;
            }

            GridDataItem gridDataItem;
            bTextBox textbox;
            int soruSayisiSum = 0;
            int soruSayisi = 0;
            string dugumID = string.Empty;
            string sinavDersID = string.Empty;
            int eksiSoruSayisi = 0;

            for (int i = 0; i < gKn.MasterTableView.Items.Count; i++)
            {
                for (int j = 0; j < gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items.Count; j++)
                {

                    // An empty grid cell renders as "&nbsp;", which is treated as zero missing
                    // questions.
                    if (((GridEditableItem)(gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items[j]))["EksikSoruSayisi"].Text != "&nbsp;")
                    {
                        eksiSoruSayisi = Convert.ToInt32(((GridEditableItem)(gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items[j]))["EksikSoruSayisi"].Text);
                    }
                    else
                    {
                        eksiSoruSayisi = 0;
                    }
                    string dugumIDName = DugumBLL.DAL.FIELD_DUGUMID;
                    for (int k = 0; k < gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items[j].ChildItem.NestedTableViews[0].Items.Count; k++)
                    {
                        // Because the sum is reset for each node, each nonzero count is subtracted
                        // once from the running eksiSoruSayisi. For example, with 10 missing and
                        // node counts of 3 and 4, the lesson cell shows 7 and then 3.
                        soruSayisiSum = 0;
                        gridDataItem = (GridDataItem)gKn.MasterTableView.Items[i].ChildItem.NestedTableViews[0].Items[j].ChildItem.NestedTableViews[0].Items[k];
                        textbox = gridDataItem.FindControl("tSS") as bTextBox;

                        dugumID = ((GridEditableItem)gridDataItem)[dugumIDName].Text;
                        sinavDersID = ((GridEditableItem)gridDataItem)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text;
                        // Hidden or empty textboxes leave the XML untouched, so an earlier entry
                        // stays; only an explicit 0 removes it.
                        if (textbox.Style[HtmlTextWriterStyle.Display] != "none" && textbox.Text != string.Empty)
                        {
                            soruSayisi = Convert.ToInt32(textbox.Text);
                            if (soruSayisi != 0)
                            {
                                updateXMLNode(sinavDersID, dugumID, soruSayisi);
                                soruSayisiSum += soruSayisi;

                                ((GridEditableItem)(((GridTableView)gridDataItem.Parent.Parent).ParentItem))["EksikDersSoruSayisi"].Text = (eksiSoruSayisi - soruSayisiSum).ToString();
                                eksiSoruSayisi = Convert.ToInt32(((GridEditableItem)(((GridTableView)gridDataItem.Parent.Parent).ParentItem))["EksikDersSoruSayisi"].Text);
                            }
                            else
                                updateXMLNode(sinavDersID, dugumID, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates or removes every DUGUM element matching both IDs, and writes the document back
        /// only if one matched. With no match and a nonzero count, a new element is added at the
        /// front of the root; with no match and a zero count, nothing changes.
        /// </summary>
        private void updateXMLNode(string sinavDersID, string dugumOrKazanimID, int soruSayisi)
        {
            bool recExists = false;
            XmlDocument currentDoc = xmlDoc;
            for (int i = 0; i < currentDoc.ChildNodes[1].ChildNodes.Count; i++)
            {
                XmlNode node = currentDoc.ChildNodes[1].ChildNodes[i];
                if (node.Attributes[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Value == sinavDersID && node.Attributes["ID"].Value == dugumOrKazanimID)
                {
                    if (soruSayisi == 0)
                        node.ParentNode.RemoveChild(node);
                    else
                        node.Attributes["SoruSayisi"].Value = soruSayisi.ToString();
                    recExists = true;
                }
            }

            if (recExists)
            {
                xmlDoc = currentDoc;
            }

            if (!(recExists) && soruSayisi != 0)
            {
                XmlDocument doc = new XmlDocument();
                // The new XmlDocument is replaced at once by a fresh parse of the stored XML,
                // which is unchanged because no element matched.
                doc = xmlDoc;
                XmlElement dugum;
                dugum = doc.CreateElement("DUGUM");

                dugum.SetAttribute(SinavDersleriBLL.DAL.FIELD_SINAVDERSID, sinavDersID);
                dugum.SetAttribute("ID", dugumOrKazanimID);
                dugum.SetAttribute("SoruSayisi", soruSayisi.ToString());
                doc.DocumentElement.PrependChild(dugum);
                xmlDoc = doc;
            }

        }

        /// <summary>
        /// Compares by reference against each item in the table that contains dataItem, and leaves
        /// dataItem's own expanded state as it is.
        /// </summary>
        private void collapseAllWhithOutThis(GridDataItem dataItem)
        {
            for (int i = 0; i < ((GridTableView)dataItem.Parent.Parent).Items.Count; i++)
            {
                if (dataItem != ((GridTableView)dataItem.Parent.Parent).Items[i])
                {
                    ((GridTableView)dataItem.Parent.Parent).Items[i].Expanded = false;
                }
            }
        }
        #endregion
    }
}
