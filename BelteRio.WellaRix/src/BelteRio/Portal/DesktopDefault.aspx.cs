/*
 * Serves a portal page and carries a resource accessor class. The page shows its content pane at
 * Init. It applies HttpCompressor.Compress to the context before normal request processing when
 * the inherited enableGZIPCompression flag is set. It renders the whole page into an in-memory
 * buffer and then writes that text to the real writer. The Resources class creates one
 * ResourceManager the first time it is used and keeps it. Each of its string properties looks up
 * the key that matches its own name, using the shared Culture setting.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;

namespace BelteRio.Portal
{
    /// <summary>
    /// The enableGZIPCompression flag that ProcessRequest reads is inherited from baseLoader.
    /// </summary>
    public class DesktopDefault : baseLoader
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected PlaceHolder ContentPane;

        public DesktopDefault()
        {
            // Subscribing in the constructor attaches the handler before the page lifecycle
            // starts, so Page_Init runs during the Init stage of every request.
            Init += new EventHandler(Page_Init);
        }

        #region Web Event Handlers

        protected void Page_Init(object sender, EventArgs e)
        {
            // Setting Visible at Init means the pane and everything placed in it will render,
            // unless a later stage sets it back to false.
            ContentPane.Visible = true;
        }

        protected void Page_Load(object sender, EventArgs e)
        {            
        }
        #endregion
        #region "Function"

        private void SetSessionTimeOutScript()
        {
        }
        #endregion
        #region Render

        /// <summary>
        /// The full page markup is built in memory before any of it reaches the response. The
        /// client therefore gets nothing until base.Render has finished.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            using (HtmlTextWriter output = new HtmlTextWriter(new System.IO.StringWriter()))
            {
                // base.Render writes into the buffering writer here, not into the response writer
                // that was passed in.
                base.Render(output);
                // InnerWriter is the StringWriter created above, so ToString returns everything
                // that base.Render produced.
                string finalOutput = output.InnerWriter.ToString();
                // The text is written unchanged, so the visible output is the same as calling
                // base.Render(writer) directly.
                writer.Write(finalOutput);
            }
         }
        #endregion

        public override void ProcessRequest(HttpContext context)
        {
            // Compression is set up before base.ProcessRequest so that it is already in place when
            // the page lifecycle starts writing output.
            if (enableGZIPCompression)
            {
                HttpCompressor.Compress(context);
            }
            base.ProcessRequest(context);
        }
    }
}

namespace Resources
{
    using System;
    
    
    /// <summary>
    /// Each property is a read-only string whose value comes from the resource base name
    /// "Resources.ForeignKeys_Delete_tr", looked up under a key identical to the property name.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    internal class ForeignKeys_Delete_tr {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal ForeignKeys_Delete_tr() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first access and cached in the static field, so later
                // lookups reuse the same instance.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The resources are read from the assembly loaded by the name
                    // "App_GlobalResources", under the base name given as the first argument.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ForeignKeys_Delete_tr", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// ResourceManager.GetString returns null when the key is not in any available resource
        /// set, so a missing entry gives null rather than an error.
        /// </summary>
        internal static string FK_GNL_BagliKurumlar_BagliKurumID_SNV_SinavKurumlari_BagliKurumID {
            get {
                return ResourceManager.GetString("FK_GNL_BagliKurumlar_BagliKurumID_SNV_SinavKurumlari_BagliKurumID", resourceCulture);
            }
        }
        
        internal static string FK_GNL_DersHavuzlari_DersHavuzuID_KA_OgretimProgramlari_DersHavuzuID {
            get {
                return ResourceManager.GetString("FK_GNL_DersHavuzlari_DersHavuzuID_KA_OgretimProgramlari_DersHavuzuID", resourceCulture);
            }
        }
        
        internal static string FK_GNL_OkulDersleri_OkulDersID_GNL_DersHavuzlari_OkulDersID {
            get {
                return ResourceManager.GetString("FK_GNL_OkulDersleri_OkulDersID_GNL_DersHavuzlari_OkulDersID", resourceCulture);
            }
        }
        
        internal static string FK_GNL_OkulDersleri_OkulDersID_KA_Taslaklar_OkulDersID {
            get {
                return ResourceManager.GetString("FK_GNL_OkulDersleri_OkulDersID_KA_Taslaklar_OkulDersID", resourceCulture);
            }
        }
        
        internal static string FK_GNL_OkulDersleri_OkulDersID_SB_OgretmenDersYetkileri_OkulDersID {
            get {
                return ResourceManager.GetString("FK_GNL_OkulDersleri_OkulDersID_SB_OgretmenDersYetkileri_OkulDersID", resourceCulture);
            }
        }
        
        internal static string FK_GNL_OkulOgretmenleri_OkulOgretmenID_SB_KomisyonUyeleri_OkulOgretmenID {
            get {
                return ResourceManager.GetString("FK_GNL_OkulOgretmenleri_OkulOgretmenID_SB_KomisyonUyeleri_OkulOgretmenID", resourceCulture);
            }
        }
        
        internal static string FK_GNL_OkulOgretmenleri_OkulOgretmenID_SB_OgretmenDersYetkileri_OkulOgretmenID {
            get {
                // The empty string appended here leaves the key the same as the property name.
                return ResourceManager.GetString("FK_GNL_OkulOgretmenleri_OkulOgretmenID_SB_OgretmenDersYetkileri_OkulOgretmenID" +
                        "", resourceCulture);
            }
        }
        
        internal static string FK_GNL_Siniflar_SinifID_GNL_Ogrenciler_SinifID {
            get {
                return ResourceManager.GetString("FK_GNL_Siniflar_SinifID_GNL_Ogrenciler_SinifID", resourceCulture);
            }
        }
        
        internal static string FK_KA_Kazanimlar_KazanimID_SB_SoruKazanimlari_KazanimID {
            get {
                return ResourceManager.GetString("FK_KA_Kazanimlar_KazanimID_SB_SoruKazanimlari_KazanimID", resourceCulture);
            }
        }
        
        internal static string FK_Portal_Users_UserID_SNV_SinavOgrencileri_UserID {
            get {
                return ResourceManager.GetString("FK_Portal_Users_UserID_SNV_SinavOgrencileri_UserID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_Binalar_BinaID_SNV_BinaSorumlulari_BinaID {
            get {
                return ResourceManager.GetString("FK_SNV_Binalar_BinaID_SNV_BinaSorumlulari_BinaID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_Binalar_BinaID_SNV_Katlar_BinaID {
            get {
                return ResourceManager.GetString("FK_SNV_Binalar_BinaID_SNV_Katlar_BinaID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_Katlar_KatID_SNV_KatSorumlulari_KatID {
            get {
                return ResourceManager.GetString("FK_SNV_Katlar_KatID_SNV_KatSorumlulari_KatID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_Katlar_KatID_SNV_Mekanlar_KatID {
            get {
                return ResourceManager.GetString("FK_SNV_Katlar_KatID_SNV_Mekanlar_KatID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_Mekanlar_MekanID_GNL_Siniflar_MekanID {
            get {
                return ResourceManager.GetString("FK_SNV_Mekanlar_MekanID_GNL_Siniflar_MekanID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_Mekanlar_MekanID_SNV_MekanSorumlulari_MekanID {
            get {
                return ResourceManager.GetString("FK_SNV_Mekanlar_MekanID_SNV_MekanSorumlulari_MekanID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_Mekanlar_MekanID_SNV_SinavMekanOkullar_MekanID {
            get {
                return ResourceManager.GetString("FK_SNV_Mekanlar_MekanID_SNV_SinavMekanOkullar_MekanID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_Mekanlar_MekanID_SNV_SinavSiniflari_MekanID {
            get {
                return ResourceManager.GetString("FK_SNV_Mekanlar_MekanID_SNV_SinavSiniflari_MekanID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_SinavKitapciklari_SinavKitapcikID_SNV_SinavOgrencileri_SinavKitapcikID {
            get {
                return ResourceManager.GetString("FK_SNV_SinavKitapciklari_SinavKitapcikID_SNV_SinavOgrencileri_SinavKitapcikID", resourceCulture);
            }
        }
        
        internal static string FK_SNV_SinavOptikFormlari_SinavOptikFormID_SNV_SinavOptikDosyalari_SinavOptikFormID {
            get {
                // The two literals join into a single key that matches the property name exactly.
                return ResourceManager.GetString("FK_SNV_SinavOptikFormlari_SinavOptikFormID_SNV_SinavOptikDosyalari_SinavOptikFo" +
                        "rmID", resourceCulture);
            }
        }
    }
}
