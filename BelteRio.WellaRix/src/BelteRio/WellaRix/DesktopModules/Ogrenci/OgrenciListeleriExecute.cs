/*
 * Builds per-student exam report requests and either exports them straight to PDF or hands them to
 * a report manager. Each public method picks a report path and an array of
 * Microsoft.Reporting.WebForms ReportParameter values, usually from the exam type. It then calls
 * SetRPTPDFFileName, which creates a per-exam folder and puts the target PDF path into session
 * under the exporter's key. When isOnlyPDF is true, it also puts the ReportParameters into session
 * under "ReportParam" and runs the exporter; otherwise ReportManager runs with the same
 * parameters. Both session writes happen before either runner is called.
 */
using System;
using System.IO;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using Microsoft.Reporting.WebForms;
using BelteRio.KA.Business.Entities;
using BelteRio.SB.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public class OgrenciListeleriExecute : PortalModuleControl
    {
        /// <summary>
        /// Every Server and Session access in this class goes through this field, so the page given
        /// to the constructor must be non-null and have a session before any public method runs.
        /// </summary>
        private Page Page;

        public OgrenciListeleriExecute(Page mPage)
        {
            this.Page = mPage;
        }

        /// <summary>
        /// Builds "&lt;app
        /// root&gt;\WordDocs\&lt;SinavID&gt;\&lt;SinavOgrenciID&gt;_&lt;reportName&gt;.pdf",
        /// ensures its folder exists, stores the full path in session and returns it. Example:
        /// SinavID "12", SinavOgrenciID "345", reportName "KonuAnalizi" gives
        /// ...\WordDocs\12\345_KonuAnalizi.pdf.
        /// </summary>
        private string SetRPTPDFFileName(String SinavID, String SinavOgrenciID, String reportName)
        {
            string path = Path.Combine(Page.Server.MapPath("~/"), "WordDocs\\" + SinavID);

            // The folder is created only when missing, so repeated reports for the same exam share
            // one folder.
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            String sFileName = Path.Combine(Page.Server.MapPath("~/"), "WordDocs\\" + SinavID + "\\" + SinavOgrenciID + "_" + reportName + ".pdf");

            // After the remove and add, the session key holds only the newest path, and any path
            // left from an earlier report in the same session is gone.
            if (Page.Session[DesktopModules_Reports_ReportExporter.PDFFILENAME_SESSION_KEY] != null)
            {
                Page.Session.Remove(DesktopModules_Reports_ReportExporter.PDFFILENAME_SESSION_KEY);
            }
            Page.Session.Add(DesktopModules_Reports_ReportExporter.PDFFILENAME_SESSION_KEY, sFileName);
            return sFileName;
        }

        /// <summary>
        /// Loads the exam by SinavID so its type can pick the report. Written and trial exams get a
        /// three-parameter report; every other type gets four, adding the exam's
        /// DogruSilenYanlisSayisi value.
        /// </summary>
        public void KonuAnalizi(String SinavID, String SinavOgrenciID, bool isOnlyPDF)
        {
            ReportParameters rptParam = new ReportParameters();
            ReportParameter[] parms;
            BelteRio.SNV.Business.Entities.SinavlarBLL oSinav = new BelteRio.SNV.Business.Entities.SinavlarBLL();
            oSinav.Get(SinavID);

            if (oSinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.YaziliSinav || oSinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.Deneme)
            {
                parms = new ReportParameter[3];
                rptParam.ReportPath = "/BelteRio.OD.Reports/KonuAnalizleri_OgrenciKonu_YaziliRpt";
                parms[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("KonuAnalizleri_OgrenciKonu_YaziliRpt_Header"));
                parms[1] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
                parms[2] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
            }
            else
            {
                parms = new ReportParameter[4];
                rptParam.ReportPath = "/BelteRio.OD.Reports/KonuAnalizleri_OgrenciKonuRpt";
                String RptHeader1 = ResourceManager.GetString("KonuAnalizleriGenel_Rpt_ReportHeader");
                parms[0] = new ReportParameter("ReportHeader", RptHeader1);
                parms[1] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
                // The exam's DogruSilenYanlisSayisi value is passed in its string form, because
                // report parameters here are built from strings.
                parms[2] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, oSinav.DogruSilenYanlisSayisi.ToString());
                parms[3] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
            }

            rptParam.RptParameters = parms;

            // The returned path is not used here. The call is made for its session write, which
            // has to come before the exporter runs below.
            this.SetRPTPDFFileName(SinavID, SinavOgrenciID, "KonuAnalizi");

            if (isOnlyPDF)
            {
                // In the PDF-only branch, the parameters travel through session under
                // "ReportParam" rather than as an argument, so this write must come before execute
                // is called.
                this.Page.Session["ReportParam"] = rptParam;
                new DesktopModules_Reports_ReportExporter().execute(true, this.Page);
            }
            else
            {
                ReportManager manager = new ReportManager(this.Page, rptParam);
                manager.Execute();
            }
        }

        /// <summary>
        /// Follows the same flow as KonuAnalizi with different report paths. Written and trial
        /// exams send a header, the exam-student ID and the exam ID. Other types send only a
        /// formatted header and the exam-student ID.
        /// </summary>
        public void KazanimAnalizi(String SinavID, String SinavOgrenciID, bool isOnlyPDF)
        {
            ReportParameters rptParam = new ReportParameters();
            ReportParameter[] parms = null;
            BelteRio.SNV.Business.Entities.SinavlarBLL oSinav = new BelteRio.SNV.Business.Entities.SinavlarBLL();
            oSinav.Get(SinavID);
            if (oSinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.YaziliSinav || oSinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.Deneme)
            {
                rptParam.ReportPath = "/BelteRio.OD.Reports/OgrenciKazanimAnaliziYazili";
                parms = new ReportParameter[3];
                parms[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("OgrenciKazanimAnaliziYazili_Header"));
                parms[1] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
                parms[2] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
            }
            else
            {
                rptParam.ReportPath = "/BelteRio.OD.Reports/OgrenciKazanimAnalizi";
                
                parms = new ReportParameter[2];
                // Fills the header template's {0} with a newline plus the exam date converted to
                // local time, and {1} with "<SinavKodu>/<SinavAciklamasi>". Example: code "K1" and
                // description "Final" give "K1/Final". ToLocalTime treats a date of Unspecified
                // kind as UTC.
                String RptHeader = string.Format(ResourceManager.GetString("KonuAnalizleriGenel_Rpt_ReportHeader"), "\n" + oSinav.SinavTarihi.ToLocalTime(), oSinav.SinavKodu + "/" + oSinav.SinavAciklamasi);
                parms[0] = new ReportParameter("ReportHeader", RptHeader);
                parms[1] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
            }
            rptParam.RptParameters = parms;

            this.SetRPTPDFFileName(SinavID, SinavOgrenciID, "KazanimAnalizi");

            if (isOnlyPDF)
            {
                this.Page.Session["ReportParam"] = rptParam;
                new DesktopModules_Reports_ReportExporter().execute(true, this.Page);
            }
            else
            {
                ReportManager manager = new ReportManager(this.Page, rptParam);
                manager.Execute();
            }
        }

        /// <summary>
        /// Unlike the other methods, this uses the SinavTurID passed in instead of loading the
        /// exam. It keys the PDF file name by UserID and returns that PDF path.
        /// </summary>
        public String SinavSonucBelgesi(String SinavID, String UserID, BelteRio.SNV.Enumeration.SinavTurleri SinavTurID, bool isOnlyPDF, BelteRio.OD.Enumeration.VeliKarneTurleri? VeliKarneTuru = null)
        {
            ReportParameter[] parms = null;
            ReportParameters rptParam = new ReportParameters();
            // Starting from an empty path keeps ReportPath non-null for the Replace call below
            // when SinavTurID matches no case.
            rptParam.ReportPath = "";
            switch (SinavTurID)
            {
                case BelteRio.SNV.Enumeration.SinavTurleri.Yazili4lisiKarması:
                case BelteRio.SNV.Enumeration.SinavTurleri.SBSSinavi:
                case BelteRio.SNV.Enumeration.SinavTurleri.SBSDenemesi:
                    parms = new ReportParameter[2];

                    String ReportPath = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesi_OgrenciRpt";
                    // VeliKarneTuru is optional. When it is absent, or set to the Markali value or
                    // any other value, the default path stays; only the Kazanim value selects a
                    // different report.
                    if (VeliKarneTuru.HasValue)
                    {
                        switch((BelteRio.OD.Enumeration.VeliKarneTurleri)VeliKarneTuru)
                        {
                            case BelteRio.OD.Enumeration.VeliKarneTurleri.SBS_SinavSonucBelgesi_Ogrenci_Markali:
                                ReportPath = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesi_OgrenciRpt";
                                break;
                            case BelteRio.OD.Enumeration.VeliKarneTurleri.SBS_SinavSonucBelgesiKazanim_OgrenciRpt:
                                ReportPath = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiKazanim_OgrenciRpt";
                                break;

                            default:
                                break;
                        }
                    }
                    rptParam.ReportPath = ReportPath;
                    parms[0] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
                    parms[1] = new ReportParameter("UserID", UserID);
                    break;
                case BelteRio.SNV.Enumeration.SinavTurleri.YKSOgretmenSinavi_TYT:
                case BelteRio.SNV.Enumeration.SinavTurleri.YKSOgretmenSinavi_S2:

                    rptParam.ReportPath = "/BelteRio.OD.Reports/SinavSonucBelgesiRpt_YGS";
                    parms = new ReportParameter[5];
                    parms[0] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
                    // SiniflarXML is sent empty and SiralamaTipi as "0", the same fixed values
                    // used in the STS and written-exam branches below.
                    parms[1] = new ReportParameter("SiniflarXML", "");
                    parms[2] = new ReportParameter("SiralamaTipi", "0");
                    parms[3] = new ReportParameter("UserID", UserID);
                    // Only this YKS branch adds the "isKonuAnalizi" flag, set to "1", giving it
                    // five parameters.
                    parms[4] = new ReportParameter("isKonuAnalizi", "1");

                    break;
                case BelteRio.SNV.Enumeration.SinavTurleri.TFYBSinav:
                case BelteRio.SNV.Enumeration.SinavTurleri.STeoSinav:
                case BelteRio.SNV.Enumeration.SinavTurleri.STSSinav:
                case BelteRio.SNV.Enumeration.SinavTurleri.STSDenemeSinavi:
                    rptParam.ReportPath = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiRpt_A4";
                    parms = new ReportParameter[4];
                    parms[0] = new ReportParameter("SiniflarXML", "");
                    parms[1] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
                    parms[2] = new ReportParameter("SiralamaTipi", "0");
                    parms[3] = new ReportParameter("UserID", UserID);
                    break;
                // Written and trial exams use the same four parameters, in the same order, as the
                // STS group; only the report path differs.
                case BelteRio.SNV.Enumeration.SinavTurleri.YaziliSinav:
                case BelteRio.SNV.Enumeration.SinavTurleri.Deneme:
                    rptParam.ReportPath = "/BelteRio.OD.Reports/YAZILI_SinavSonucBelgesiRpt";
                    parms = new ReportParameter[4];
                    parms[0] = new ReportParameter("SiniflarXML", "");
                    parms[1] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
                    parms[2] = new ReportParameter("SiralamaTipi", "0");
                    parms[3] = new ReportParameter("UserID", UserID);
                    break;
            }

            rptParam.RptParameters = parms;

            // Slashes in the report path become underscores to form the file-name suffix. Example:
            // "/BelteRio.OD.Reports/STS_SinavSonucBelgesiRpt_A4" with UserID "7" gives
            // "7__BelteRio.OD.Reports_STS_SinavSonucBelgesiRpt_A4.pdf". The doubled underscore
            // comes from the separator SetRPTPDFFileName adds.
            String signBelgesi = this.SetRPTPDFFileName(SinavID, UserID, rptParam.ReportPath.Replace("/", "_"));
            if (isOnlyPDF)
            {
                this.Page.Session["ReportParam"] = rptParam;
                new DesktopModules_Reports_ReportExporter().execute(true, this.Page);
            }
            else
            {
                ReportManager manager = new ReportManager(this.Page, rptParam);
                manager.Execute();
            }
            // Returns the path placed in session, whichever branch ran.
            return signBelgesi;
        }
        
        
        /// <summary>
        /// Loads the exam and, for the Yazili4lisiKarması, SBSSinavi and SBSDenemesi types, sends a
        /// header and the exam-student ID to the past-exams report. The PDF and viewer branches
        /// match the other methods.
        /// </summary>
        public void GecmisSinavAnalizi(String SinavID, String SinavOgrenciID, bool isOnlyPDF)
        {
            ReportParameters rptParam = new ReportParameters();
            // The two-slot array is allocated before the type check, and both slots are filled
            // inside it.
            ReportParameter[] parms = new ReportParameter[2];
            BelteRio.SNV.Business.Entities.SinavlarBLL oSinav = new BelteRio.SNV.Business.Entities.SinavlarBLL();
            oSinav.Get(SinavID);
            if (oSinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.Yazili4lisiKarması || oSinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.SBSSinavi
                || oSinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.SBSDenemesi)
            {
                rptParam.ReportPath = "/EVRORIO.ZL.Reports/GecmisSinavlar_Ogrenci_SBS";
               
                parms[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("GecmisSinavAnalizi_YaziliRpt_Header"));
                parms[1] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);


            }
            
            rptParam.RptParameters = parms;
            // The fixed name "GecmisSinavAnalizi" makes the file
            // "<SinavOgrenciID>_GecmisSinavAnalizi.pdf" under the exam's folder.
            this.SetRPTPDFFileName(SinavID, SinavOgrenciID, "GecmisSinavAnalizi");

            if (isOnlyPDF)
            {
                this.Page.Session["ReportParam"] = rptParam;
                new DesktopModules_Reports_ReportExporter().execute(true, this.Page);
            }
            else
            {
                // The viewer path receives the page and the parameters directly, without the
                // "ReportParam" session entry.
                ReportManager manager = new ReportManager(this.Page, rptParam);
                manager.Execute();
            }
        }
        
    }
}
