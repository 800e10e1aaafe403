/*
 * Runs only when the request carries an ID query value. It reads the stored objective codes for
 * that question through SorularBLL and asks the external check service about each code, keeping
 * only the codes it reports as defined. From those it builds a Vitamin URL, adding a value chosen
 * by the user's school group and, when SKSID is present, the booklet order and the exam
 * description. The finished URL is encoded whole, passed as the P parameter to redirect.aspx, and
 * opened in a new browser window by a registered startup script.
 */
using System;
using System.Data;
using System.Web;
using System.IO;
using System.Net;

using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Enumeration;
using System.Xml;
using BelteRio.SNV.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.SB
{
    public class VitaminRedirect : PortalModuleControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without an ID query value the page registers no script and nothing is opened.
            if (Request.QueryString["ID"] != null)
            {
                string _soruID = Request.QueryString["ID"].ToString();
                DataSet _dsSoruKazanimlar = new BelteRio.SB.Business.Entities.SorularBLL().VitaminKazanimlari_Find(_soruID);

                // The base always ends with the question-mark constant, even when no code is
                // appended after it.
                string _vitaminURL = Vitamin.vitaminURL + Vitamin.questionMark;

                // The first parameter name is added only when at least one code row exists; with
                // zero rows the URL goes straight on to the second parameter.
                if (_dsSoruKazanimlar.Tables[0].Rows.Count > 0)
                {
                    _vitaminURL += Vitamin.vitaminParamFirst;
                }
                for (int i = 0; i < _dsSoruKazanimlar.Tables[0].Rows.Count; i++)
                {
                    string _vitaminKazanimKodu = _dsSoruKazanimlar.Tables[0].Rows[i][BelteRio.SB.Business.Entities.SorularBLL.DAL.SP_FIELD_VITAMINKAZANIMKODU].ToString();
                    string _checkVitaminKazanim = Vitamin.vitaminKazanimCheckURL + _vitaminKazanimKodu;
                    // Each code costs one synchronous request, made with the process's default
                    // credentials; a failing request throws out of Page_Load and no script is
                    // registered.
                    WebRequest _webRequest = WebRequest.Create(_checkVitaminKazanim);
                    _webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    WebResponse response = _webRequest.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string newXml = sr.ReadToEnd();
                    response.Close();
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the parser does not fetch external resources that the
                    // response refers to.
                    doc.XmlResolver = null;
                    doc.LoadXml(newXml);
                    XmlNodeList nodes = doc.SelectNodes("/result/curr");

                    // A code counts as defined if any /result/curr node has a name other than
                    // "Objective code is undefined"; a response with no such nodes leaves it out.
                    bool _kazanimVarMi = false;
                    foreach (XmlNode node in nodes)
                    {
                        string _kazanimAdi = node.SelectSingleNode("name").InnerText;
                        if (_kazanimAdi != "Objective code is undefined")
                        {
                            _kazanimVarMi = true;
                            break;
                        }
                    }
                    if (_kazanimVarMi)
                    {
                        // The separator depends on row position, not on how many codes were
                        // already appended: if rows 0 and 2 are defined, the result is code0,
                        // separator, code2.
                        if (i > 0)
                        {
                            _vitaminURL += Vitamin.exclamationMark;
                        }
                        _vitaminURL += _vitaminKazanimKodu;
                    }

                }

                _vitaminURL += Vitamin.vitaminParamSecond;
                // Only OkulGrup.IO gets the IO value; every other group gets the OO value.
                if (currentUser.OkulGrubu == OkulGrup.IO)
                {
                    _vitaminURL += Vitamin.vitaminParamSecondValueIO;
                }
                else
                {
                    _vitaminURL += Vitamin.vitaminParamSecondValueOO;
                }

                // Booklet question, exam question and exam are loaded in that chain to get the
                // order number and the exam description.
                if (Request.QueryString["SKSID"] != null)
                {
                    string _skSorulariID = Request.QueryString["SKSID"].ToString();
                    BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL _skSoru = new BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL();
                    _skSoru.Get(_skSorulariID);
                    _vitaminURL += Vitamin.vitaminParamSira + _skSoru.Sira.ToString();

                    BelteRio.SNV.Business.Entities.SinavSorulariBLL _sinavSoru = new BelteRio.SNV.Business.Entities.SinavSorulariBLL();
                    _sinavSoru.Get(_skSoru.SinavSoruID);
                    BelteRio.SNV.Business.Entities.SinavlarBLL _sinav = new BelteRio.SNV.Business.Entities.SinavlarBLL();
                    _sinav.Get(_sinavSoru.SinavID);
                    // The description is encoded here on its own, and then again as part of the
                    // whole URL below.
                    _vitaminURL += Vitamin.vitaminParamSinavAciklama + Server.UrlEncode(_sinav.SinavAciklamasi);
                }

                // The whole URL becomes the single value of P, so it is encoded as a unit.
                _vitaminURL = Server.UrlEncode(_vitaminURL);

                string _path = Request.Url.AbsoluteUri.Substring(0, Request.Url.AbsoluteUri.IndexOf("bWindowLoader.aspx")) + "DesktopModules/redirect.aspx?P=" + _vitaminURL;

                string script = string.Empty;
                // Sizes the new window to the screen's width and height and places it at the
                // top-left corner.
                script = "  params = 'width='+screen.width;";
                script += "  params += ',height='+screen.height;";
                script += "  params += ',top=0,left=0';";
                script += "  params += ', fullscreen=no';";
                script += "  newwin=window.open('" + _path + "','windowname4', params);";
                // Focuses the new window where the browser supports focus, then calls
                // radCloseNoReloadWindow.
                script += "  if (window.focus) {newwin.focus()};radCloseNoReloadWindow();";


                // The true argument makes ASP.NET wrap the script in script tags; the "Vitamin"
                // key means it is registered once per page.
                Page.ClientScript.RegisterStartupScript(GetType(), "Vitamin", script, true);
            }

        }
    }
}
