public partial class SoruViewerWord {

    protected global::System.Web.UI.HtmlControls.HtmlTable tbl;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSoruNo;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSoruMetni;

    protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariAltAlta;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta1;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta1;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta2;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta2;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta3;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta3;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta4;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta4;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta5;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta5;

    protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariIkili;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili1;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili1;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili2;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili2;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili3;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili3;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili4;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili4;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili5;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili5;

    protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariYanYana;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana1;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana1;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana2;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana2;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana3;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana3;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana4;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana4;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana5;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana5;

    protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariSutunlu;

    protected global::System.Web.UI.WebControls.PlaceHolder sutunluPH;

    protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariDogruYanlis;

    protected global::System.Web.UI.WebControls.Panel PanelSoruCozumu;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDogruCevap;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTasnifNo;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdBilgisayarNo;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSoruTuru;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdZorlukDerecesi;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow trKazanimlar;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdKazanimlar;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow trSoruCozumu;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSoruCozumu;
}
