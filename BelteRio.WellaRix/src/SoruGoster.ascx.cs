/*
 * Code-behind for an ASP.NET user control that shows one question in rich-text viewers: the
 * question text, a solution, and up to five answer choices in one of several layouts. Every
 * setting is kept in ViewState, so it survives postbacks even though the page calls load() only on
 * the first request. The answer editors come in three named sets of five, each a prefix plus 1 to
 * 5. getCevaplarObjectName turns the current layout into the prefix that FindControl needs, so
 * every answer-related member works only on the set of the active layout. load() clears the
 * control, reads the stored question, applies its layout through SoruGoruntusunuAyarla, sets the
 * editor gallery folders, and then fills the editors and the correct-answer value.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Data;
using CuteEditor;
using System.Text.RegularExpressions;
using BelteRio.Web.ToolboxControls.Component.Editor;
using System.Security.Cryptography;
using System.Data.SqlClient;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using System.Web.UI.WebControls;

public partial class DesktopModules_SB_SoruGoster : PortalModuleControl
{
    /// <summary>
    /// Question type, read from ViewState; it is CevaplamaliTest when never set.
    /// SoruGoruntusunuAyarla uses it to decide which radio button and panel are available.
    /// </summary>
    public SoruTurleri soruTuru
    {
        get
        {
            if (ViewState["SoruGoster_SoruTuru"] == null)
            {
                return SoruTurleri.CevaplamaliTest;
            }
            else
            {
                return (SoruTurleri)ViewState["SoruGoster_SoruTuru"];
            }
        }
        set
        {
            ViewState["SoruGoster_SoruTuru"] = value;
        }
    }

    /// <summary>
    /// Number of answer choices the layout is sized for; it is 4 unless set. Page_Load overwrites
    /// it on every request. SoruGoruntusunuAyarla adds the fifth answer's column table and the
    /// larger editor sizes only when it is 5, but the loops over answer editors always visit all
    /// five.
    /// </summary>
    public int CevapSikSayisi
    {
        get
        {
            if (ViewState["SoruGoster_CevapSikSayisi"] == null)
            {
                return 4;
            }
            else
            {
                return (int)ViewState["SoruGoster_CevapSikSayisi"];
            }
        }
        set
        {
            ViewState["SoruGoster_CevapSikSayisi"] = value;
        }
    }

    /// <summary>
    /// Answer layout kept in ViewState, AltAlta by default. Setting it alone neither moves answer
    /// text nor switches panels; changeCevapGorunum and SoruGoruntusunuAyarla do that.
    /// </summary>
    public CevapYerlesimSekilleri CevapYerlesimSekli
    {
        get
        {
            if (ViewState["SoruGoster_CevapYerlesimSekli"] == null)
            {
                return CevapYerlesimSekilleri.AltAlta;
            }
            else
            {
                return (CevapYerlesimSekilleri)ViewState["SoruGoster_CevapYerlesimSekli"];
            }
        }
        set
        {
            ViewState["SoruGoster_CevapYerlesimSekli"] = value;
        }
    }

    /// <summary>
    /// Collects the file ids of embedded images from the question, the solution and the five answer
    /// editors of the active layout. It splits their joined HTML on the download URL marker, and
    /// that match is case-sensitive.
    /// </summary>
    public string[] ImageIDs
    {
        get
        {
            String str = BViever_SoruMetni.Text + " " + BViever_SoruCozumu.Text + " ";
            // Only the editors of the active layout set are joined; answer text left in the other
            // sets is not searched.
            String objectName = getCevaplarObjectName();
            for (int j = 0; j < 5; j++)
            {
                String controlname = objectName + (j + 1).ToString();
                bViever cevapBag = (bViever)FindControl(controlname);

                str = str + cevapBag.Text + " ";
            }

            // Example: "<img src=\"DownloadImage.Aspx?fileid=42\">" splits into "<img src=\"" and
            // "42\">". The first piece is blanked below and the second becomes "42".
            string[] words = str.Split(new string[] { "DownloadImage.Aspx?fileid=" }, StringSplitOptions.RemoveEmptyEntries);

            // Element 0 is taken as the text before the first marker and blanked, so callers get
            // "" at index 0 and ids from index 1. With no marker in the text, the array holds just
            // this one empty entry.
            words[0] = "";
            for (int i = 1; i < words.Length; i++)
            {
                // Each id runs up to the first double quote after the marker, so the URL has to
                // sit in a double-quoted attribute. Without a quote, IndexOf gives -1 and
                // Substring throws.
                words[i] = words[i].Substring(0, words[i].IndexOf(@""""));
            }

            return words;
        }
    }

    /// <summary>
    /// Plain text of the question, the solution and the five active answer editors, joined with
    /// single spaces and ending in a space.
    /// </summary>
    public string plainText
    {
        get
        {
            String str = BViever_SoruMetni.PlainText + " " + BViever_SoruCozumu.PlainText + " ";
            String objectName = getCevaplarObjectName();
            for (int j = 0; j < 5; j++)
            {
                String controlname = objectName + (j + 1).ToString();
                bViever cevapBag = (bViever)FindControl(controlname);

                str = str + cevapBag.PlainText + " ";
            }
            return str;
        }
    }

    /// <summary>
    /// Id of the question to show; empty string when unset. load() reads stored data only when this
    /// is non-empty.
    /// </summary>
    public string SoruID
    {
        get
        {
            string soruID = string.Empty;
            if (ViewState["SoruGoster_SoruID"] != null)
            {
                soruID = ViewState["SoruGoster_SoruID"].ToString();
            }
            return soruID;
        }
        set
        {
            ViewState["SoruGoster_SoruID"] = value;
        }
    }

    /// <summary>
    /// Raw content bytes of the question editor from GetText, the same form that load() passes back
    /// in through SetText.
    /// </summary>
    public byte[] soruMetni
    {
        get
        {
            return BViever_SoruMetni.GetText();
        }
    }

    public byte[] soruCozumu
    {
        get
        {
            return BViever_SoruCozumu.GetText();
        }
    }

    /// <summary>
    /// Returns the content of answer editor number CevapNo in the active layout set. Only 1 to 5
    /// name a control; any other number finds nothing, and GetText on the null result throws.
    /// </summary>
    public byte[] soruCevabi(int CevapNo)
    {
        String objectName = getCevaplarObjectName();
        bViever objectNameCevap = (bViever)FindControl(objectName + CevapNo.ToString());
        return (objectNameCevap.GetText());
    }

    /// <summary>
    /// Edit state, true until set. The setter pushes the flag to the question, the solution and the
    /// five answer editors of the layout active at that moment, so it has to be reassigned after a
    /// layout change, which SoruGoruntusunuAyarla does.
    /// </summary>
    public bool Enabled
    {
        get
        {
            bool retVal = true;
            if (ViewState["Enabled"] != null)
            {
                retVal = (bool)ViewState["Enabled"];
            }
            return retVal;
        }
        set
        {
            ViewState["Enabled"] = value;
            BViever_SoruMetni.Enabled = value;
            BViever_SoruCozumu.Enabled = value;
            String objectName = getCevaplarObjectName();
            for (int j = 0; j < 5; j++)
            {
                String controlname = objectName + (j + 1).ToString();
                bViever cevapBag = (bViever)FindControl(controlname);
                cevapBag.Enabled = value;
            }
        }
    }

    /// <summary>
    /// Correct answer kept in ViewState; it is SoruCevabiA when unset. load() sets it from stored
    /// data.
    /// </summary>
    public SoruDogruCevaplari DogruCevap
    {
        get
        {
            if (ViewState["SoruGoster_DogruCevap"] != null)
            {
                return (SoruDogruCevaplari)ViewState["SoruGoster_DogruCevap"];
            }
            else
            {
                return SoruDogruCevaplari.SoruCevabiA;
            }
        }
        set
        {
            ViewState["SoruGoster_DogruCevap"] = value;
        }
    }

    /// <summary>
    /// Folder name under the user's KurumID folder that editorSecurity uses to build the editors'
    /// gallery path. An empty value makes editorSecurity do nothing.
    /// </summary>
    public string AktifFolder
    {
        get
        {
            if (ViewState["SoruGoster_AktifFolder"] != null)
            {
                return ViewState["SoruGoster_AktifFolder"].ToString();
            }
            return "";
        }
        set
        {
            // The setter turns *, ", (, ), < and > into spaces before storing, so "a(b)" becomes
            // "a b ". A null value throws at the first Replace. Slashes are kept, so the value can
            // name nested folders.
            string tempAc = value;
            tempAc = tempAc.Replace('*', ' ');
            tempAc = tempAc.Replace('"', ' ');
            tempAc = tempAc.Replace('(', ' ');
            tempAc = tempAc.Replace(')', ' ');
            tempAc = tempAc.Replace('<', ' ');
            tempAc = tempAc.Replace('>', ' ');

            ViewState["SoruGoster_AktifFolder"] = tempAc;
        }
    }


    /// <summary>
    /// CevapSikSayisi is recomputed on every request from the user's school group: 5 for ORTAOKUL,
    /// 4 otherwise. It is set before load() because the sizing in SoruGoruntusunuAyarla reads it.
    /// On postbacks nothing is reloaded, and the ViewState values carry the state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        CevapSikSayisi = currentUser.OkulGrubu == OkulGrup.ORTAOKUL ? 5 : 4;

        if (!Page.IsPostBack)
        {
            load();
        }
    }

    /// <summary>
    /// Radio button handler; it only syncs the two content panels with the radio selection.
    /// </summary>
    protected void SoruRbt_CheckedChanged(object sender, EventArgs e)
    {
        SoruCozumCevapGorunumuAyarla();
    }

    /// <summary>
    /// Prefix of the answer editor set for the current layout. Callers append 1 to 5 and look the
    /// control up with FindControl.
    /// </summary>
    private String getCevaplarObjectName()
    {
        return getCevaplarObjectName((CevapYerlesimSekilleri)CevapYerlesimSekli);
    }

    /// <summary>
    /// AltAlta and all four Sutunlu layouts share the AltAlta editors, because the columned layouts
    /// only add tables inside them. Ikili and YanYana have their own sets, and any other value
    /// falls back to the AltAlta prefix.
    /// </summary>
    private String getCevaplarObjectName(CevapYerlesimSekilleri cevapYerlesimSekli)
    {
        String objectName = "BViever_CevapAltAlta";

        switch ((CevapYerlesimSekilleri)cevapYerlesimSekli)
        {
            case CevapYerlesimSekilleri.AltAlta:
            case CevapYerlesimSekilleri.SutunluIkiSik:
            case CevapYerlesimSekilleri.SutunluUcSik:
            case CevapYerlesimSekilleri.SutunluDortSik:
            case CevapYerlesimSekilleri.SutunluBesSik:
                objectName = "BViever_CevapAltAlta";
                break;
            case CevapYerlesimSekilleri.Ikili:
                objectName = "BViever_CevapIkili";
                break;
            case CevapYerlesimSekilleri.YanYana:
                objectName = "BViever_CevapYanYana";
                break;
            default:
                break;
        }

        return objectName;
    }

    /// <summary>
    /// Creates the folder chain KurumID/AktifFolder through SqlFileStorage and points the gallery
    /// of the question, the solution and the active answer editors at it. It is skipped when
    /// AktifFolder is empty or the control is disabled, and the gallery paths then stay as they
    /// were.
    /// </summary>
    private void editorSecurity()
    {
        if (AktifFolder == "" || !Enabled)
        {
            return;
        }

        // Example: KurumID 7 and AktifFolder "a/b" give "7/a/b", which splits into "7", "a" and
        // "b". Each segment is created under the path returned for the previous one, starting from
        // "/".
        string folderPath = this.currentUser.KurumID + "/" + AktifFolder;
        String[] folderAraPath = folderPath.Split('/');
        String FolderPath = "/";
        SqlFileStorage _fileStorage = new SqlFileStorage(HttpContext.Current);
        for (int i = 0; i < folderAraPath.Length; i++)
        {
            // Line breaks are removed from each segment before it is used as a directory name.
            folderAraPath[i] = folderAraPath[i].Replace("\n", "");
            FolderPath = _fileStorage.CreateDirectory(FolderPath, folderAraPath[i]);
            // A slash is appended between segments but not after the last one, so the final
            // FolderPath ends with the last directory as CreateDirectory returned it.
            if (i < folderAraPath.Length - 1)
            {
                FolderPath = FolderPath + "/";
            }
        }

        // Keeps FolderPath up to, but not including, its last slash. The same path goes to the
        // question, the solution and all five answer editors of the current layout.
        string galleryPath = FolderPath.Substring(0, FolderPath.LastIndexOf("/"));
        BViever_SoruMetni.GalleryPath = galleryPath;
        BViever_SoruCozumu.GalleryPath = galleryPath;
        String objectName = getCevaplarObjectName();
        for (int j = 0; j < 5; j++)
        {
            String controlname = objectName + (j + 1).ToString();
            bViever cevapBag = (bViever)FindControl(controlname);
            cevapBag.GalleryPath = galleryPath;
        }


    }

    /// <summary>
    /// Empties the five answer editors of the layout active on entry, then the question and
    /// solution, and resets the layout to AltAlta before redrawing. Editors in the other layout
    /// sets keep their text.
    /// </summary>
    public void Clear()
    {
        String objectName = getCevaplarObjectName();
        for (int j = 0; j < 5; j++)
        {
            String controlname = objectName + (j + 1).ToString();
            bViever cevapBag = (bViever)FindControl(controlname);
            cevapBag.Text = "";
        }
        BViever_SoruMetni.Text = "";
        BViever_SoruCozumu.Text = "";
        CevapYerlesimSekli = CevapYerlesimSekilleri.AltAlta;
        SoruGoruntusunuAyarla();
    }

    /// <summary>
    /// Switches the answer layout but keeps the answers: text moves index by index from the current
    /// set to the new one, and the old editors are emptied. When both layouts share a prefix, as
    /// AltAlta and SutunluUcSik do, the names match and nothing moves.
    /// </summary>
    public void changeCevapGorunum(CevapYerlesimSekilleri yeniCevapYerlesimSekli)
    {
        string aktifControlName = getCevaplarObjectName();
        string sonrakiControlName = getCevaplarObjectName(yeniCevapYerlesimSekli);

        for (int j = 0; j < 5; j++)
        {
            String controlnameAkt = aktifControlName + (j + 1).ToString();
            String controlnameSon = sonrakiControlName + (j + 1).ToString();
            if (controlnameAkt != controlnameSon)
            {
                bViever cevapSonrakiBag = (bViever)FindControl(controlnameSon);
                bViever cevapAktBag = (bViever)FindControl(controlnameAkt);
                cevapSonrakiBag.Text = cevapAktBag.Text;
                cevapAktBag.Text = "";
            }
        }
        // The new layout is stored only after the old prefix was read. Storing it first would make
        // both names equal, and no text would move.
        CevapYerlesimSekli = yeniCevapYerlesimSekli;
        SoruGoruntusunuAyarla();
    }

    /// <summary>
    /// Applies the current layout. It shows exactly one of the three answer panels, rebuilds the
    /// column tables for the Sutunlu layouts, sizes editors for five choices, sets the radio
    /// buttons by question type and reapplies Enabled.
    /// </summary>
    public void SoruGoruntusunuAyarla()
    {
        PanelCevapSiklariAltAlta.Visible = false;
        PanelCevapSiklariIkili.Visible = false;
        PanelCevapSiklariYanYana.Visible = false;

        String objectName = getCevaplarObjectName();

        // The sizes below are added only when CevapSikSayisi is 5; with 4 choices no height or
        // width is set here.
        switch ((CevapYerlesimSekilleri)CevapYerlesimSekli)
        {
            case CevapYerlesimSekilleri.AltAlta:
                PanelCevapSiklariAltAlta.Visible = true;
                if (CevapSikSayisi == 5)
                {
                    BViever_SoruMetni.Style.Add(HtmlTextWriterStyle.Height, "165px");
                }
                break;
            case CevapYerlesimSekilleri.SutunluIkiSik:
                PanelCevapSiklariAltAlta.Visible = true;
                // Each Sutunlu case first strips the column tables added earlier, so repeated
                // calls do not stack them. The pattern runs case-insensitively from "<table", past
                // an id of CevapYerlesimSekilleriSutunlu2 to 5 in single or double quotes, to the
                // next "</table>". It is applied to the question and to all five AltAlta editors.
                BViever_SoruMetni.Text = Regex.Replace(BViever_SoruMetni.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta1.Text = Regex.Replace(BViever_CevapAltAlta1.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta2.Text = Regex.Replace(BViever_CevapAltAlta2.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta3.Text = Regex.Replace(BViever_CevapAltAlta3.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta4.Text = Regex.Replace(BViever_CevapAltAlta4.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta5.Text = Regex.Replace(BViever_CevapAltAlta5.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);

                // Appends a two-column header table to the question and a two-cell table to
                // answers 1 to 4; answer 5 gets one only when there are five choices. The ids
                // carry the column count so the pattern above can find the tables again.
                BViever_SoruMetni.Text = BViever_SoruMetni.Text + @"<table id='CevapYerlesimSekilleriSutunlu2' style='width:100%' cellspacing=""5"" cellpadding=""0"" border=""0""><tr><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık1</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık2</td></tr></table>";
                BViever_CevapAltAlta1.Text = BViever_CevapAltAlta1.Text + @"<table id='CevapYerlesimSekilleriSutunlu2' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td></tr></table>";
                BViever_CevapAltAlta2.Text = BViever_CevapAltAlta2.Text + @"<table id='CevapYerlesimSekilleriSutunlu2' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td></tr></table>";
                BViever_CevapAltAlta3.Text = BViever_CevapAltAlta3.Text + @"<table id='CevapYerlesimSekilleriSutunlu2' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td></tr></table>";
                BViever_CevapAltAlta4.Text = BViever_CevapAltAlta4.Text + @"<table id='CevapYerlesimSekilleriSutunlu2' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td></tr></table>";
                if (CevapSikSayisi == 5)
                {
                    BViever_SoruMetni.Style.Add(HtmlTextWriterStyle.Height, "165px");
                    BViever_CevapAltAlta5.Text = BViever_CevapAltAlta5.Text + @"<table id='CevapYerlesimSekilleriSutunlu2' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td></tr></table>";
                }
                break;
            case CevapYerlesimSekilleri.SutunluUcSik:
                PanelCevapSiklariAltAlta.Visible = true;
                BViever_SoruMetni.Text = Regex.Replace(BViever_SoruMetni.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta1.Text = Regex.Replace(BViever_CevapAltAlta1.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta2.Text = Regex.Replace(BViever_CevapAltAlta2.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta3.Text = Regex.Replace(BViever_CevapAltAlta3.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta4.Text = Regex.Replace(BViever_CevapAltAlta4.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta5.Text = Regex.Replace(BViever_CevapAltAlta5.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);

                // Same steps as the two-column case but with three columns, the last one set to
                // 34% width.
                BViever_SoruMetni.Text = BViever_SoruMetni.Text + @"<table id='CevapYerlesimSekilleriSutunlu3' style='width:100%' cellspacing=""5"" cellpadding=""0"" border=""0""><tr><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık1</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık2</td><td style=""border-bottom: #000000 thin solid;width:34%;text-align:center;"">Başlık3</td></tr></table>";
                BViever_CevapAltAlta1.Text = BViever_CevapAltAlta1.Text + @"<table id='CevapYerlesimSekilleriSutunlu3' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td style='width:34%;'>Cevap3</td></tr></table>";
                BViever_CevapAltAlta2.Text = BViever_CevapAltAlta2.Text + @"<table id='CevapYerlesimSekilleriSutunlu3' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td style='width:34%;'>Cevap3</td></tr></table>";
                BViever_CevapAltAlta3.Text = BViever_CevapAltAlta3.Text + @"<table id='CevapYerlesimSekilleriSutunlu3' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td style='width:34%;'>Cevap3</td></tr></table>";
                BViever_CevapAltAlta4.Text = BViever_CevapAltAlta4.Text + @"<table id='CevapYerlesimSekilleriSutunlu3' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td style='width:34%;'>Cevap3</td></tr></table>";
                if (CevapSikSayisi == 5)
                {
                    BViever_SoruMetni.Style.Add(HtmlTextWriterStyle.Height, "165px");
                    BViever_CevapAltAlta5.Text = BViever_CevapAltAlta5.Text + @"<table id='CevapYerlesimSekilleriSutunlu3' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td style='width:34%;'>Cevap3</td></tr></table>";
                }
                break;
            case CevapYerlesimSekilleri.SutunluDortSik:
                PanelCevapSiklariAltAlta.Visible = true;
                BViever_SoruMetni.Text = Regex.Replace(BViever_SoruMetni.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta1.Text = Regex.Replace(BViever_CevapAltAlta1.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta2.Text = Regex.Replace(BViever_CevapAltAlta2.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta3.Text = Regex.Replace(BViever_CevapAltAlta3.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta4.Text = Regex.Replace(BViever_CevapAltAlta4.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta5.Text = Regex.Replace(BViever_CevapAltAlta5.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);

                // Same steps with four columns.
                BViever_SoruMetni.Text = BViever_SoruMetni.Text + @"<table id='CevapYerlesimSekilleriSutunlu4' style='width:100%' cellspacing=""5"" cellpadding=""0"" border=""0""><tr><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık1</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık2</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık3</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık4</td></tr></table>";
                BViever_CevapAltAlta1.Text = BViever_CevapAltAlta1.Text + @"<table id='CevapYerlesimSekilleriSutunlu4' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td></tr></table>";
                BViever_CevapAltAlta2.Text = BViever_CevapAltAlta2.Text + @"<table id='CevapYerlesimSekilleriSutunlu4' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td></tr></table>";
                BViever_CevapAltAlta3.Text = BViever_CevapAltAlta3.Text + @"<table id='CevapYerlesimSekilleriSutunlu4' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td></tr></table>";
                BViever_CevapAltAlta4.Text = BViever_CevapAltAlta4.Text + @"<table id='CevapYerlesimSekilleriSutunlu4' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td></tr></table>";
                if (CevapSikSayisi == 5)
                {
                    BViever_SoruMetni.Style.Add(HtmlTextWriterStyle.Height, "165px");
                    BViever_CevapAltAlta5.Text = BViever_CevapAltAlta5.Text + @"<table id='CevapYerlesimSekilleriSutunlu4' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td></tr></table>";
                }
                break;
            case CevapYerlesimSekilleri.SutunluBesSik:
                PanelCevapSiklariAltAlta.Visible = true;
                BViever_SoruMetni.Text = Regex.Replace(BViever_SoruMetni.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta1.Text = Regex.Replace(BViever_CevapAltAlta1.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta2.Text = Regex.Replace(BViever_CevapAltAlta2.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta3.Text = Regex.Replace(BViever_CevapAltAlta3.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta4.Text = Regex.Replace(BViever_CevapAltAlta4.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);
                BViever_CevapAltAlta5.Text = Regex.Replace(BViever_CevapAltAlta5.Text, @"<table(\w|\W)+?id=('CevapYerlesimSekilleriSutunlu[2345]'|""CevapYerlesimSekilleriSutunlu[2345]"")(\w|\W)+?</table>", "", RegexOptions.IgnoreCase);

                // Same steps with five columns.
                BViever_SoruMetni.Text = BViever_SoruMetni.Text + @"<table id='CevapYerlesimSekilleriSutunlu5' style='width:100%' cellspacing=""5"" cellpadding=""0"" border=""0""><tr><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık1</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık2</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık3</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık4</td><td style=""border-bottom: #000000 thin solid;text-align:center;"">Başlık5</td></tr></table>";
                BViever_CevapAltAlta1.Text = BViever_CevapAltAlta1.Text + @"<table id='CevapYerlesimSekilleriSutunlu5' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td><td>Cevap5</td></tr></table>";
                BViever_CevapAltAlta2.Text = BViever_CevapAltAlta2.Text + @"<table id='CevapYerlesimSekilleriSutunlu5' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td><td>Cevap5</td></tr></table>";
                BViever_CevapAltAlta3.Text = BViever_CevapAltAlta3.Text + @"<table id='CevapYerlesimSekilleriSutunlu5' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td><td>Cevap5</td></tr></table>";
                BViever_CevapAltAlta4.Text = BViever_CevapAltAlta4.Text + @"<table id='CevapYerlesimSekilleriSutunlu5' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td><td>Cevap5</td></tr></table>";
                if (CevapSikSayisi == 5)
                {
                    BViever_SoruMetni.Style.Add(HtmlTextWriterStyle.Height, "165px");
                    BViever_CevapAltAlta5.Text = BViever_CevapAltAlta5.Text + @"<table id='CevapYerlesimSekilleriSutunlu5' border='1' style='width:100%'><tr><td>Cevap1</td><td>Cevap2</td><td>Cevap3</td><td>Cevap4</td><td>Cevap5</td></tr></table>";
                }
                break;
            case CevapYerlesimSekilleri.Ikili:
                PanelCevapSiklariIkili.Visible = true;
                if (CevapSikSayisi == 5)
                {
                    // Ikili with five choices makes the question editor 180px high and each answer
                    // editor 70px high.
                    BViever_SoruMetni.Style.Add(HtmlTextWriterStyle.Height, "180px");
                    BViever_CevapIkili1.Style.Add(HtmlTextWriterStyle.Height, "70px");
                    BViever_CevapIkili2.Style.Add(HtmlTextWriterStyle.Height, "70px");
                    BViever_CevapIkili3.Style.Add(HtmlTextWriterStyle.Height, "70px");
                    BViever_CevapIkili4.Style.Add(HtmlTextWriterStyle.Height, "70px");
                    BViever_CevapIkili5.Style.Add(HtmlTextWriterStyle.Height, "70px");
                }
                break;
            case CevapYerlesimSekilleri.YanYana:
                PanelCevapSiklariYanYana.Visible = true;
                if (CevapSikSayisi == 5)
                {
                    // YanYana with five choices makes the question editor 220px high and each
                    // answer editor 60px wide.
                    BViever_SoruMetni.Style.Add(HtmlTextWriterStyle.Height, "220px");
                    BViever_CevapYanYana1.Style.Add(HtmlTextWriterStyle.Width, "60px");
                    BViever_CevapYanYana2.Style.Add(HtmlTextWriterStyle.Width, "60px");
                    BViever_CevapYanYana3.Style.Add(HtmlTextWriterStyle.Width, "60px");
                    BViever_CevapYanYana4.Style.Add(HtmlTextWriterStyle.Width, "60px");
                    BViever_CevapYanYana5.Style.Add(HtmlTextWriterStyle.Width, "60px");
                }
                break;
        }

        // Both radios are cleared first, so only the one picked by question type ends up checked.
        SoruRbt.Checked = false;
        CevapRpt.Checked = false;

        // Test questions start on the answer-choices panel with both radios usable. Other types
        // show the solution panel, and the answer-choices radio is disabled.
        if ((SoruTurleri)soruTuru == SoruTurleri.CevaplamaliTest)
        {
            SoruRbt.Checked = true;
            SoruRbt.Enabled = true;
            CevapRpt.Enabled = true;
        }
        else
        {
            //Sadece Cevap Resim Soru Cözüm Var.
            CevapRpt.Checked = true;
            SoruRbt.Enabled = false;
            CevapRpt.Enabled = true;
        }
        // Re-runs the Enabled setter so the stored flag reaches the answer editors of the layout
        // just applied.
        Enabled = Enabled;
        SoruCozumCevapGorunumuAyarla();
    }

    /// <summary>
    /// Loads the question named by SoruID into the control. Clear() runs first, then the question's
    /// layout and type are read, so the display is set up before any content is written into the
    /// editors. With an empty SoruID it only shows an empty AltAlta layout, with the type and
    /// correct answer held in ViewState.
    /// </summary>
    public void load()
    {
        Clear();

        SoruIcerikleriBLL soruIcerikleriBLL = new SoruIcerikleriBLL();
        SorularBLL sorularBLL = new SorularBLL();
        if (SoruID != string.Empty)
        {
            soruIcerikleriBLL.get(SoruID);
            sorularBLL.GetByID(SoruID);
            // Layout and type come from the question record and are stored before
            // SoruGoruntusunuAyarla runs, so the matching editor set is shown and filled.
            CevapYerlesimSekli = sorularBLL.CevapYerlesimSekili;
            soruTuru = sorularBLL.SoruTuru;
        }

        // Runs again even though Clear() already ran it, because the layout and type may have
        // changed from the stored question.
        SoruGoruntusunuAyarla();
        // Run once the stored layout is applied, so the answer gallery path goes to the answer
        // editors that layout shows.
        editorSecurity();

        if (SoruID != string.Empty)
        {
            if (soruIcerikleriBLL.SoruIcerik != null)
            {
                BViever_SoruMetni.SetText(soruIcerikleriBLL.SoruIcerik);
            }

            if (soruIcerikleriBLL.SoruCozumu != null)
            {
                BViever_SoruCozumu.SetText(soruIcerikleriBLL.SoruCozumu);
            }

            // True/false questions take DogruCevap from IsDogru alone, Dogru when true and
            // CevapYok otherwise; no answer rows are read for them.
            if (sorularBLL.SoruTuru == SoruTurleri.DogruYanlis)
            {
                DogruCevap = (soruIcerikleriBLL.IsDogru) ? SoruDogruCevaplari.Dogru : SoruDogruCevaplari.CevapYok;
            }
            else
            {
                String objectName = getCevaplarObjectName();
                SoruCevaplariBLL soruCevaplariBLL = new SoruCevaplariBLL();
                DataSet ds = soruCevaplariBLL.find(SoruID);

                // Row i fills editor i+1 of the active set, so answers appear in the DataSet's row
                // order, and only editors 1 to 5 exist. A row with null content leaves its editor
                // as the layout set it up.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    String controlname = objectName + (i + 1).ToString();
                    if (ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value)
                    {
                        ((bViever)FindControl(controlname)).SetText(
                            (byte[])ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                    }
                    // The row whose id equals the content's SoruCevaplariID is the correct one,
                    // and its position gives DogruCevap as 1 + i. For example, the third row (i =
                    // 2) gives underlying value 3.
                    if (ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_SORUCEVAPLARIID].ToString() == soruIcerikleriBLL.SoruCevaplariID)
                    {
                        DogruCevap = (SoruDogruCevaplari)(1 + i);
                    }
                }
                // A null SoruCevaplariID means no correct answer is stored. If it is set but
                // matches no row, DogruCevap keeps its earlier value.
                if (soruIcerikleriBLL.SoruCevaplariID == null)
                {
                    DogruCevap = SoruDogruCevaplari.CevapYok;
                }
            }
        }
    }

    /// <summary>
    /// Shows the answer-choices panel when SoruRbt is checked and the solution panel when CevapRpt
    /// is checked; both are hidden when neither is checked.
    /// </summary>
    private void SoruCozumCevapGorunumuAyarla()
    {
        PanelSoruCevaplari.Visible = SoruRbt.Checked;
        PanelSoruCozumu.Visible = CevapRpt.Checked;
    }

}
