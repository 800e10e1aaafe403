/*
 * Shows the schools and exams returned by OrtakSinavOkullariBLL.Find for the user's active exam as
 * a two-level checkbox tree, and saves the checked exam IDs back through
 * OrtakSinavOkullariBLL.Save as XML. The tree is filled only on the first request. On a later save
 * postback, the code reads the check states the tree kept across the round trip. Save results and
 * errors are both reported through bMessageBox.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;

using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;

using Telerik.WebControls;
using BelteRio.SNV.Business.Entities;


namespace BelteRio.WellaRix.DesktopModules.SinavYerleri
{
    public partial class OrtakSinavSecimi : PortalModuleControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                this.loadOrtakSinavValues();

                actionBar.ButtonList.Add(ActionBarButtonType.SAVE);
                // The close button runs the client script radCloseWindow() rather than a server
                // action.
                actionBar.ButtonList.Add(ActionBarButtonType.CLOSE, null, true, "radCloseWindow();");
            }
        }

        private void loadOrtakSinavValues()
        {
            tvSinavlar.Nodes.Clear();

            tvSinavlar.CheckBoxes = true;

            OrtakSinavOkullariBLL ortakSinavOkullari = new OrtakSinavOkullariBLL();

            DataSet ds = ortakSinavOkullari.Find(currentUser.AktifSinavID);

            // School nodes are created only when the school ID changes from the previous row, so
            // the rows must arrive grouped by school. A school that appears again after another
            // school gets a second node.
            string prevOkulID = "";
            RadTreeNode okulNode = null;
            string okulID;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                okulID = dr[OkulBLL.DAL.FIELD_OKUL_ID].ToString();

                if (okulID != prevOkulID)
                {
                    okulNode = new RadTreeNode();
                    okulNode.Value = okulID;
                    okulNode.Text = dr[OkulBLL.DAL.FIELD_OKULADI].ToString();
                    // School nodes get no checkbox, so only exam nodes can be checked and written
                    // to the saved XML.
                    okulNode.Checkable = false;

                    tvSinavlar.Nodes.Add(okulNode);

                    prevOkulID = okulID;
                }

                RadTreeNode sinavNode = new RadTreeNode();

                sinavNode.Value = dr[SinavlarBLL.DAL.FIELD_SINAVID].ToString();
                // Node text has the form code/description (student count), e.g. "A1/Math (30)".
                sinavNode.Text = dr[SinavlarBLL.DAL.FIELD_SINAVKODU].ToString() + "/" + dr[SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].ToString() +
                                 " (" + dr[OrtakSinavOkullariBLL.DAL.SP_FIELD_OGRENCISAYISI].ToString() + ")";
                
                // The cast throws if this column is null or not a boolean.
                if ((bool)dr[OrtakSinavOkullariBLL.DAL.SP_FIELD_ISSELECTED])
                {
                    sinavNode.Checked = true;
                }

                okulNode.Nodes.Add(sinavNode);
            }

            tvSinavlar.CollapseAllNodes();
        }

        private void saveOrtakSinavValues()
        {
            StringBuilder sb = new StringBuilder();
            // The writer fills sb. It must be closed before sb.ToString() so that the buffered
            // output is flushed. For example, two checked exams give a Nodes element with two
            // SinavID children, each carrying the exam ID in an attribute named by FIELD_SINAVID.
            // With none checked, the result is an empty Nodes element.
            XmlWriter xwriter = XmlWriter.Create(sb);

            xwriter.WriteStartElement("Nodes");

            for (int i = 0; i < tvSinavlar.CheckedNodes.Count; i++)
            {
                RadTreeNode radTrNode = tvSinavlar.CheckedNodes[i] as RadTreeNode;

                xwriter.WriteStartElement("SinavID");

                xwriter.WriteAttributeString(SinavlarBLL.DAL.FIELD_SINAVID, radTrNode.Value);

                xwriter.WriteEndElement();
            }

            xwriter.Close();

            string xml = sb.ToString();

            OrtakSinavOkullariBLL ortakSinavOkullari = new OrtakSinavOkullariBLL();

            // A failed save is not rethrown. The user sees the message from ExceptionManager
            // instead.
            try
            {
                ortakSinavOkullari.Save(currentUser.AktifSinavID, xml);

                new bMessageBox(this).showMessage("OrtakSinavSecimi_SinavKayededildi");
            }
            catch (Exception exc)
            {
                new bMessageBox(this).showMessage(new ExceptionManager(exc).Message);
            }
        }

        protected void actionBar_Click(ActionBarEventArgs e)
        {
            ActionBarButtonType type = e.Button.Type;

            switch (type)
            {
                case ActionBarButtonType.SAVE:
                    this.saveOrtakSinavValues();

                    break;
                default:
                    break;
            }
        }
    }
}
