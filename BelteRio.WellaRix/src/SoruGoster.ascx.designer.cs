using BelteRio.Web.ToolboxControls.Component;
using BelteRio.Web.ToolboxControls.Component.Editor;
using System.Web.UI.WebControls;

public partial class DesktopModules_SB_SoruGoster
{
    protected bLabel soruMetniLbl;
    protected bViever BViever_SoruMetni;
    protected bRadioButton SoruRbt;
    protected bRadioButton CevapRpt;
    protected Panel PanelSoruCevaplari;
    protected Panel PanelCevapSiklariAltAlta;
    protected bViever BViever_CevapAltAlta1;
    protected bViever BViever_CevapAltAlta2;
    protected bViever BViever_CevapAltAlta3;
    protected bViever BViever_CevapAltAlta4;
    protected bViever BViever_CevapAltAlta5;
    protected Panel PanelCevapSiklariYanYana;
    protected bViever BViever_CevapYanYana1;
    protected bViever BViever_CevapYanYana2;
    protected bViever BViever_CevapYanYana3;
    protected bViever BViever_CevapYanYana4;
    protected bViever BViever_CevapYanYana5;
    protected Panel PanelCevapSiklariIkili;
    protected bViever BViever_CevapIkili1;
    protected bViever BViever_CevapIkili2;
    protected bViever BViever_CevapIkili3;
    protected bViever BViever_CevapIkili4;
    protected bViever BViever_CevapIkili5;
    protected Panel PanelSoruCozumu;
    protected bLabel soruCozumuLbl;
    protected bViever BViever_SoruCozumu;
}
