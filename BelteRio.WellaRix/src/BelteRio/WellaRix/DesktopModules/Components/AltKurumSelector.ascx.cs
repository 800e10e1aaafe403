/*
 * Builds a checkable Telerik tree of the institutions returned by KurumBLL.FindForKurumSelector
 * for the current user, and reads the user's checked schools back as XML. load queries the data,
 * clears the tree and places school nodes under optional type and district nodes, chosen by two
 * checkboxes. It also records the depth of the school nodes in MaxLevel. The checkbox and dropdown
 * change handlers call load again with the IDs it stored in view state, so load must run once
 * before they fire. SelectedXML then keeps only the checked nodes at MaxLevel.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;

namespace BelteRio.WellaRix.DesktopModules.Components
{
    public partial class AltKurumSelector : PortalModuleControl
    {
        /// <summary>
        /// Depth of the school nodes, kept in view state so SelectedXML filters correctly on
        /// postbacks; it reads as 1 until load has stored a value.
        /// </summary>
        private int MaxLevel
        {
            get
            {
                if (ViewState["MaxLevel"] == null)
                {
                    return 1;
                }
                return (int)ViewState["MaxLevel"];
            }
            set
            {
                ViewState["MaxLevel"] = value;
            }
        }

        /// <summary>
        /// Kept across postbacks so the change handlers can repeat load with the arguments of the
        /// first call; _userID below works the same way.
        /// </summary>
        private string _okulID
        {
            get
            {
                if (ViewState["_okulID"] == null)
                {
                    return "";
                }
                return ViewState["_okulID"].ToString();
            }
            set
            {
                ViewState["_okulID"] = value;
            }
        }
        private string _userID
        {
            get
            {
                if (ViewState["_userID"] == null)
                {
                    return "";
                }
                return ViewState["_userID"].ToString();
            }
            set
            {
                ViewState["_userID"] = value;
            }
        }

        /// <summary>
        /// Counts every checked node at any depth, so checked type or district nodes are included,
        /// unlike in SelectedXML.
        /// </summary>
        public int SeletedItemCount
        {
            get
            {
                return this.TV.CheckedNodes.Count;
            }
        }
        /// <summary>
        /// Returns an XML list of the checked school nodes, one ID element with an OkulID
        /// attribute each; returns an empty string when no school is checked.
        /// </summary>
        public string SelectedXML
        {
            get
            {
                BelteRio.GNL.Business.XMLParameter x = new BelteRio.GNL.Business.XMLParameter("VALUES");
                System.Xml.XmlElement el = null;
                int j = 0;
                // Only nodes at the school depth set by load are emitted; checked group or
                // district nodes are never returned as schools.
                foreach (Telerik.WebControls.RadTreeNode item in TV.CheckedNodes)
                {
                    if (item.Level == MaxLevel)
                    {
                        j++;
                        el = x.Add("ID", null);
                        x.AddAttribute(el, "OkulID", item.Value);
                    }
                }
                // j counts the emitted ID elements; when it is zero, the empty VALUES root is not
                // returned.
                if (j == 0) { return ""; }
                return x.ToString();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A click on the master checkbox runs allNodesChange in the browser with this tree's
            // client ID, and the script's return value decides whether the browser goes on with
            // the click.
            this.bCheckBox.Attributes.Add("onclick", "return allNodesChange(" + this.TV.ClientID + ", this);");
        }

        /// <summary>
        /// Each grouping or filter change rebuilds the whole tree, which also drops any nodes the
        /// user had checked.
        /// </summary>
        protected void bCheckBoxIlce_CheckedChanged(object sender, System.EventArgs e)
        {
            load(_okulID, _userID);
        }
      
        protected void bCheckBoxOkulGrubu_CheckedChanged(object sender, EventArgs e)
        {
            load(_okulID, _userID);
        }

        protected void bdropdownListDevletOzel_SelectedIndexChanged(object sender, EventArgs e)
        {
            load(_okulID, _userID);
        }
        
        protected override void OnInit(EventArgs e)
        {
            this.EnableServerSideViewState = true;
            base.OnInit(e);
        }

        public void load(string okulID, string userID)
        {
            // The enum is bound only on the first call, so the selected kind survives later
            // rebuilds.
            if (this.bdropdownListDevletOzel.Items.Count == 0)
            {
                bdropdownListDevletOzel.DataSourceEnum = typeof(KurumNitelikleri);
            }
            this._okulID = okulID;
            this._userID = userID;

            // Rows are filtered by the current user's RealOkulID and UserID and by the kind
            // selected in the dropdown.
            DataSet fltrOkulData = new KurumBLL().FindForKurumSelector(base.currentUser.RealOkulID, base.currentUser.Kullanici.UserID, (KurumNitelikleri)this.bdropdownListDevletOzel.SelectedValueInt32);

            this.TV.Nodes.Clear();
            string vOkulID = "";
            string vIlceAdi = "";
            string vALRINIAKurumTurKod = null;

            int i = 0;
            Telerik.WebControls.RadTreeNode childNodeIlce = null;
            Telerik.WebControls.RadTreeNode childNodeOkulGrubu = null;
            Telerik.WebControls.RadTreeNode childNodeOkul = null;
            // Level of the school nodes (roots are level 0): 0 flat, 1 with one grouping, 2 with
            // both (type, then district, then school).
            this.MaxLevel = 0;
            if (this.bCheckBoxIlce.Checked || this.bCheckBoxOkulGrubu.Checked)
            {
                MaxLevel = 1;
            }
            if (this.bCheckBoxIlce.Checked && this.bCheckBoxOkulGrubu.Checked)
            {
                MaxLevel = 2;
            }

            // A new type, district or school is detected only by a change from the previous row,
            // so rows must arrive sorted by type, then district, then school, or the same group
            // appears as several nodes. For example, with both boxes checked, rows (A, X, 5), (A,
            // X, 5), (A, Y, 7) give one A node holding districts X and Y with schools 5 and 7, and
            // i ends at 2.
            foreach (DataRow row in fltrOkulData.Tables[0].Rows)
            {
                string strILCEAdi = row[IlBLL.DAL.FIELD_ILADI].ToString() + " - " + row[IlceBLL.DAL.FIELD_ILCEADI].ToString();

                if (this.bCheckBoxOkulGrubu.Checked)
                {
                    string vALRINIAKurumTur = row[AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR].ToString();
                    if (vALRINIAKurumTurKod != vALRINIAKurumTur)
                    {
                        vALRINIAKurumTurKod = vALRINIAKurumTur;
                        // Reset so the first district under a new type gets its own node, even if
                        // its name matches the previous row's district.
                        vIlceAdi = "";
                        childNodeOkulGrubu = new Telerik.WebControls.RadTreeNode();
                        childNodeOkulGrubu.Text = vALRINIAKurumTur;
                        childNodeOkulGrubu.Value = row[AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR_ID].ToString();

                        this.TV.Nodes.Add(childNodeOkulGrubu);
                    }
                }

                if (this.bCheckBoxIlce.Checked == true && vIlceAdi != strILCEAdi)
                {
                    vIlceAdi = strILCEAdi;
                    childNodeIlce = new Telerik.WebControls.RadTreeNode();
                    childNodeIlce.Text = strILCEAdi;
                    // District nodes carry their display name as the value, since no district ID
                    // is read from the row.
                    childNodeIlce.Value = strILCEAdi;
                    if (this.bCheckBoxOkulGrubu.Checked == false)
                    {
                        this.TV.Nodes.Add(childNodeIlce);
                    }
                    else
                    {
                        childNodeOkulGrubu.Nodes.Add(childNodeIlce);
                    }
                }
                // Repeated rows for one school add no second node, so i counts distinct school
                // nodes.
                if (vOkulID != row[OkulBLL.DAL.FIELD_OKUL_ID].ToString())
                {
                    i = i + 1;
                    vOkulID = row[OkulBLL.DAL.FIELD_OKUL_ID].ToString();

                    childNodeOkul = new Telerik.WebControls.RadTreeNode("", row[OkulBLL.DAL.FIELD_OKUL_ID].ToString());
                    string strOkulAdi = row[OkulBLL.DAL.FIELD_MEBKODU] + " - " + row[OkulBLL.DAL.FIELD_OKULADI];
                    if (this.bCheckBoxIlce.Checked == true)
                    {
                        childNodeOkul.Text = strOkulAdi;

                        childNodeIlce.Nodes.Add(childNodeOkul);
                    }
                    else
                    {
                        // Without district grouping, the province and district name is prefixed to
                        // the school text so it stays visible.
                        childNodeOkul.Text = strILCEAdi + " - " + strOkulAdi;
                        if (this.bCheckBoxOkulGrubu.Checked == false)
                        {
                            this.TV.Nodes.Add(childNodeOkul);
                        }
                        else
                        {
                            childNodeOkulGrubu.Nodes.Add(childNodeOkul);
                        }
                    }
                }
            }
            // When exactly one school was loaded, the tree is shown fully expanded.
            if (i == 1)
            {
                this.TV.ExpandAllNodes();
            }
        }
    }
}
