/*
 * Shows a person's photo through an image whose URL points at ReadImage.aspx with KisiID and the
 * numeric FotografSahibi value, and can add a button that opens FotografSecim.aspx in a pop-up
 * window. KisiID, FotografTuru and FotografSahibi live in ViewState, so they survive postbacks,
 * while Enabled is a plain field. Page_Load registers the client scripts. OnPreRender calls
 * ShowPhoto, so the URL, hover handlers, button and CSS size class reflect whatever the host page
 * set during the request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BelteRio.WellaRix.DesktopModules.Components.Kisi
{
    public class Foto : GNL.Business.PortalModuleControl
    {
        protected System.Web.UI.WebControls.Panel fotoPnl;
        protected System.Web.UI.WebControls.Image FotografImage;
        protected System.Web.UI.HtmlControls.HtmlInputButton photoBtn;

        /// <summary>
        /// Unlike the ViewState-backed properties, this flag is not kept across postbacks and
        /// returns to true on each new control instance unless the host sets it again.
        /// </summary>
        bool enabled=true;
        public enum FotografTurleri
        {
            Kucuk,
            Orta,
            Buyuk
        }
        public enum FotografSahipleri
        {
            Ogrenci = 1,
            ErkekOgrenci = 2,
            KizOgrenci = 3,

            ErkekBuyuk = 4,
            KizBuyuk = 5,

            Diger = 9
        }
        /// <summary>
        /// The getter stores an empty string when nothing is set, so it never returns null.
        /// </summary>
        public string KisiID
        {
            get
            {
                if (ViewState["KisiID"] == null)
                {
                    ViewState["KisiID"] = string.Empty;
                }

                return ViewState["KisiID"].ToString();
            }
            set
            {
                ViewState["KisiID"] = value;
            }
        }
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Fotograf Upload Enable")]
        public bool Enabled
        {
            set
            {
                enabled = value;
            }
            get
            {
                return enabled;
            }
        }
        [System.ComponentModel.Description("Fotograf Boyutu")]
        [System.ComponentModel.Category("Misc")]
        public FotografTurleri FotografTuru
        {
            set
            {
                ViewState["FotografTuru"] = value;
            }
            get
            {
                // Defaults to Orta, which maps to the photo_medium CSS class.
                if (ViewState["FotografTuru"] != null)
                    return (FotografTurleri)ViewState["FotografTuru"];
                else
                    return FotografTurleri.Orta;
            }
        }
        [System.ComponentModel.Description("Fotograf Sahibi")]
        [System.ComponentModel.Category("Misc")]
        public FotografSahipleri FotografSahibi
        {
            set
            {
                ViewState["FotografSahibi"] = value;
            }
            get
            {
                // Defaults to Diger, which is sent as Type=9.
                if (ViewState["FotografSahibi"] != null)
                    return (FotografSahipleri)ViewState["FotografSahibi"];
                else
                    return FotografSahipleri.Diger;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            string Script = "function InitiateAsyncRequest(obj, args)\r\n" +
                            "                            {\r\n" +
                            "                                var ajaxManager = window[obj];\r\n" +
                            "                                ajaxManager.AjaxRequest(arguments);\r\n" +
                            "                            }";

            // The key checks stop a page that hosts several of these controls from emitting the
            // shared AJAX helper and photo.js more than once.
            if (!Page.ClientScript.IsClientScriptBlockRegistered(Page.GetType(), "AJAXSCRIPT"))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "AJAXSCRIPT", Script, true);
            }


            if (!Page.ClientScript.IsClientScriptIncludeRegistered(Page.GetType(), "PhotoJS"))
            {
                Page.ClientScript.RegisterClientScriptInclude(this.GetType(), "PhotoJS", Page.ResolveClientUrl("~/scripts/photo.js"));
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Running ShowPhoto here, rather than in Page_Load, lets property values set later in
            // the request still reach the rendered image.
            ShowPhoto();
            base.OnPreRender(e);
        }

        #region "Methods"
        public void ShowPhoto()
        {
            if (FotografImage != null)
            {
                // The button is set from Enabled first, then turned off below if there is no
                // KisiID.
                fotografEnabled(Enabled);
                // Example: KisiID "42" with FotografSahibi KizOgrenci gives KisiID=42&Type=3. Rate
                // is the current millisecond, so the URL changes between requests and a cached
                // copy is less likely to be reused.
                FotografImage.ImageUrl = "~/DesktopModules/Components/ReadImage.aspx?KisiID=" + KisiID + "&Type=" + Convert.ToInt32(FotografSahibi).ToString() + "&Rate=" + System.DateTime.Now.Millisecond.ToString();
                // KisiID is never null given its getter, so the hover handlers that pass the
                // resolved image URL to showPhoto and hidePhoto are attached in every case.
                if (KisiID != null)
                {
                    FotografImage.Attributes["onmouseover"] = "showPhoto('" + Page.ResolveClientUrl(FotografImage.ImageUrl) + "',this);";
                    FotografImage.Attributes["onmouseout"] = "hidePhoto(this);";
                }

                // With no person there is nothing to upload for, so the button is hidden even when
                // Enabled is true.
                if (KisiID == string.Empty)
                {
                    fotografEnabled(false);
                }

                // Maps the size setting to the panel's CSS class; each of the three enum values
                // has a case.
                switch (FotografTuru)
                {
                    case FotografTurleri.Buyuk:
                        fotoPnl.CssClass = "photo_big";
                        break;
                    case FotografTurleri.Orta:
                        fotoPnl.CssClass = "photo_medium";
                        break;
                    case FotografTurleri.Kucuk:
                        fotoPnl.CssClass = "photo_small";
                        break;

                }
            }
        }
   
        private void fotografEnabled(bool enabled)
        {
            if (FotografImage != null)
            {
                // The button starts hidden and is shown only on the enabled path.
                photoBtn.Visible = false;
                if (enabled)
                {
                    photoBtn.Visible = true;
                    string sWindowProperties = "'width=400,height=300,directories=no,location=no,menubar=no,scrollbars=no,status=no,toolbar=no,resizeable=no'";
                    string strWindowUrl = Page.ResolveUrl("~/DesktopModules/Components/FotografSecim.aspx");
                    // The pop-up receives KisiID, the numeric owner type and the image's client ID
                    // as obj. The trailing "return false" stops the button's own default click
                    // action.
                    string js = "var win = window.open('" + strWindowUrl + "?Master=window&KisiID=" + KisiID + "&Type=" + Convert.ToInt32(FotografSahibi).ToString() + "&obj=" + FotografImage.ClientID + "','PHOTOSELECT'," + sWindowProperties + ");if (window.focus) win.focus();return false;";

                    photoBtn.Attributes.Add("onClick", js);
                }
                else
                {
                    // The disabled path clears a handler left from an earlier enabled call.
                    photoBtn.Attributes.Remove("onclick");
                }
            }
        }
        #endregion
    }
}
