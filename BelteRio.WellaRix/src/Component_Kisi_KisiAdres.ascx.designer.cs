public partial class Component_Kisi_KisiAdres
{
    protected BelteRio.Web.ToolboxControls.Component.bLegendLabel EvAdresiBLabel;

    protected Component_Addresser EvAddresser;

    protected BelteRio.Web.ToolboxControls.Component.bLegendLabel IsAdresiBLabel;

    protected Component_Addresser IsAddresser;

    protected System.Web.UI.WebControls.HiddenField hdnFieldID;
}
