<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Aktarim.DosyadanKurumAktarim" %>
<rad:RadProgressManager ID="radProgressManager" runat="server" />
<b:bLegendLabel ID="lblUpload" runat="server" Text="DosyadanKurumAktarim_AktarilacakDosya" />
<b:bUpload ID="kurumDosya" runat="server" />
<b:bRadProgressArea ID="radProgressArea" runat="server" />
<b:bButton ID="btnDosyaAktar" runat="server" Text="DosyadanKurumAktarim_DosyaYukle" CausesValidation="false" OnClick="btnDosyaAktar_Click" />
<b:bLegendLabel ID="lblKurumBilgileri" runat="server" Text="DosyadanKurumAktarim_KurumBilgileri" />
<b:bGrid ID="grdAktarilacakKurumlar" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdAktarilacakKurumlarOnItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Sira" HeaderText="#" />
            <rad:GridBoundColumn UniqueName="ALRINIAKodu" DataField="AlriniaKodu" HeaderText="DosyadanKurumAktarim_ALRINIAKodu" />
            <rad:GridBoundColumn UniqueName="KurumAdi" DataField="KurumAdi" HeaderText="DosyadanKurumAktarim_KurumAdi" />
            <rad:GridBoundColumn UniqueName="Il" DataField="Il" Display="false" />
            <rad:GridBoundColumn UniqueName="Ilce" DataField="Ilce" Display="false" />
            <rad:GridBoundColumn UniqueName="KurumAlriniaKurumTuru" DataField="KurumAlriniaKurumTuru" Display="false" />
            <rad:GridTemplateColumn UniqueName="Iller" HeaderText="DosyadanKurumAktarim_Il">
                <ItemTemplate><b:bDropDownList ID="ddlIl" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Ilceler" HeaderText="DosyadanKurumAktarim_Ilce">
                <ItemTemplate><b:bDropDownList ID="ddlIlceler" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="AlriniaKurumTuru" HeaderText="DosyadanKurumAktarim_AlriniaKurumTuru">
                <ItemTemplate><b:bDropDownList ID="ddlAlriniaKurumTuru" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bButton ID="btnKaydet" runat="server" Text="DosyadanKurumAktarim_Kaydet" CausesValidation="false" OnClick="btnKaydet_OnClick" />
