<%@ Control Language="c#" AutoEventWireup="false" Inherits="DesktopModules_Sinav_SinavOgrenciSoruCevaplari" CodeFile="SinavOgrenciSoruCevaplari.ascx.cs" %>

<%@ Register TagPrefix="cc" Namespace="BelteRio.Web.ToolboxControls.Component" Assembly="BelteRio.Web.ToolboxControls" %>
<%@ Register TagPrefix="radg" Namespace="Telerik.WebControls" Assembly="RadGrid.Net2" %>
<%@ Register TagPrefix="radt" Namespace="Telerik.WebControls" Assembly="RadTabStrip.Net2" %>
<%@ Register TagPrefix="radm" Namespace="Telerik.WebControls" Assembly="RadMenu.Net2" %>
<%@ Register TagPrefix="rada" Namespace="Telerik.WebControls" Assembly="RadAjax.Net2" %>
<%@ Register TagPrefix="radc" Namespace="Telerik.WebControls" Assembly="RadComboBox.Net2" %>
<%@ Register TagPrefix="radwe" Namespace="Telerik.WebControls" Assembly="RadWindow.Net2" %>
<%@ Register TagPrefix="rads" Namespace="Telerik.WebControls" Assembly="RadSplitter.Net2" %>
<%@ Register TagPrefix="radu" Namespace="Telerik.WebControls" Assembly="RadUpload.Net2" %>
<%@ Register TagPrefix="radr" Namespace="Telerik.WebControls" Assembly="RadRotator.Net2" %>
<%@ Register TagPrefix="radcl" Namespace="Telerik.WebControls" Assembly="RadCalendar.Net2" %>

<cc:ActionBar id="actionBarSinavOgrenciSoruCevaplari" runat="server" Toolbar="actionBarSinavOgrenciSoruCevaplari"  FixedPosition="RightBottom"></cc:ActionBar>
  
<rada:RadAjaxManager ID="ram" Runat="server">
    <AjaxSettings>
        <rada:AjaxSetting AjaxControlID="actionBarSinavOgrenciSoruCevaplari">
            <UpdatedControls>
                <rada:AjaxUpdatedControl ControlID="actionBarSinavOgrenciSoruCevaplari" />
            </UpdatedControls>
        </rada:AjaxSetting>
                                                                                            <rada:AjaxSetting AjaxControlID="grdOgrenciOptikDosya">
					                                <UpdatedControls>
					                                    <rada:AjaxUpdatedControl ControlID="grdOgrenciOptikDosya" />
					                                </UpdatedControls>
                                                </rada:AjaxSetting>
            </AjaxSettings>
</rada:RadAjaxManager>
          
<telerik:RadSplitter ID="radsSinavOgrenciSoruCevaplari" runat="server" Orientation="Horizontal" Width="100%" BorderSize="0" Skin="<%#this.SkinPath + this.ucm.GetEnumDescription(typeof(BelteRio.Enumeration.TelerikSkinler), (Enum)MasterModul.GetModulSkin)%>">
    <Panes>
        <telerik:RadPane ID="RadPane10" Runat="server" BorderSize="0" >
            <asp:panel ID="pnlEditItemFields" Runat="server" width="100%" Visible="False"></asp:panel>
        </telerik:RadPane>
        <telerik:RadSplitBar ID="RadSplitBar9" Runat="server"></telerik:RadSplitBar>
        <telerik:RadPane ID="RadPane2" Runat="server" BorderSize="0" >
            <telerik:RadTabStrip ID="rtsSinavOgrenciSoruCevaplari" runat="server" width="100%" Skin="<%#this.SkinPath + this.ucm.GetEnumDescription(typeof(BelteRio.Enumeration.TelerikSkinler), (Enum)MasterModul.GetModulSkin)%>" SelectedIndex="0">
                <Tabs>
                    <telerik:Tab Text="<%$ Resources: ResourceGnl, btnecevaplarigirisiSinavSinavCevaplarininGirisi %>" Selected="True" />
                </Tabs>
            </telerik:RadTabStrip>
            <div class="multiPage">
                <asp:panel ID="pnlSinavOgrenciSoruCevaplari" Runat="server" width="100%">
                    <cc:bGrid id="grdOgrenciOptikDosya" runat="server" Width="100%" CssClass="RadGrid_Metro" Height="100%" onitemdatabound="grdOgrenciOptikDosya_ItemDataBound" onselectedindexchanged="grdOgrenciOptikDosya_SelectedIndexChanged" oncolumncreated="grdOgrenciOptikDosya_ColumnCreated" onneeddatasource="grdOgrenciOptikDosya_NeedDataSource" AllowAutomaticDeletes="True" 
                                                                                                                                                             AllowAutomaticInserts="True" 
                                                                                                                                                             AllowAutomaticUpdates="True"  
                                                                                                                                                             AllowFilteringByColumn="True" 
                                                                                                                                                             AllowMultiRowSelection="False" 
                                                                                                                                                             AllowNaturalSort="False" 
                                                                                                                                                             AllowPaging="True" 
                                                                                                                                                             AllowRowsDragDrop="False" 
                                                                                                                                                             AllowRowsReorder="False" 
                                                                                                                                                             AllowSorting="True" 
                                                                                                                                                             AutoGenerateColumns="True" 
                                                                                                                                                             BorderWidth="10" 
                                                                                                                                                             ClientDataKeyNames="OPTIKDOSYAID" 
                                                                                                                                                             DataKeyNames="OGRENCISORUCEVAPLARIID" 
                                                                                                                                                             EditItemStyle-BackColor="#7eb830" 
                                                                                                                                                             EditItemStyle-ForeColor="White" 
                                                                                                                                                             EditItemStyle-Wrap="True" 
                                                                                                                                                             EnableAlternatingItems="False" 
                                                                                                                                                             EnableNoRecordsTemplate="True" 
                                                                                                                                                             EnableOutputCache="False" 
                                                                                                                                                             EnableViewState="True" 
                                                                                                                                                             PageSize="<%# MasterModul.GetGridPageSize %>" 
                                                                                                                                                             AlternatingItemStyle-BackColor="#F5F5F5" 
                                                                                                                                                             AlternatingItemStyle-ForeColor="#4C4E50" 
                                                                                                                                                             BILGridMobile-AlternatingItemStyle-BackColor="#F5F5F5" 
                                                                                                                                                             BILGridMobile-AlternatingItemStyle-ForeColor="#4C4E50" 
                                                                                                                                                             BorderColor="White" 
                                                                                                                                                             GridInsideItemHeight="0" 
                                                                                                                                                             GridInsideItemWidth="0" 
                                                                                                                                                             ItemStyle-BackColor="#F9F9F9" 
                                                                                                                                                             ItemStyle-ForeColor="#4C4E50" 
                                                                                                                                                             SelectedItemStyle-BackColor="#7eb830" 
                                                                                                                                                             SelectedItemStyle-ForeColor="White" 
                                                                                                                                                             SelectedItemStyle-Wrap="True"  
                                                                                                                                                             HeaderStyle-BackColor="#7eb830"
                                                                                                                                                             HeaderStyle-ForeColor="White"
                                                                                                                                                             BILGridMobile-ColumnsResponsePriority="Low" 
                                                                                                                                                             BILGridMobile-EnableHyperLinkColumns="False" 
                                                                                                                                                             BILGridMobile-EnableLinkButtonColumns="False" 
                                                                                                                                                             BILGridMobile-GridStaticHeaderHeight="50%" 
                                                                                                                                                             BILGridMobile-GridStaticHeaderWidth="100%" 
                                                                                                                                                             BILGridMobile-NumberOfColumns="5" 
                                                                                                                                                             GridInsideItemHeightMobile="76px" 
                                                                                                                                                             GridInsideItemWidthMobile="0" 
                                                                                                                                                             HeaderStyleMobile-AlternatingItemStyle-BackColor="#F5F5F5" 
                                                                                                                                                             HeaderStyleMobile-AlternatingItemStyle-BorderColor="#D4D4D4"  
                                                                                                                                                             HeaderStyleMobile-AlternatingItemStyle-ForeColor="#4C4E50" 
                                                                                                                                                             HeaderStyleMobile-AlternatingItemStyle-HorizontalAlign="Left" 
                                                                                                                                                             HeaderStyleMobile-AlternatingItemStyle-VerticalAlign="Middle" 
                                                                                                                                                             HeaderStyleMobile-ItemStyle-BackColor="#F9F9F9" 
                                                                                                                                                             HeaderStyleMobile-ItemStyle-BorderColor="#D4D4D4" 
                                                                                                                                                             HeaderStyleMobile-ItemStyle-ForeColor="#4C4E50" 
                                                                                                                                                             HeaderStyleMobile-ItemStyle-HorizontalAlign="Left" 
                                                                                                                                                             HeaderStyleMobile-ItemStyle-VerticalAlign="Middle" 
                                                                                                                                                             GridBorderWidth="10">
                                                                                                                                                             <HeaderStyle CssClass="headerStyleWithoutLink" />
                                                                                                                                            </cc:bGrid>
                </asp:panel>
            </div>
        </telerik:RadPane>
    </Panes>
</telerik:RadSplitter>
