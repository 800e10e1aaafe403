/*
 * Builds a two-level Telerik tree from SinavlarBLL.FindByOkulID, where each root node is one
 * EgitimYiliID value and its children are the rows carrying it. The rows are filtered by the
 * SinavListeTurleri value picked in the dropdown. load fills the dropdown the first time, stores
 * okulID in ViewState and rebuilds the tree. The dropdown's change handler calls load again with
 * the stored value. Callers then read SelectedXML and sinavListeTuru.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Enumeration;
using System.Xml;

namespace BelteRio.WellaRix.DesktopModules.Reports.OD.Selectors
{
    /// <summary>
    /// Class of SinavSelector
    /// </summary>
    public class SinavSelector : BelteRio.GNL.Business.PortalModuleControl
    {
        protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBox;
        protected BelteRio.Web.ToolboxControls.Component.bDropDownList bdropdownListSinavTurleri;
        protected BelteRio.Web.ToolboxControls.Component.bTreeView TV;

        /// <summary>
        /// Kept in ViewState so the dropdown postback can call load again with the same value;
        /// returns "" when nothing has been stored yet.
        /// </summary>
        private string _okulID
        {
            get { if (ViewState["_okulID"] == null) return ""; else return ViewState["_okulID"].ToString(); }
            set { ViewState["_okulID"] = value; }
        }

        /// <summary>
        /// Counts every checked node, root nodes included, so it can be larger than the number of
        /// ID elements SelectedXML emits.
        /// </summary>
        public int SeletedItemCount { get { return TV.CheckedNodes.Count; } }

        public string SelectedXML
        {
            get
            {
                XMLParameter xmlSinavlar = new XMLParameter("VALUES");
                System.Xml.XmlElement el = null;
                int count = 0;
                foreach (RadTreeNode rtn in TV.CheckedNodes)
                {
                    // Only level-1 children carry a SinavID in Value, so checked root nodes are
                    // skipped. Example: a checked root with two checked children gives two ID
                    // elements.
                    if (rtn.Level == 1)
                    {
                        count++;
                        el = xmlSinavlar.Add("ID", null);
                        xmlSinavlar.AddAttribute(el, "SinavID", rtn.Value);
                    }
                }
                // Gives "" rather than an empty VALUES document when no child node is checked.
                if (count == 0) return "";
                else return xmlSinavlar.ToString();
            }
        }

        public SinavListeTurleri sinavListeTuru
        {
            get
            {
                return (SinavListeTurleri)bdropdownListSinavTurleri.SelectedValueInt32;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The tree's ClientID is passed so the client script can locate the rendered tree; the
            // script's return value decides whether the click goes through.
            bCheckBox.Attributes.Add("onclick", "return allNodesChange(" + TV.ClientID + ", this);");
        }

        protected void bdropdownListSinavTurleri_SelectedIndexChanged(object sender, EventArgs e)
        {
            load(_okulID);
        }

        public void load(string okulID)
        {
            // The dropdown is set up only while it is empty, so later calls keep the user's
            // current choice, which the query below reads.
            if (bdropdownListSinavTurleri.Items.Count == 0)
            {
                bdropdownListSinavTurleri.EnumAmbient = currentUser.OkulGrubu == OkulGrup.Ilkokul ? "IO" : "LISE";
                bdropdownListSinavTurleri.EnumCategory = ResourceManager.GetEnumCategory(typeof(SinavListeTurleri), SinavListeTurleri.OGRETMEN_GORSEL_CEVAP_OKUMA_SINAVI);
                bdropdownListSinavTurleri.addDataSourceWithBlankCategory = false;
                bdropdownListSinavTurleri.DataSourceEnumCategory = typeof(SinavListeTurleri);
            }
            _okulID = okulID;

            // The query uses currentUser.OkulID; the okulID argument is only stored for the
            // reload.
            DataSet dsSinav = new SinavlarBLL().FindByOkulID(currentUser.OkulID, (SinavListeTurleri)bdropdownListSinavTurleri.SelectedValueInt32);
            TV.Nodes.Clear();
            int egitimYili_old = 0;
            RadTreeNode rtnEgitimYili = null;
            foreach (DataRow dr in dsSinav.Tables[0].Rows)
            {
                int egitimYili_New = (int)dr[SinavlarBLL.DAL.FIELD_EGITIMYILIID];
                // Parents are opened whenever EgitimYiliID differs from the previous row, so
                // grouping depends on the rows arriving ordered by that column. Example: values 5,
                // 5, 6 give two roots with two and one children.
                if (egitimYili_old != egitimYili_New)
                {
                    egitimYili_old = egitimYili_New;
                    rtnEgitimYili = new RadTreeNode(egitimYili_New.ToString(), egitimYili_New.ToString());
                    TV.Nodes.Add(rtnEgitimYili);
                    // Only the root matching currentUser.EgitimYili starts expanded and checked.
                    rtnEgitimYili.Expanded = egitimYili_New == (int)currentUser.EgitimYili;
                    rtnEgitimYili.Checked = egitimYili_New == (int)currentUser.EgitimYili;
                }
                RadTreeNode rtn = new RadTreeNode();
                rtn.Text = dr[SinavlarBLL.DAL.FIELD_SINAVTARIHI] + " - " + dr[SinavlarBLL.DAL.FIELD_SINAVKODU];
                rtn.Value = dr[SinavlarBLL.DAL.FIELD_SINAVID].ToString();
                rtnEgitimYili.Checked = egitimYili_New == (int)currentUser.EgitimYili;
                // Children of the current user's EgitimYili start checked, so by default
                // SelectedXML returns all of that year's rows.
                rtn.Checked = egitimYili_New == (int)currentUser.EgitimYili;
                if (rtnEgitimYili != null) rtnEgitimYili.Nodes.Add(rtn);
            }
        }
    }
}
