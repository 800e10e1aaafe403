/*
 * Builds a Telerik tree whose root nodes come from OgretimProgramiBLL for the current user's
 * AktifOkulSeviyeID. Children are fetched from DugumBLL one level at a time as the user expands a
 * node. Each node carries its row's DUGUMID as Value and DUGUMACIKLAMA as Text. Clicking a node
 * raises UpdateData with that Value, so a hosting page learns the picked node by subscribing to
 * UpdateData.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.KA.Business;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Ogrenci.Selectors
{
    public class OgrenciKonuAgaciSelector : PortalModuleControl
    {
        protected bTreeView btvOgretimProgrami;
        protected RadAjaxManager RAM;

        public class UpdateDataEventArgs : System.EventArgs
        {
            public readonly string DataValue;

            public UpdateDataEventArgs(string inDataValue)
            {
                DataValue = inDataValue;
            }
        }
        public delegate void UpdateDataEventHandler(object sender, UpdateDataEventArgs e);

        //Event handler.
       public event UpdateDataEventHandler UpdateData;

        /// <summary>
        /// Raises UpdateData only when a handler is attached; with no subscribers the value is
        /// dropped silently.
        /// </summary>
        protected virtual void OnUpdateData(UpdateDataEventArgs e)
        {
            if (UpdateData != null)
            {
                UpdateData(this, e);
            }
        }

        public void TriggeringMethod(string strData)
        {
            //Passing read only properties
            UpdateDataEventArgs e = new UpdateDataEventArgs(strData);
            OnUpdateData(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Roots load only on the first request, so postbacks do not replace the tree with
                // a fresh root list and lose the children added in NodeExpand.
                LoadOgretimProgrami();
            }
        }

        private void LoadOgretimProgrami()
        {
            DataSet ds = new OgretimProgramiBLL().FindByOkulSeviyeID(this.currentUser.AktifOkulSeviyeID);
            // Clearing first keeps roots from being doubled if nodes are already present. Only the
            // first table is read; a result with no tables leaves the tree empty.
            btvOgretimProgrami.Nodes.Clear();

            if (ds.Tables.Count > 0)
            {
                RadTreeNode radNode;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    radNode = new RadTreeNode();
                    radNode.Value = ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                    radNode.Text = ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
                    radNode.ExpandMode = Telerik.WebControls.ExpandMode.ServerSide;
                    btvOgretimProgrami.Nodes.Add(radNode);
                }
            }
        }

        protected void btvOgretimProgrami_NodeExpand(object o, RadTreeNodeEventArgs e)
        {
            // Children are the rows whose parent is the expanded node's DUGUMID.
            DataSet ds = DugumBLL.Find_ParentDugumID(e.NodeClicked.Value);
            if (ds.Tables.Count > 0)
            {
                RadTreeNode radNode;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    radNode = new RadTreeNode();
                    radNode.Value = ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                    radNode.Text = ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
                    // ISKAZANIM arrives as text, and Convert.ToBoolean accepts only True or False
                    // in any case, so an empty or other value throws FormatException.
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_ISKAZANIM].ToString()))
                    {
                        radNode.Expanded = true;
                    }
                    radNode.ExpandMode = Telerik.WebControls.ExpandMode.ServerSide;
                    e.NodeClicked.Nodes.Add(radNode);
                }
                // After its children are added, the node switches to ClientSide mode, so expanding
                // it again happens in the browser instead of posting back and adding the same
                // children twice.
                e.NodeClicked.Expanded = true;
                e.NodeClicked.ExpandMode = Telerik.WebControls.ExpandMode.ClientSide;
            }
        }

        protected void btvOgretimProgrami_NodeClick(object o, RadTreeNodeEventArgs e)
        {
            // A click that arrives with no selected node raises nothing.
            if (btvOgretimProgrami.SelectedNode != null)
            {
                TriggeringMethod(btvOgretimProgrami.SelectedNode.Value);
            }
        }

    }
}
