/*
 * Renders one question into this user control as HTML meant for Word: the question text, the
 * answer choices, the answer key, the solution and, optionally, learning outcomes. Both load
 * overloads build a SoruYapisi, one from the caller and one from the business layer, and pass it
 * to writeSoruMetniAndSiklari. That method hides every choice panel, shows the one the layout
 * selects, and rewrites alignment markup through tagReplaceForWord. For the Face layouts,
 * getTableRow finds a table embedded in the HTML by id, stores it in the shared tableNode field
 * and turns its first row into cells of a literal table. When isZipFile is set, images referenced
 * in stored HTML are written under zipFilePath and their URLs are rewritten to a relative images
 * folder.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Text;
using System.Web;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.SB.Data;
using BelteRio.GNL.Enumeration;
using MIL.Html;
using BelteRio.SB.Business.App_Entities;
using BelteRio.Web.ToolboxControls.Component.Editor;
using HtmlElement = MIL.Html.HtmlElement;

public partial class SoruViewerWord : System.Web.UI.UserControl {
    #region Fields

    /// <summary>
    /// Starts at 4 but is overwritten with the real choice count by both load overloads before any
    /// layout code reads it.
    /// </summary>
    private int _CevapSikSayisi = 4;

    private string _SoruID = string.Empty;

    private string _SinavKitapcikSoruID = string.Empty;

    /// <summary>
    /// Directory that getModifiedTextForZipFile writes image files into; it is used only when
    /// isZipFile is true.
    /// </summary>
    private string _zipFilePath = "";

    /// <summary>
    /// Kept as numeric text that is cast to the CevapSikHizalama enum. Code that converts it
    /// requires a string Convert.ToInt16 can parse.
    /// </summary>
    private string _CevapSikHizalama = "0";

    private SoruTurleri _soruTuru = SoruTurleri.DogruYanlis;

    /// <summary>
    /// Kinds of cell in the Face-layout table. Each kind gets its own width in
    /// returnSutunluTdString: a fixed 0.8cm letter column, the choice value columns, and the spacer
    /// columns between values.
    /// </summary>
    private enum sutunluTableColumnTypes
    {
        ABCDEColumn = 1, 
        ValuesColumn = 2, 
        SeperateColumn = 3
    }
    #endregion

    #region Properties

    public SoruTurleri SoruTuru {
        get { return _soruTuru; }
        set { _soruTuru = value; }
    }

    public bool IsSoruDogru { get; set; }

    public bool isCozumWrite { get; set; }

    public bool isZipFile { get; set; }

    public int CevapSikSayisi
    {
        get { return _CevapSikSayisi; }
        set { _CevapSikSayisi = value; }
    }

    public int SoruSirasi { get; set; }

    public string SoruID
    {
        get { return _SoruID; }
        set { _SoruID = value; }
    }

    public string SinavKitapcikSoruID {
        get { return _SinavKitapcikSoruID == null ? string.Empty : _SinavKitapcikSoruID; }
        set { _SinavKitapcikSoruID = value; }
    }

    public string zipFilePath {
        get { return _zipFilePath; }
        set { _zipFilePath = value; }
    }

    public string CevapSikHizalama {
        get { return _CevapSikHizalama; }
        set { _CevapSikHizalama = value; }
    }

    /// <summary>
    /// Maps the alignment setting to an HTML valign value. An empty setting gives "top", Yukardan
    /// gives "top", and Ortadan gives "middle". Any other number falls through and returns an empty
    /// string, so the cell carries an empty valign attribute.
    /// </summary>
    protected string CevapNoHizalamaValign
    {
        get{
                string val =string.Empty;
                if ( CevapSikHizalama == string.Empty)
                {
                    val = "top"; 
                }
                else if (Convert.ToInt16(CevapSikHizalama) == (int)BelteRio.SB.Enumeration.CevapSikHizalama.Yukardan) { val = "top"; }
                else if (Convert.ToInt16(CevapSikHizalama) == (int)BelteRio.SB.Enumeration.CevapSikHizalama.Ortadan) { val = "middle"; }
               
                return val;
            }
    }
    #endregion
    #region Load Methods

    protected void Page_Load(object sender, EventArgs e) {

    }

    /// <summary>
    /// load metodu istenen kaynaktan soru goruntuler.
    /// </summary>
    /// <param name="soruYapisi">
    /// soru yapisi
    /// </param>
    public void load(SoruYapisi soruYapisi) {
        // The choice count comes from the supplied list itself, and null entries are counted too.
        CevapSikSayisi = soruYapisi.CevapSiklari.Count;
        SoruID = soruYapisi.SoruID;

        // This overload always numbers the question "1.". The database overload uses SoruSirasi
        // instead.
        tdSoruNo.InnerText = "1.";

        string mHtml = string.Empty;

        if (soruYapisi.SoruIcerik != null) {
            mHtml = soruYapisi.SoruIcerik;

        }

        this.SoruTuru = soruYapisi.SoruTuru;
        writeSoruMetniAndSiklari(mHtml, soruYapisi);

        // The answer key and solution are filled only when no exam booklet question ID is set.
        if (this.SinavKitapcikSoruID == string.Empty) {

            this.PanelSoruCozumu.Visible = isCozumWrite;
            // DogruCevap is zero-based here: 0 + 65 gives 'A' and 2 + 65 gives 'C'. The database
            // overload instead adds 64 to a one-based Sira.
            this.tdDogruCevap.InnerText = ((char)(soruYapisi.DogruCevap + 65)).ToString();
            this.tdTasnifNo.InnerText = soruYapisi.SoruTasnifNo;
            this.tdBilgisayarNo.InnerText = soruYapisi.BilgisayarNo.ToString();
            this.tdSoruCozumu.InnerHtml = soruYapisi.SoruCozumu;
            // SoruCozumu must not be null here, because Length is read directly.
            trSoruCozumu.Visible = (soruYapisi.SoruCozumu.Length > 0);

        }

       
    }

    /// <summary>
    /// Shared rendering step for both load overloads. For the AltAlta, Ikili and YanYana layouts it
    /// fills the fixed cells numbered 1 to 5 that the markup declares, so at most five choices can
    /// be shown. For the Face layouts it builds a table string into sutunluPH.
    /// </summary>
    private void writeSoruMetniAndSiklari(string mhtml, SoruYapisi soruYapisi) {

        // Choice letters and vertical alignment are applied to the fixed cells only for
        // multiple-choice questions. This runs before the cells receive their content.
        if (soruYapisi.SoruTuru == SoruTurleri.CokluSecmeli)
            loadSecenekNoTexts();

        string soruMetni = tagReplaceForWord(mhtml);

        // All panels are hidden first, so only the panel picked below, plus the true/false panel
        // when it applies, ends up visible.
        PanelCevapSiklariAltAlta.Visible = false;
        PanelCevapSiklariIkili.Visible = false;
        PanelCevapSiklariYanYana.Visible = false;
        PanelCevapSiklariSutunlu.Visible = false;
        PanelCevapSiklariDogruYanlis.Visible = false;


               
        // The prefix defaults to AltAlta so that a layout value outside this switch still has cell
        // IDs to fill.
        string sprefix = "tdCevapAltAlta";
        switch (soruYapisi.CevapYerlesimSekli) 
        {
            case CevapYerlesimSekilleri.AltAlta:
                this.PanelCevapSiklariAltAlta.Visible = true;
                sprefix = "tdCevapAltAlta";
                break;
            case CevapYerlesimSekilleri.Ikili:
                this.PanelCevapSiklariIkili.Visible = true;
                sprefix = "tdCevapIkili";
                break;
            case CevapYerlesimSekilleri.YanYana:
                this.PanelCevapSiklariYanYana.Visible = true;
                // The width shrinks with five choices so the row keeps roughly the same total
                // width: 5 × 64 = 320px against 4 × 85 = 340px. The width is set on all five
                // cells, including unused ones.
                string swidth = CevapSikSayisi == 5 ? "64px" : "85px";
                sprefix = "tdCevapYanYana";
                for (int i=1;i<=5;i++)
                    ((HtmlTableCell)this.FindControl(sprefix + i.ToString())).Style.Add(HtmlTextWriterStyle.Width, swidth);

                break;
            case CevapYerlesimSekilleri.FaceAltAlta:
            case CevapYerlesimSekilleri.FaceIkili:
            case CevapYerlesimSekilleri.FaceUcLu:
            case CevapYerlesimSekilleri.FaceYanYana:
                this.PanelCevapSiklariSutunlu.Visible = true;
                break;
        }

        // This is independent of the layout switch, so a true/false question can show its panel
        // alongside a choice panel.
        if (soruYapisi.SoruTuru == SoruTurleri.DogruYanlis) {
            this.PanelCevapSiklariDogruYanlis.Visible = true;
        }

        if (!this.PanelCevapSiklariSutunlu.Visible) {
            this.tdSoruMetni.InnerHtml = soruMetni;
            for (int i = 0; i < soruYapisi.CevapSiklari.Count; i++)
            {
                string linkCevapId = sprefix + (i + 1).ToString();
                // Null choices leave their cell untouched. A choice index above 5 has no matching
                // cell, so FindControl returns null.
                if (soruYapisi.CevapSiklari[i] != null)
                {
                    ((System.Web.UI.HtmlControls.HtmlTableCell)FindControl(linkCevapId)).InnerHtml = tagReplaceForWord(soruYapisi.CevapSiklari[i]);
                }
          
            }
         
        }
        else {
            this.tdSoruMetni.InnerHtml = soruMetni;
            // Layout of the built table: a header row taken from the table inside the question
            // text, a thin spacer row, then one row per choice that starts with its letter.
            string htmlTable = "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" class=\"body\">";
            MIL.Html.HtmlDocument document = MIL.Html.HtmlDocument.Create(soruMetni);
            // The header's letter cell holds only a non-breaking space. getTableRow also sets
            // tableNode here as a side effect, and the check below depends on that.
            htmlTable += "<tr class=\"pbrk\">" + returnSutunluTdString(soruYapisi.CevapYerlesimSekli, true, sutunluTableColumnTypes.ABCDEColumn) + "&nbsp;</td>" + getTableRow(soruYapisi.CevapYerlesimSekli, document.Nodes, true) + "</tr>";

              // The spacer row's colspan is derived from the enum's numeric value n as 2 × (n −
              // 2). For example, a value of 6 gives 4 and then 8.
              int colCount = ((int)soruYapisi.CevapYerlesimSekli) - 4 + 2;
              colCount = colCount + colCount - 1 + 1;
              htmlTable += "<tr style='height:0.1cm'><td colspan=" + colCount.ToString() +  " ></td></tr>";
            
            // This must run before the choice loop, because each later getTableRow call overwrites
            // tableNode with the table found in that choice.
            if (this.tableNode != null) {
                // Once its first row is used as the header, the embedded table is dropped from the
                // displayed question text, along with everything after it.
                this.tdSoruMetni.InnerHtml = removeSutunluTable(soruMetni, soruYapisi.CevapYerlesimSekli);
            }
            for (int i = 0; i < soruYapisi.CevapSiklari.Count; i++) {
                if (soruYapisi.CevapSiklari[i] != null) {
                    soruMetni = soruYapisi.CevapSiklari[i];
                }
                else {
                    soruMetni = string.Empty;
                }
                document = MIL.Html.HtmlDocument.Create(soruMetni);
                // Each choice must hold its own table with the same id. Without one, getTableRow
                // returns an empty string and the row keeps only its letter, e.g. "B)" for index
                // 1.
                htmlTable += "<tr class=\"pbrk\">" + returnSutunluTdString(soruYapisi.CevapYerlesimSekli, false, sutunluTableColumnTypes.ABCDEColumn) + Convert.ToString((char)(i + 65)) + ")</td>" + getTableRow(soruYapisi.CevapYerlesimSekli, document.Nodes, false) + "</tr>";

            }
            htmlTable += "</table>";
            this.sutunluPH.Controls.Add(new System.Web.UI.LiteralControl(htmlTable));
        }

    }


    /// <summary>
    /// The order matters. The specific p tags are rewritten first, using single quotes, so the
    /// generic align="…" replacements further down no longer match them. For example, &lt;p
    /// align="center"&gt; becomes &lt;p align='center' class='body'&gt;, while &lt;td
    /// align="center"&gt; becomes &lt;td style="text-align:center;"&gt;.
    /// </summary>
    private string tagReplaceForWord(string html) {
        html = html.Replace("<p align=\"center\">", "<p align='center' class='body'>");
        html = html.Replace("<p align=\"left\">", "<p align='left' class='body'>");
        html = html.Replace("<p align=\"right\">", "<p align='right' class='body'>");
        html = html.Replace("<div align=\"center\">", "<div style=\"text-align:center;\">");
        html = html.Replace("<div align=\"left\">", "<div style=\"text-align:left;\">");
        html = html.Replace("<div align=\"right\">", "<div style=\"text-align:right;\">");
        html = html.Replace("<p>", "<p class='body'>");
        html = html.Replace("align=\"center\"", "style=\"text-align:center;\"");
        html = html.Replace("align=\"left\"", "style=\"text-align:left;\"");
        html = html.Replace("align=\"right\"", "style=\"text-align:right;\"");
        return html;
    }

    /// <summary>
    /// Returns only an opening td tag with inline styles, so callers append the content and
    /// "&lt;/td&gt;". Header cells get a width that depends on the column type. Body cells get a
    /// vertical alignment, which requires CevapSikHizalama to parse as a number.
    /// </summary>
    private string returnSutunluTdString(CevapYerlesimSekilleri cevapYerlesimSekli, bool isHeader, sutunluTableColumnTypes columnType) {
        string s = "<td style='font-family:Arial;font-size:9pt;line-height:normal;";
        if (isHeader) {
            switch (columnType)
            {
                case sutunluTableColumnTypes.ABCDEColumn:
                    s += "width:0.8cm;";
                    break;
                case sutunluTableColumnTypes.ValuesColumn:
                    s += "width:" + getCevapColumnWidth(cevapYerlesimSekli) + ";";
                    // Only value columns in the header are underlined. removeTdTags strips any <u>
                    // tags from the header text.
                    s += "border-bottom: #000000 thin solid;";
                    break;
                case sutunluTableColumnTypes.SeperateColumn:
                    s += "width:" + getSeperateColumnWidth(cevapYerlesimSekli) + ";";
                    break;
            }
            s += "text-align:center;";
        }
        else {
            switch ((CevapSikHizalama)Convert.ToInt16(this.CevapSikHizalama)) {
                case BelteRio.SB.Enumeration.CevapSikHizalama.Yukardan:
                    s += "vertical-align:top;";
                    break;
                case BelteRio.SB.Enumeration.CevapSikHizalama.Ortadan:
                    s += "vertical-align:middle;";
                    break;
            }
        }
        s += "'>";
        return s;
    }

    /// <summary>
    /// Wider value columns go with fewer columns per row: 3cm for FaceAltAlta down to 1.2cm for
    /// FaceYanYana. Any other layout gets "0cm".
    /// </summary>
    private string getCevapColumnWidth(CevapYerlesimSekilleri cevapYerlesimSekli)
    {
        switch (cevapYerlesimSekli)
        {
            case CevapYerlesimSekilleri.FaceAltAlta:
                return "3cm";
            case CevapYerlesimSekilleri.FaceIkili:
                return "2cm";
            case CevapYerlesimSekilleri.FaceUcLu:
                return "1.5cm";
            case CevapYerlesimSekilleri.FaceYanYana:
                return "1.2cm";
        }
        return "0cm";
    }

    /// <summary>
    /// Spacer widths shrink in the same order as the value widths, with "0cm" for any non-Face
    /// layout.
    /// </summary>
    private string getSeperateColumnWidth(CevapYerlesimSekilleri cevapYerlesimSekli)
    {
        switch (cevapYerlesimSekli)
        {
            case CevapYerlesimSekilleri.FaceAltAlta:
                return "1.2cm";
            case CevapYerlesimSekilleri.FaceIkili:
                return "0.6cm";
            case CevapYerlesimSekilleri.FaceUcLu:
                return "0.4cm";
            case CevapYerlesimSekilleri.FaceYanYana:
                return "0.3cm";
        }
        return "0cm";
    }


    /// <summary>
    /// Keeps only the inner HTML of one td. It cuts from the first "&lt;td" through its closing
    /// "&gt;" and up to the last "&lt;/td&gt;". For example, a header cell &lt;td
    /// width="9"&gt;&lt;u&gt;x&lt;/u&gt;&lt;/td&gt; becomes "x". The match is case-sensitive, and
    /// any missing marker returns the text as it stands at that point.
    /// </summary>
    private string removeTdTags(string tdHtml,bool isHeader)
    {
        string xx = tdHtml.Trim();
        int stag = xx.IndexOf("<td");
        if (stag == -1)
        {
            return xx;
        }
        stag = xx.IndexOf(">", stag);
        if (stag == -1)
        {
            return xx;
        }
        xx = xx.Substring(stag + 1);
        stag = xx.LastIndexOf("</td>");
        if (stag == -1)
        {
            return xx;
        }
        xx = xx.Substring(0, stag);
        if (isHeader)
        {
            xx = xx.Replace("<u>", "").Replace("</u>", "");
            xx = xx.Replace("<U>", "").Replace("</U>", "");
        }
        return xx;
    }

    
    /// <summary>
    /// The remove sutunlu table.
    /// </summary>
    /// <param name="html">
    /// The html. 
    /// </param>
    /// <param name="cevapYerlesimSekli">
    /// The cevap yerlesim sekli. 
    /// </param>
    /// <returns>
    /// The <see cref="string"/>. 
    /// </returns>
    private string removeSutunluTable(string html, CevapYerlesimSekilleri cevapYerlesimSekli) {
        // The id is the layout's enum description with underscores removed, the same key findTable
        // matches on.
        string sTag = "id=\"" + BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(CevapYerlesimSekilleri), cevapYerlesimSekli).Replace("_", "") + "\"";
        int startIndex = html.IndexOf(sTag);
        if (startIndex == -1) return html;
        // The search runs back from the id to the nearest "<table", so the cut begins at the
        // opening tag of the table that carries the id.
        int tableStart = html.Substring(0, startIndex).LastIndexOf("<table");
        if (tableStart == -1) return html;
        string xx = html.Substring(0, tableStart);
        return xx;
    }

    /// <summary>
    /// load metodu veritabanindan soru goruntuler.
    /// </summary>
    public void load() {
        SoruIcerikleriBLL soruIcerikBLL = new SoruIcerikleriBLL();
        SorularBLL soruBLL = new SorularBLL();

        // Loads the question content and the question record by SoruID, which must be set before
        // this overload is called.
        soruIcerikBLL.get(SoruID);
        soruBLL.GetByID(SoruID);

        SoruCevaplariBLL cevapBLL = new SoruCevaplariBLL();
        DataSet dsCevap = new DataSet();

        // Without a booklet question ID the choices come from the question itself; otherwise they
        // come from that booklet's copy.
        if (this.SinavKitapcikSoruID == string.Empty)
            dsCevap = cevapBLL.find(SoruID);
        else
            dsCevap = cevapBLL.FindBySinavKitapcikSoruID(SinavKitapcikSoruID);

        string soruMetni = string.Empty;

        if (soruIcerikBLL.SoruIcerik != null && soruIcerikBLL.SoruIcerik.Length > 0) {
            // Zip export turns embedded image links into local files. Otherwise the stored bytes
            // are converted for the page.
            if (isZipFile)
                soruMetni = getModifiedTextForZipFile(soruIcerikBLL.SoruIcerik);
            else
                soruMetni = bViever.getModifiedText(soruIcerikBLL.SoruIcerik, this.Page);
        }


        this.tdSoruNo.InnerText = this.SoruSirasi.ToString() + ".";

        string cevapIcerik;

        SoruYapisi soruYapisi = new SoruYapisi();
        for (int i = 0; i < dsCevap.Tables[0].Rows.Count; i++) {
            cevapIcerik = string.Empty;

            // A choice whose content is DBNull is still added, as an empty string, so choice
            // positions and the count are kept.
            if (dsCevap.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value) {
                if (isZipFile)
                    cevapIcerik = getModifiedTextForZipFile((byte[])dsCevap.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                else
                    cevapIcerik = bViever.getModifiedText((byte[])dsCevap.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK], this.Page);
            }
                
            soruYapisi.CevapSiklari.Add(cevapIcerik);
        }
        CevapSikSayisi = soruYapisi.CevapSiklari.Count;
        soruYapisi.CevapYerlesimSekli = soruBLL.CevapYerlesimSekili;
        soruYapisi.SoruTuru = soruBLL.SoruTuru;
        this.SoruTuru = soruBLL.SoruTuru;

        // IsSoruDogru is updated only for true/false questions and keeps its previous value
        // otherwise.
        if (soruYapisi.SoruTuru == SoruTurleri.DogruYanlis) {
            this.IsSoruDogru = soruIcerikBLL.IsDogru;
        }

        
        writeSoruMetniAndSiklari(soruMetni, soruYapisi);

        this.PanelSoruCozumu.Visible = isCozumWrite;
        this.tdTasnifNo.InnerText = soruBLL.SoruTasnifNo;
        this.tdBilgisayarNo.InnerText = soruBLL.BilgisayarNo.ToString();
        this.tdSoruTuru.InnerText= soruBLL.SoruSinifi.ToString();
        this.tdZorlukDerecesi.InnerText = ((int)soruBLL.ZorlukDerecesi).ToString();
        if (soruIcerikBLL.SoruCozumu == null) {
            tdSoruCozumu.InnerHtml = "";
        }
        else if (isZipFile)
            tdSoruCozumu.InnerHtml = getModifiedTextForZipFile(soruIcerikBLL.SoruCozumu);
        else
            tdSoruCozumu.InnerHtml = bViever.getModifiedText(soruIcerikBLL.SoruCozumu, this.Page);
        // The solution row shows only when stored solution bytes exist and are non-empty.
        trSoruCozumu.Visible = (soruIcerikBLL.SoruCozumu != null && soruIcerikBLL.SoruCozumu.Length > 0);

        //LoadDogruCevap  
        if (soruIcerikBLL.SoruCevaplariID != "") {
            SoruCevaplariBLL soruCevapBLL = new SoruCevaplariBLL();
            System.Data.DataRow dataRow = new SoruCevaplariDAL().GetByID(soruIcerikBLL.SoruCevaplariID);
            if (dataRow != null) {
                soruCevapBLL.ConvertToEntity(dataRow);
                // Sira is one-based here: 1 + 64 gives 'A' and 3 + 64 gives 'C'.
                this.tdDogruCevap.InnerText = ((char)(soruCevapBLL.Sira + 64)).ToString();
            }
        }

        if (isCozumWrite) {
            string koz = string.Empty;
            string konu = string.Empty;
            // Learning outcomes are listed only when the solution is written and the query string
            // has a K value. K must parse as a short and is cast to EgitimYillari. When K is
            // absent, koz stays empty and the row is hidden.
            if (Request.QueryString["K"] != null) {
                DataSet ds = new SorularBLL().FindSoruKazanimlari(SoruID, (EgitimYillari)Convert.ToInt16(Request.QueryString["K"].ToString()));

                SorularBLL Sb = new SorularBLL();
                Sb.GetByID(SoruID);
                BelteRio.KA.Business.DugumBLL dugum = new BelteRio.KA.Business.DugumBLL();
                konu = dugum.GetFullDugumName(Sb.DugumID);

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                    // A value of -1 in the selected column marks an outcome to list, and the cast
                    // requires that column to hold an int.
                    if ((int)ds.Tables[0].Rows[i][SorularBLL.DAL.FIELD_ISSELECTED] == -1) {
                        koz += ds.Tables[0].Rows[i][BelteRio.KA.Business.KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].ToString() + "<br>";
                    }
                }
            }
            if (koz == "") {
                trKazanimlar.Visible = false;
            }
            else {
                trKazanimlar.Visible = true;
                // The topic name is shown in bold, followed by one line per selected outcome.
                tdKazanimlar.InnerHtml = "<strong>" + konu + "</strong>" + "<br>" + koz;
            }
        }
    }

    /// <summary>
    /// The get modified text for zip file.
    /// </summary>
    /// <param name="dBytes">
    /// The d bytes. 
    /// </param>
    /// <returns>
    /// The <see cref="string"/>. 
    /// </returns>
    private string getModifiedTextForZipFile(byte[] dBytes) {
        UTF8Encoding utf8 = new UTF8Encoding();
        string mText;
        // Null or empty content yields an empty string, and no files are written.
        if (dBytes == null || dBytes.Length == 0) {
            mText = "";
        }
        else {
            mText = utf8.GetString(dBytes);

            // Index 0 of the ID list is always blank, so the loop starts at 1. Duplicate IDs are
            // removed so each image is fetched and written once.
            string[] stringSeparators = GetUnique(getSoruImageIDs(mText));
            for (int dage = 1; dage < stringSeparators.Length; dage++) {
                // Each ID token must be at least 36 characters long, or Substring throws.
                string fileID = stringSeparators[dage].Substring(0, 36);
                ImagesBLL imgBLL = new ImagesBLL();

                imgBLL.Get(fileID);

                if (imgBLL.FileData != null) {
                    string filename = imgBLL.FileName.Replace(" ", "");
                    string path = System.IO.Path.Combine(zipFilePath, fileID + filename);
                    // FileMode.Create overwrites an existing file with the same name in
                    // zipFilePath.
                    System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, FileAccess.ReadWrite);
                    System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
                    writer.Write((byte[])imgBLL.FileData);
                    writer.Close();
                    string relativeFilePath = "images\\";
                    // Worked example: src="/DesktopModules/SB/DownloadImage.Aspx?fileid=X" becomes
                    // src="images\?fileid=X", then src="images\X", then src="images\X" followed by
                    // the file name. Images whose FileData is null keep their original URL.
                    mText = mText.Replace("[ServerDownloadPath]/DownloadImage.Aspx", relativeFilePath);
                    mText = mText.Replace("src=\"" + "/DesktopModules/SB/DownloadImage.Aspx", "src=\"" + relativeFilePath);
                    mText = mText.Replace("?fileid=", "");
                    mText = mText.Replace(stringSeparators[dage], fileID + filename);
                }
            }
        }
        return mText;
    }

    /// <summary>
    /// Drops repeated strings and keeps the first occurrence of each, in input order, so the blank
    /// entry at index 0 stays first.
    /// </summary>
    private string[] GetUnique(string[] list) {
        List<string> result = new List<string>();
        foreach (string value in list)
        {
            if (!result.Contains(value))
            {
                result.Add(value);
            }
        }
        return result.ToArray();
    }

    /// <summary>
    /// Returns the text found after each download-image marker, cut at the next double quote. Each
    /// marker must be followed by a closing quote, because IndexOf returning -1 makes Substring
    /// throw.
    /// </summary>
    public string[] getSoruImageIDs(string s) {
        string[] xx = s.Split(new string[] { "DownloadImage.Aspx?fileid=" }, StringSplitOptions.RemoveEmptyEntries);
        // The first piece is normally the text before the first marker. It is blanked so callers
        // can skip it.
        xx[0] = "";
        for (int stage = 1; stage < xx.Length; stage++)
            xx[stage] = xx[stage].Substring(0, xx[stage].IndexOf("\""));
        return xx;
    }

    /// <summary>
    /// Turns the first row of the layout's table in the given nodes into alternating value and
    /// spacer cells. Three cells produce value, spacer, value, spacer, value. The found table, or
    /// null, is stored in tableNode for writeSoruMetniAndSiklari. If no table or row is found, an
    /// empty string is returned.
    /// </summary>
    private string getTableRow(CevapYerlesimSekilleri cevapYerlesimSekli, MIL.Html.HtmlNodeCollection nodes, bool isHeader) {
        string html = string.Empty;

        tableNode = findTable(cevapYerlesimSekli, nodes);

        if (tableNode != null) {
            HtmlNode node = findRowNode(((HtmlElement)tableNode).Nodes);
            if (node != null) {
                int stage = 0;
                string sutunluTd;
                foreach (HtmlNode innerNode in ((HtmlElement)node).Nodes) {
                    sutunluTd = returnSutunluTdString(cevapYerlesimSekli, isHeader, sutunluTableColumnTypes.ValuesColumn);
                    sutunluTd += removeTdTags(innerNode.HTML, isHeader) + "</td>";
                    // The pre-increment compares the count of cells already emitted with the
                    // total, so no spacer follows the last cell.
                    if (++stage < ((HtmlElement)node).Nodes.Count)
                    {
                        sutunluTd += returnSutunluTdString(cevapYerlesimSekli, isHeader, sutunluTableColumnTypes.SeperateColumn) + "</td>";

                    }
                    html += sutunluTd;
                }

                return html;
            }
        }
        return html;
    }

    /// <summary>
    /// Holds the most recent getTableRow result across calls within one render.
    /// </summary>
    private HtmlNode tableNode = null;

    /// <summary>
    /// Depth-first search for the element whose id matches the layout key. Only elements without an
    /// id are searched inside: an element with a different id is skipped together with its
    /// children.
    /// </summary>
    private HtmlNode findTable(CevapYerlesimSekilleri cevapYerlesimSekli, HtmlNodeCollection nodes) {
        HtmlNode ntable = null;

        foreach (HtmlNode node in nodes) {
            if (node is HtmlElement) {
                if (((HtmlElement)node).Attributes["id"] != null) {
                    // The question editor (SoruGoster) names the table after the layout's
                    // resource key without its "_", e.g. "CevapYerlesimSekilleriSutunlu2".
                    if (((HtmlElement)node).Attributes["id"].Value == BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(CevapYerlesimSekilleri), cevapYerlesimSekli).Replace("_", "")) {
                        return node;
                    }
                }
                else {
                    ntable = findTable(cevapYerlesimSekli, ((HtmlElement)node).Nodes);
                    if (ntable != null) {
                        return ntable;
                    }
                }
            }
        }

        return ntable;
    }

    /// <summary>
    /// Depth-first search that returns the first tr element, descending through wrappers such as
    /// tbody. It returns null when there is none.
    /// </summary>
    private HtmlNode findRowNode(HtmlNodeCollection nodes) {
        HtmlNode nodeTr = null;
        foreach (HtmlNode newNode in nodes) {
            if (newNode is HtmlElement) {
                if (((HtmlElement)newNode).Name == "tr") {
                    return newNode;
                }
                else {
                    nodeTr = findRowNode(((HtmlElement)newNode).Nodes);
                    if (nodeTr != null) {
                        return nodeTr;
                    }
                }
            }
        }
        return nodeTr;

    }

    /// <summary>
    /// Sets labels "A)" to "E)" (k + 64 for k = 1 to 5) and the valign on the letter cells of all
    /// three fixed layouts. The answer cells get the valign only, because an empty text leaves
    /// their content alone.
    /// </summary>
    private void loadSecenekNoTexts()
    {
        for (int k = 1; k <= 5; k++)
        {
            ApplyStyleTD((HtmlTableCell)this.FindControl("secenekNoTdAltAlta" + k.ToString()), "valign", this.CevapNoHizalamaValign, System.Convert.ToChar(k + 64).ToString() + ")");
            ApplyStyleTD((HtmlTableCell)this.FindControl("secenekNoTdIkili" + k.ToString()), "valign", this.CevapNoHizalamaValign, System.Convert.ToChar(k + 64).ToString() + ")");
            ApplyStyleTD((HtmlTableCell)this.FindControl("secenekNoTdYanYana" + k.ToString()), "valign", this.CevapNoHizalamaValign, System.Convert.ToChar(k + 64).ToString() + ")");


            ApplyStyleTD((HtmlTableCell)this.FindControl("tdCevapAltAlta" + k.ToString()), "valign", this.CevapNoHizalamaValign, "");
            ApplyStyleTD((HtmlTableCell)this.FindControl("tdCevapIkili" + k.ToString()), "valign", this.CevapNoHizalamaValign, "");
            ApplyStyleTD((HtmlTableCell)this.FindControl("tdCevapYanYana" + k.ToString()), "valign", this.CevapNoHizalamaValign, "");

        }
    }
    /// <summary>
    /// Always sets the attribute. The inner text is replaced only when a non-empty text is given.
    /// </summary>
    private void ApplyStyleTD(HtmlTableCell cell,string key,string value,string innerText)
    {
        cell.Attributes[key] = value;
        if (innerText != string.Empty)
        {
            cell.InnerText = innerText;
        }
    }


    /// <summary>
    /// Strips class attributes with unquoted word values, and style attributes quoted with either
    /// single or double quotes, matching case-insensitively.
    /// </summary>
    private static string CleanWordHtml(string html)
    {
        // start by completely removing all unwanted tags
        StringCollection Unwanted_Tags = new StringCollection();
       
        Unwanted_Tags.Add("\\s?class=\\w+");
        Unwanted_Tags.Add("\\s+style='[^']+'");
        Unwanted_Tags.Add("\\s+style=\"[^\"]+\"");
        foreach (string tag in Unwanted_Tags)
        {
            html = Regex.Replace(html, tag, "", RegexOptions.IgnoreCase);
        }
        return html;
    }
    private static string FixEntities(string html)
    {
        NameValueCollection symbols = new NameValueCollection();
        symbols.Add("\"", "&ldquo;");
        symbols.Add("\"", "&rdquo;");
        symbols.Add("–", "&mdash;");

        foreach (string toReplace in symbols.Keys)
        {
            html = html.Replace(toReplace, symbols[toReplace]);
        }
        return html;
    }
    #endregion


}
