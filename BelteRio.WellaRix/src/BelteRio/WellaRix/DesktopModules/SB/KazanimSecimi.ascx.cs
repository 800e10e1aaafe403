/*
 * A web user control that shows a curriculum tree loaded from the server a level at a time and
 * reports the selected kazanim nodes to its host page through the UpdateData event. Page_Load
 * copies the node id from the query string into ViewState on every request, and fills the root
 * level through LoadOgretimProgrami only on the first request. Expanding a node runs
 * btvOgretimProgrami_NodeExpand, which fetches that node's children by parent id and tags each
 * child with its kazanim flag and, when the flag is true, its kazanim id. SeciliKazanimlar reads
 * those tags back from the checked nodes, builds a list of KazanimlarBLL objects carrying only
 * KazanimID, and hands it to TriggeringMethod, which raises UpdateData.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BelteRio.KA.Business;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using System.Collections.Generic;

namespace BelteRio.WellaRix.DesktopModules.SB
{
    public class KazanimSecimi : BelteRio.GNL.Business.PortalModuleControl
    {
        protected bTreeView btvOgretimProgrami;
        protected RadAjaxManager RAM;
        protected bActionBar actionBarOgretimProgrami;

        // Define an event using the declared delegate. 
        public event UpdateDataEventHandler UpdateData;

        // Define a delegate to crack into for 
        // arguments needed to process event. 
        public delegate void UpdateDataEventHandler(object sender, UpdateDataEventArgs e);

        // Define event arguments class to pass
        // the selected kazanimlar 
        public class UpdateDataEventArgs : EventArgs
        {
            /// <summary>
            /// Readonly and set once by the constructor; subscribers get the same list reference
            /// that TriggeringMethod received.
            /// </summary>
            public readonly List<KazanimlarBLL> DataValue;

            public UpdateDataEventArgs(List<KazanimlarBLL> inDataValue)
            {
                DataValue = inDataValue;
            }
        }

        // Define the event trigger 
        protected virtual void OnUpdateData(UpdateDataEventArgs e)
        {
            // With no handler attached nothing is raised, so TriggeringMethod then has no effect.
            if (UpdateData != null)
            {
                UpdateData(this, e);
            }
        }

        // Define the method that will trigger the 
        // event within your user control to notify 
        // your .aspx page that it needs to determine 
        // what content should be displayed 
        public void TriggeringMethod(List<KazanimlarBLL> kazanimlarBlls)
        {
            // Trigger the event with 
            // the selected kazanimlar 
            UpdateDataEventArgs args = new UpdateDataEventArgs(kazanimlarBlls);
            OnUpdateData(args);
        } 

        /// <summary>
        /// Kept in ViewState and rewritten from the query string by every Page_Load, so it is null
        /// when the URL lacks that key.
        /// </summary>
        private string aktifDugumId
        {
            get
            {
                return (string)ViewState["aktifDugumId"];
            }
            set
            {
                ViewState["aktifDugumId"] = value;
            }
        }  

        protected void Page_Load(object sender, EventArgs e)
        {           
            

            // Placed before the postback check so that aktifDugumId follows the current URL on
            // postbacks too, not only on the first load.
            aktifDugumId = Request.QueryString[(BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_DUGUMID)];   
            
            if (Page.IsPostBack)
                return;
            
            // The root nodes are built only on the first request; on postbacks the existing nodes,
            // including children added by expansion, are left as they are.
            LoadOgretimProgrami();

        }

        private void LoadOgretimProgrami()
        {
            // Each returned row becomes one top-level node whose Value is the node id and whose
            // Text is its description.
            var Dugumler = (new OgretimProgramiBLL()).FindByDugumIDForKazanimSecimi(aktifDugumId);
            // Clearing first keeps the root list from doubling if this method runs again.
            btvOgretimProgrami.Nodes.Clear();
            if (Dugumler.Tables.Count > 0)
            {
                for (int i = 0; i < Dugumler.Tables[0].Rows.Count; i++)
                {
                    RadTreeNode node = new RadTreeNode();
                    node.Value = Dugumler.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                    node.Text = Dugumler.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();

                    // ServerSide mode makes expanding a root raise btvOgretimProgrami_NodeExpand,
                    // where its children are loaded on demand.
                    node.ExpandMode = ExpandMode.ServerSide;


                    btvOgretimProgrami.Nodes.Add(node);
                }
            }

        }

        protected void btvOgretimProgrami_NodeExpand(object o, RadTreeNodeEventArgs e)
        {
            // Children are looked up by the clicked node's Value, which holds its node id.
            var Dugumler = DugumBLL.Find_ParentDugumID(e.NodeClicked.Value);
            if (Dugumler.Tables.Count > 0)
            {
                for (int i = 0; i < Dugumler.Tables[0].Rows.Count; i++)
                {
                    RadTreeNode node = new RadTreeNode();
                    node.Value = Dugumler.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                    node.Text = Dugumler.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();

                    // The flag is stored as text on the node so SeciliKazanimlar can read it back
                    // from the checked nodes without another query.
                    node.Attributes.Add(DugumBLL.DAL.FIELD_ISKAZANIM,
                                        Dugumler.Tables[0].Rows[i][DugumBLL.DAL.FIELD_ISKAZANIM].ToString());

                    // Convert.ToBoolean accepts only "True" or "False" in any case, and any other
                    // text throws FormatException. Kazanim rows also carry their kazanim id and
                    // start expanded.
                    if (Convert.ToBoolean(Dugumler.Tables[0].Rows[i][DugumBLL.DAL.FIELD_ISKAZANIM].ToString()))
                    {
                        node.Attributes.Add(DugumBLL.DAL.FIELD_KAZANIMID,
                                            Dugumler.Tables[0].Rows[i][DugumBLL.DAL.FIELD_KAZANIMID].ToString());

                        node.Expanded = true;
                    }
                    node.ExpandMode = ExpandMode.ServerSide;
                    e.NodeClicked.Nodes.Add(node);
                }
                // Once its children are added, the clicked node switches to ClientSide. Collapsing
                // and expanding it again then stays in the browser and does not fetch and append
                // the same children a second time.
                e.NodeClicked.Expanded = true;
                e.NodeClicked.ExpandMode = ExpandMode.ClientSide;
            }
        }

        private void SeciliKazanimlar()
        {
            var kazanimlarBlls = new List<KazanimlarBLL>();
            
            // Example: if three nodes are checked and two carry the flag "True", the list gets two
            // entries. Root nodes have no flag attribute, and Convert.ToBoolean on a null string
            // returns false, so they are skipped.
            foreach (RadTreeNode node in btvOgretimProgrami.CheckedNodes)
            {
                if(Convert.ToBoolean(node.Attributes[DugumBLL.DAL.FIELD_ISKAZANIM]))
                {
                    var kazanimlarBll = new KazanimlarBLL();
                    // Only KazanimID is set; the rest of each KazanimlarBLL is left as newly
                    // constructed.
                    kazanimlarBll.KazanimID = node.Attributes[DugumBLL.DAL.FIELD_KAZANIMID];
                    kazanimlarBlls.Add(kazanimlarBll);
                }

            }

            // The event is raised even when the list is empty because no qualifying node is
            // checked.
            TriggeringMethod(kazanimlarBlls);
        }
    }
}
