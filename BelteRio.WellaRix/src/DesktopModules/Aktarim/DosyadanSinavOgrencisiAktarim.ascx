<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Aktarim.DosyadanSinavOgrencisiAktarim" %>
<script type="text/javascript">
    // The client checks the code-behind names: a student ticked in the file's grid (step one) or
    // in the exam's grid (step two) before Next posts back.
    function SecimVar(gridID) {
        var kutular = document.getElementById(gridID).getElementsByTagName('input');
        for (var i = 0; i < kutular.length; i++) if (kutular[i].type == 'checkbox' && kutular[i].checked && !kutular[i].disabled) return true;
        alert('DosyadanOgrenciAktarim_OgrenciSecilmediMsg');
        return false;
    }
    function AktarilacakOgrenciSecildimi() { return SecimVar('<%= grdAktarilacakOgrenciler.ClientID %>'); }
    function KaydedilecekOgrencilerSecildimi() { return SecimVar('<%= grdSecilenSinavOgrencileri.ClientID %>'); }
</script>
<fieldset id="fsSinavOgrenciOkulSecimi" runat="server">
    <b:bLegendLabel ID="legendLabel" runat="server" Text="DosyadanOgrenciAktarim_SinavOgrenciOkulSecimi" />
    <b:bLabel ID="lblSinavOgrenciOkulAdi" runat="server" Text="DosyadanOgrenciAktarim_OkulAdi" AssociatedControlID="ddlSinavOgrenciOkulSecimi" />
    <b:bDropDownList ID="ddlSinavOgrenciOkulSecimi" runat="server" OnSelectedIndexChanged="ddlSinavOgrenciOkulSecimi_SelectedIndexChanged" />
</fieldset>
<b:bLabel ID="lblEgitimYiliBilgileriEksikMsg" runat="server" Text="DosyadanOgrenciAktarim_EgitimYiliBilgileriEksikMsg" style="display:none" />
<b:bLabel ID="lblUyariMsg" runat="server" Text="DosyadanSinavOgrencisiAktarim_UyariMsg" />
<asp:MultiView ID="multiViewOgrenci" runat="server">
    <asp:View ID="viewOgrenciDosya" runat="server">
        <b:bLabel ID="lblAktarilacakOgrenciler" runat="server" Text="DosyadanOgrenciAktarim_AktarilacakOgrencilerMsg" />
        <b:bLegendLabel ID="lblUpload" runat="server" Text="DosyadanOgrenciAktarim_AktarilacakDosya" />
        <b:bUpload ID="ogrenciDosya" runat="server" />
        <b:bButton ID="btnDosyaAktar" runat="server" Text="DosyadanOgrenciAktarim_DosyaYukle" CausesValidation="false" OnClick="btnDosyaAktar_Click" />
        <b:bLegendLabel ID="lblOgrenciBilgileri" runat="server" />
        <b:bGrid ID="grdAktarilacakOgrenciler" runat="server" AutoGenerateColumns="false"
            OnItemDataBound="grdAktarilacakOgrencilerOnItemDataBound" OnItemCommand="grdAktarilacakOgrencilerOnItemCommand">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" HeaderText="DosyadanOgrenciAktarim_Sira" />
                    <rad:GridTemplateColumn UniqueName="checkbox">
                        <HeaderTemplate>
                            <b:bLinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="DosyadanOgrenciAktarim_SelectAll" CausesValidation="false" />
                            <b:bLinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="DosyadanOgrenciAktarim_DeselectAll" CausesValidation="false" />
                        </HeaderTemplate>
                        <ItemTemplate><b:bCheckBox ID="chkSec" runat="server" /></ItemTemplate>
                    </rad:GridTemplateColumn>
                    <rad:GridBoundColumn UniqueName="TCKimlikNo" DataField="TCKimlikNo" HeaderText="DosyadanOgrenciAktarim_TCKimlikNo" />
                    <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" HeaderText="DosyadanOgrenciAktarim_Adi" />
                    <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" HeaderText="DosyadanOgrenciAktarim_Soyadi" />
                    <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" HeaderText="DosyadanOgrenciAktarim_OgrenciNumarasi" />
                    <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="DosyadanOgrenciAktarim_SinifKodu" />
                    <rad:GridBoundColumn UniqueName="EPosta" DataField="EPosta" HeaderText="DosyadanOgrenciAktarim_EPosta" />
                    <rad:GridBoundColumn UniqueName="CepTelefonu" DataField="CepTelefonu" HeaderText="DosyadanOgrenciAktarim_CepTelefonu" />
                    <rad:GridBoundColumn UniqueName="CinsiyetID" DataField="CinsiyetID" HeaderText="DosyadanOgrenciAktarim_Cinsiyet" />
                    <rad:GridBoundColumn UniqueName="Cinsiyet" DataField="CinsiyetID" Display="false" />
                    <rad:GridBoundColumn UniqueName="Sifre" DataField="Sifre" HeaderText="DosyadanOgrenciAktarim_Sifre" />
                </Columns>
            </MasterTableView>
        </b:bGrid>
    </asp:View>
    <asp:View ID="viewSecilenOgrenciler" runat="server">
        <b:bLabel ID="lblSecilenOgrencilerMsg" runat="server" Text="DosyadanOgrenciAktarim_SecilenOgrencilerMsg" />
        <b:bLegendLabel ID="lblSecilenOgrenciler" runat="server" Text="DosyadanOgrenciAktarim_SecilenOgrenciler" />
        <b:bGrid ID="grdSecilenSinavOgrencileri" runat="server" AutoGenerateColumns="false"
            OnItemDataBound="grdSecilenSinavOgrencileriOnItemDataBound" OnItemCommand="grdSecilenSinavOgrencileriOnItemCommand">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" HeaderText="DosyadanOgrenciAktarim_Sira" />
                    <rad:GridTemplateColumn UniqueName="checkboxSecilen">
                        <HeaderTemplate>
                            <b:bLinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="DosyadanOgrenciAktarim_SelectAll" CausesValidation="false" />
                            <b:bLinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="DosyadanOgrenciAktarim_DeselectAll" CausesValidation="false" />
                        </HeaderTemplate>
                        <ItemTemplate><b:bCheckBox ID="chkSecilen" runat="server" /></ItemTemplate>
                    </rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="SinavdaKayitli" HeaderText="DosyadanOgrenciAktarim_SinavdaKayitli">
                        <ItemTemplate><asp:Image ID="imgSinavdaKayitli" runat="server" /></ItemTemplate>
                    </rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="OkuldaKayitli" HeaderText="DosyadanOgrenciAktarim_OkuldaKayitli">
                        <ItemTemplate><asp:Image ID="imgOkuldaKayitli" runat="server" /></ItemTemplate>
                    </rad:GridTemplateColumn>
                    <rad:GridBoundColumn UniqueName="TCKimlikNo" DataField="TCKimlikNo" HeaderText="DosyadanOgrenciAktarim_TCKimlikNo" />
                    <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" HeaderText="DosyadanOgrenciAktarim_Adi" />
                    <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" HeaderText="DosyadanOgrenciAktarim_Soyadi" />
                    <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" HeaderText="DosyadanOgrenciAktarim_OgrenciNumarasi" />
                    <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="DosyadanOgrenciAktarim_SinifKodu" />
                    <rad:GridBoundColumn UniqueName="EPosta" DataField="EPosta" HeaderText="DosyadanOgrenciAktarim_EPosta" />
                    <rad:GridBoundColumn UniqueName="CepTelefonu" DataField="CepTelefonu" HeaderText="DosyadanOgrenciAktarim_CepTelefonu" />
                    <rad:GridBoundColumn UniqueName="Cinsiyet" DataField="CinsiyetID" HeaderText="DosyadanOgrenciAktarim_Cinsiyet" />
                    <rad:GridBoundColumn UniqueName="CinsiyetID" DataField="CinsiyetID" Display="false" />
                    <rad:GridBoundColumn UniqueName="Sifre" DataField="Sifre" HeaderText="DosyadanOgrenciAktarim_Sifre" />
                    <rad:GridBoundColumn UniqueName="isSinavOkulundaSinavOgrencisiOlarakKayitli" DataField="isSinavOkulundaSinavOgrencisiOlarakKayitli" Display="false" />
                    <rad:GridBoundColumn UniqueName="isSinavOkullariFarkliOkulSinavOgrencisiOlarakKayitli" DataField="isSinavOkullariFarkliOkulSinavOgrencisiOlarakKayitli" Display="false" />
                    <rad:GridBoundColumn UniqueName="isSinavOkulundaKayitliOlmayanYeniSinavOgrencisi" DataField="isSinavOkulundaKayitliOlmayanYeniSinavOgrencisi" Display="false" />
                </Columns>
            </MasterTableView>
        </b:bGrid>
    </asp:View>
</asp:MultiView>
<b:bButton ID="btnGeri" runat="server" Text="DosyadanOgrenciAktarim_Geri" CausesValidation="false" OnClick="btnGeriClick" />
<b:bButton ID="btnIleri" runat="server" Text="DosyadanOgrenciAktarim_Ileri" CausesValidation="false" OnClick="btnIleriClick" />
