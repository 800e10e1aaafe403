/*
 * A user control showing a checkbox tree of classes grouped by district, school and level, which
 * returns the checked classes as an XML parameter. load builds the tree from one query and starts
 * a new group node whenever the district, school or level value changes from the previous row, so
 * rows must arrive ordered by those columns. Class nodes hold a ShortGuid of the class ID;
 * SelectedXML turns it back into a Guid.
 */
using System;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;


namespace BelteRio.WellaRix.DesktopModules.Selectors
{
    public class SinifSelector : BelteRio.GNL.Business.PortalModuleControl
    {
        #region controls
        protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBox;
        protected BelteRio.Web.ToolboxControls.Component.bTreeView TV;
        #endregion

        #region properties
        private string _okulID
        {
            get
            {
                if (ViewState["_okulID"] == null)
                {
                    return "";
                }
                else
                {
                    return ViewState["_okulID"].ToString();
                }
            }
            set
            {
                ViewState["_okulID"] = value;
            }
        }
        /// <summary>
        /// Counts every checked node, group nodes included, while SelectedXML uses only nodes
        /// without children.
        /// </summary>
        public int SeletedItemCount
        {
            get
            {
                return this.TV.CheckedNodes.Count;
            }
        }
        /// <summary>
        /// Each checked node without children becomes an ID element with SinifID (Guid string) and
        /// SinifKodu attributes; returns an empty string when no such node is checked.
        /// </summary>
        public string SelectedXML
        {
            get
            {
                XMLParameter xpList = new XMLParameter("VALUES");
                System.Xml.XmlElement xml = null;
                int cntr = 0;
                ShortGuid sinifID;

                foreach (Telerik.WebControls.RadTreeNode node in this.TV.CheckedNodes)
                {
                    if (node.Nodes.Count == 0)
                    {
                        cntr++;
                        xml = xpList.Add("ID", null);
                        sinifID = (ShortGuid)node.Value;
                        xpList.AddAttribute(xml, "SinifID", sinifID.Guid.ToString());

                        xpList.AddAttribute(xml, "SinifKodu", node.Text);
                    }
                }
                if (cntr == 0)
                {
                    return "";
                }
                else
                {
                    return xpList.ToString();
                }

            }
        }

        #endregion

        #region Methods
        public void load(string okulID)
        {
            this._okulID = okulID;

            // Rows come from the current user's school and education year; the argument is only
            // stored in view state.
            DataSet ds = (new SiniflarBLL()).FindBagliKurumlarOkulSiniflari(this.currentUser.OkulID, this.currentUser.EgitimYili);
            this.TV.Nodes.Clear();

            string ilceAdi = "", okulAdi = "", seviye = "";
            Telerik.WebControls.RadTreeNode nodeIlce = null, nodeOkul = null, nodeSeviye = null;
            int ID = 0;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string ILCE = dr[IlceBLL.DAL.FIELD_ILCEADI].ToString();
                string OKUL = dr[OkulBLL.DAL.FIELD_OKULADI].ToString();
                string SEVIYE = dr[SeviyeBLL.DAL.FIELD_SEVIYE_KODU].ToString();

                if (ilceAdi != ILCE)
                {
                    ilceAdi = ILCE;
                    // Group node values share one counter with a type prefix, for example I1, O2,
                    // S3, then O4 for the next school.
                    nodeIlce = new Telerik.WebControls.RadTreeNode(ilceAdi, "I" + (++ID).ToString());
                    nodeIlce.Expanded = false;
                    this.TV.Nodes.Add(nodeIlce);
                }
                if (okulAdi != OKUL)
                {
                    okulAdi = OKUL;
                    // Resetting the level forces a new level node under each new school, even when
                    // the level code repeats, such as "9" under two schools.
                    seviye = null;
                    nodeOkul = new Telerik.WebControls.RadTreeNode(okulAdi, "O" + (++ID).ToString());
                    nodeIlce.Nodes.Add(nodeOkul);
                    nodeIlce.Expanded = true;
                }
                if (seviye != SEVIYE)
                {
                    seviye = SEVIYE;
                    nodeSeviye = new Telerik.WebControls.RadTreeNode(seviye, "S" + (++ID).ToString());
                    nodeOkul.Nodes.Add(nodeSeviye);
                }
                Telerik.WebControls.RadTreeNode node = new Telerik.WebControls.RadTreeNode();
                node.Text = dr[SiniflarBLL.DAL.FIELD_SINIFKODU].ToString();
                node.Value = (string)new ShortGuid(new System.Guid(dr[SiniflarBLL.DAL.FIELD_SINIFID].ToString()));
                if (nodeSeviye != null)
                {
                    nodeSeviye.Nodes.Add(node);
                }
            }
            // Collapsed only when there is more than one district root; a single district keeps
            // the expanded state set above.
            if (this.TV.Nodes.Count > 1)
            {
                this.TV.CollapseAllNodes();
            }
        }


        #endregion
        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // Wires the checkbox to a client script that receives the tree and the checkbox
            // itself.
            this.bCheckBox.Attributes.Add("onclick", "return allNodesChange(" + this.TV.ClientID + ", this);");
        }
        #endregion
    }
}
