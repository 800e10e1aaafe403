/*
 * On first load, registers the editor start-up script on IcerikViever and builds a folder chain
 * from the current user's KurumID plus OgretimProgramiIliskiliOzellik in SqlFileStorage. It then
 * points the viewer's GalleryPath at the innermost folder.
 */
using System;
using CuteEditor;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using System.Web.UI.WebControls;
using BelteRio.GNL.Enumeration;

namespace BelteRio.WellaRix.DesktopModules.KA
{

    public partial class Icerik : BelteRio.GNL.Business.PortalModuleControl
    {

        protected void Page_Load(object sender, System.EventArgs e)
        {

            if (!Page.IsPostBack)
            {
                // Only on first load; the script registration is not repeated on postbacks.
                IcerikViever.AddInitializeScriptCode("initializeEditor(editor);");
                editorSecurity();
            }
        }

        private void editorSecurity()
        {
            string Path = base.currentUser.KurumID + "/OgretimProgramiIliskiliOzellik";
            string[] ArrPath = Path.Split('/');
            string PathRoot = "/";

            
            SqlFileStorage fs = new SqlFileStorage(System.Web.HttpContext.Current);
            if (ArrPath.Length > 0)
            {
                // Each segment is created under the path built so far, so parents exist before
                // their children. With KurumID 12, PathRoot goes "/" to "/12/" to
                // "/12/OgretimProgramiIliskiliOzellik/", and that last value reaches GalleryPath.
                for (int i = 0; i < ArrPath.Length; i++)
                {
                    // Newline characters are removed from a segment before it becomes a folder
                    // name.
                    ArrPath[i] = ArrPath[i].Replace("\n", "");
                    fs.CreateDirectory(PathRoot, ArrPath[i]);
                    PathRoot += ArrPath[i] + "/";
                }
            }

            this.IcerikViever.GalleryPath = PathRoot;

        }
    }
}
