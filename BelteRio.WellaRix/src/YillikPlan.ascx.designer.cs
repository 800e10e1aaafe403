public partial class DesktopModules_KA_YillikPlan
{
	protected global::BelteRio.Web.ToolboxControls.Component.bLoadingPanel pnlTabs;

	protected global::BelteRio.Web.ToolboxControls.Component.bTabStript dhTabs;

	protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlDersler;

	protected global::BelteRio.Web.ToolboxControls.Component.bLabel lLblEgitimBaslangicTarihi;

	protected global::BelteRio.Web.ToolboxControls.Component.bDateTimePicker dtpEgitimBaslangicTarihi;

	protected global::System.Web.UI.WebControls.ImageButton btnYukari;

	protected global::System.Web.UI.WebControls.ImageButton btnAsagi;

	protected global::BelteRio.Web.ToolboxControls.Component.bTreeView tvOgretimProgrami;

	protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel_KonuAdi;

	protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel_KonuTarihleri;

	protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBarYillikPlan;

	protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLabel_ShowYillikPlan;

	protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel1;

	protected global::DesktopModules_Sabitler_EgitimYiliTakvimi egitimYiliTakvimi;

	protected global::Telerik.WebControls.RadAjaxManager RamYillikPlan;
}
