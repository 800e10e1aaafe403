/*
 * Turns an uploaded delimited text file into institution rows and shows them in a grid, where each
 * row gets province, district and institution-type drop-downs; staff edit the rows and then send
 * them to the business layer as one XML string. On the first request the province, district and
 * type lookups are put in session, and the grid's item-bound handler reads them from there. The
 * upload therefore has to follow a full page load. The parsed list lives in view state and is
 * rebuilt on each upload, while saving reads the grid's cells and drop-down selections rather than
 * that list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelteRio.GNL.Business;
using Telerik.WebControls;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using System.Data;
using System.IO;
using System.Xml;

namespace BelteRio.WellaRix.DesktopModules.Aktarim
{
    /// <summary>
    /// Imports institutions from an uploaded text file. Each non-blank line gives ALRINIA code, name,
    /// province, district and institution type. Staff adjust province, district and type per row in
    /// the grid, then save all rows at once.
    /// </summary>
    public class DosyadanKurumAktarim : PortalModuleControl
    {


        /// <summary>
        /// The upload is decoded as ISO-8859-9 single-byte text; no byte-order mark or other
        /// encoding is detected.
        /// </summary>
        private const string KurumCodePage = "iso-8859-9";
        /// <summary>
        /// These two separators give the line-splitting choice: if the text contains any CR LF pair
        /// it is split on CR LF, otherwise on LF alone.
        /// </summary>
        private const string KurumSeperatorRn = "\r\n";
        private const string KurumSeperatorN = "\n";
        private const string KurumSeperatorComma = ",";
        private const string KurumSeperatorSemicolon = ";";

        protected bLegendLabel lblUpload;
        protected bUpload kurumDosya;
        protected bButton btnDosyaAktar;
        protected RadProgressManager radProgressManager;
        protected bRadProgressArea radProgressArea;
        protected bLegendLabel lblKurumBilgileri;
        protected bGrid grdAktarilacakKurumlar;
        protected bButton btnKaydet;

        /// <summary>
        /// Field positions within a line; each member's value is the zero-based index into the
        /// split fields, e.g. Il is index 2.
        /// </summary>
        enum EnumKurum
        {
            AlriniaKodu,
            KurumAdi,
            Il,
            Ilce,
            KurumAlriniaKurumTuru
        }

       

        /// <summary>
        /// Parsed rows are kept in view state so they survive postbacks; the getter creates and
        /// stores an empty list on first access, so it never returns null.
        /// </summary>
        private List<KurumBLL> ListKurumlar
        {
            get 
            {
                if (ViewState["ListKurumlar"] == null)
                {
                    ViewState["ListKurumlar"] = new List<KurumBLL>();
                }
                return (List<KurumBLL>)ViewState["ListKurumlar"];
            }
            set { ViewState["ListKurumlar"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnableServerSideViewState = true;
        }
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // Lookups are loaded only on the first request, and postbacks reuse the session
            // copies.
            if (Page.IsPostBack) return;

            GetIllerIlcelerAlriniaKurumTurleri();
        }

        /// <summary>
        /// Stores the province, district and institution-type lookups under session keys that
        /// grdAktarilacakKurumlarOnItemDataBound reads back and casts to DataSet.
        /// </summary>
        private void GetIllerIlcelerAlriniaKurumTurleri()
        {
            Session["DosyadanOkulAktarimIller"] = IlBLL.Find();
            Session["DosyadanOkulAktarimIlceler"] = IlceBLL.Find();
            Session["DosyadanOkulAktarimAlriniaKurumTurleri"] = AlriniaKurumTurBLL.Find();
        }

        protected void btnDosyaAktar_Click(object sender, EventArgs e)
        {
            if (kurumDosya.UploadedFiles.Count == 0) return;
            UploadedFile file = kurumDosya.UploadedFiles[0];

            byte[] binary = new byte[file.InputStream.Length];
            file.InputStream.Read(binary, 0, file.ContentLength);
            Encoding enc_win = Encoding.GetEncoding(KurumCodePage);
            string[] separator;
            string[] doc;
            // Example: "1;A\r\n2;B\r\n" splits on CR LF into "1;A", "2;B" and a trailing empty
            // string, which the blank-line check below skips.
            if(enc_win.GetString(binary).IndexOf(KurumSeperatorRn)!=-1)
            {
                separator = new string[]{KurumSeperatorRn};
                doc = enc_win.GetString(binary).Split(separator, StringSplitOptions.None);
            }
            else
            {
                separator = new string[]{KurumSeperatorN};
                doc = enc_win.GetString(binary).Split(separator, StringSplitOptions.None);
            }

            
            // Clearing first makes a new upload replace the rows from an earlier upload instead of
            // adding to them.
            ListKurumlar.Clear();
            for (Int32 i = 0; i < doc.Length; i++)
            {
                string[] separatorkurum = new string[]{KurumSeperatorComma, KurumSeperatorSemicolon};
                // Commas and semicolons both separate fields, and quotes are trimmed only from
                // each field's ends. Example: "\"123\";\"Okul\"" gives AlriniaKodu 123 and KurumAdi
                // Okul.
                string[] arrdata = doc[i].Split(separatorkurum, StringSplitOptions.None);

                // Blank or whitespace-only lines add no row, such as the empty piece after a final
                // line break.
                if (doc[i].Trim() == string.Empty) continue;
                KurumBLL kurum = new KurumBLL();
                if (arrdata.Length > 0)
                {
                    int alriniaKodu;
                    // A row whose first field is not an integer after quote trimming, such as a
                    // header line, is dropped entirely.
                    if (!Int32.TryParse(arrdata[(int)EnumKurum.AlriniaKodu].TrimEnd('"').TrimStart('"'), out alriniaKodu)) continue;
                    kurum.AlriniaKodu = alriniaKodu;
                }
                // Missing trailing fields leave the matching properties unset, and fields past the
                // fifth are ignored; e.g. "5;Okul" gives a row with only code and name.
                if (arrdata.Length > 1)
                    kurum.KurumAdi = arrdata[(int)EnumKurum.KurumAdi].TrimEnd('"').TrimStart('"');
                if (arrdata.Length > 2)
                    kurum.Il = arrdata[(int)EnumKurum.Il].TrimEnd('"').TrimStart('"');
                if (arrdata.Length > 3)
                    kurum.Ilce = arrdata[(int)EnumKurum.Ilce].TrimEnd('"').TrimStart('"');
                if (arrdata.Length > 4)
                    kurum.KurumAlriniaKurumTuru = arrdata[(int)EnumKurum.KurumAlriniaKurumTuru].TrimEnd('"').TrimStart('"');
                ListKurumlar.Add(kurum);
            }
            // Binding raises grdAktarilacakKurumlarOnItemDataBound for each row, which fills that
            // row's drop-downs.
            grdAktarilacakKurumlar.DataSource = ListKurumlar;
            grdAktarilacakKurumlar.DataBind();
        }

        /// <summary>
        /// For each data row, writes a running row number and binds three drop-downs from the
        /// session lookups. In each list, the item whose text exactly equals the text parsed from
        /// the file is pre-selected; if none matches, the default selection is left.
        /// </summary>
        protected void grdAktarilacakKurumlarOnItemDataBound(object sender, GridItemEventArgs e)
        {
            if (!(e.Item is GridDataItem)) return;
           
            GridDataItem dataItem = (GridDataItem)e.Item;
            // The number is the count of items already in the grid plus one; e.g. with two rows
            // bound before this one, it shows 3.
            dataItem["Sira"].Text = (this.grdAktarilacakKurumlar.Items.Count + 1).ToString();

            //mebkurumturune göre otomatik olarak doldur...Table:mebkurumtur... AlriniaKurumTurAd
            bDropDownList ddlAlriniaKurumTur = (bDropDownList)dataItem["AlriniaKurumTuru"].FindControl("ddlAlriniaKurumTuru");
            ddlAlriniaKurumTur.DataValueField = AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR_ID;
            ddlAlriniaKurumTur.DataTextField = AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR;
            ddlAlriniaKurumTur.DataSource = (DataSet)Session["DosyadanOkulAktarimAlriniaKurumTurleri"];
            ddlAlriniaKurumTur.DataBind();
            if (ddlAlriniaKurumTur.Items.FindByText(dataItem["KurumAlriniaKurumTuru"].Text) != null)
            {
                ddlAlriniaKurumTur.Items.FindByText(dataItem["KurumAlriniaKurumTuru"].Text).Selected = true;
            }

            bDropDownList ddlIl = (bDropDownList)dataItem["Iller"].FindControl("ddlIl");
            ddlIl.AllowEmptyItem = false;
            ddlIl.DataTextField = IlBLL.DAL.FIELD_ILADI;
            ddlIl.DataValueField = IlBLL.DAL.FIELD_IL_ID;
            ddlIl.DataSource = (DataSet)this.Session["DosyadanOkulAktarimIller"];
            ddlIl.DataBind();

            if (ddlIl.Items.FindByText(dataItem["Il"].Text) != null)
            {
                ddlIl.Items.FindByText(dataItem["Il"].Text).Selected = true;

                // The filter is set on the shared default view of the session DataSet, so each row
                // overwrites the previous row's filter before binding; e.g. a selected province
                // value of 34 gives IlID='34'.
                String ff = "IlID='" + ddlIl.SelectedValue + "'";
                ((DataSet)Session["DosyadanOkulAktarimIlceler"]).Tables[0].DefaultView.RowFilter = ff;

                // Districts are bound only when the province text matched and that province has at
                // least one district; otherwise the district list stays unbound.
                if (((DataSet)Session["DosyadanOkulAktarimIlceler"]).Tables[0].DefaultView.Count != 0)
                {
                    bDropDownList ddlIlceler = (bDropDownList)dataItem["Ilceler"].FindControl("ddlIlceler");
                    ddlIlceler.DataValueField = IlceBLL.DAL.FIELD_ILCE_ID;
                    ddlIlceler.DataTextField = IlceBLL.DAL.FIELD_ILCEADI;
                    ddlIlceler.DataSource = ((DataSet)Session["DosyadanOkulAktarimIlceler"]).Tables[0].DefaultView;
                    ddlIlceler.DataBind();
                    if (ddlIlceler.Items.FindByText(dataItem["Ilce"].Text) != null)
                    {
                        ddlIlceler.Items.FindByText(dataItem["Ilce"].Text).Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saves what the grid currently shows, with the drop-down selections, as
        /// &lt;Nodes&gt;&lt;Dugum ALRINIAKodu KurumAdi IlceID AlriniaKurumTurID/&gt;...&lt;/Nodes&gt;.
        /// Province is not sent, only the district ID.
        /// </summary>
        protected void btnKaydet_OnClick(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // The writer buffers into sb, and the XML is read from sb only after the Close call
            // below, which flushes it.
            XmlWriter writer = XmlWriter.Create(sb);

            writer.WriteStartElement("Nodes");
            foreach (GridDataItem dataItem in grdAktarilacakKurumlar.Items)
            {
                writer.WriteStartElement("Dugum");
                writer.WriteAttributeString("ALRINIAKodu", dataItem["ALRINIAKodu"].Text);
                writer.WriteAttributeString("KurumAdi", dataItem["KurumAdi"].Text);
                writer.WriteAttributeString("IlceID", ((bDropDownList)dataItem["Ilceler"].FindControl("ddlIlceler")).SelectedValue);
                writer.WriteAttributeString("AlriniaKurumTurID", ((bDropDownList)dataItem["AlriniaKurumTuru"].FindControl("ddlAlriniaKurumTuru")).SelectedValue);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.Close();
            try
            {
                int value = 0;
                // The sub-group passed to the save follows the user's school group: MEM and Ozel
                // map to their own values, and any other group sends 0.
                if (this.currentUser.OkulGrubu == BelteRio.GNL.Enumeration.OkulGrup.MEM)
                {
                    value = (int)BelteRio.GNL.Enumeration.YeniKurumAltGrup.MEMOkulMem;
                }
                else if (this.currentUser.OkulGrubu == BelteRio.GNL.Enumeration.OkulGrup.Ozel)
                {
                    value = (int)BelteRio.GNL.Enumeration.YeniKurumAltGrup.OzelOkulMem;
                }

                KurumBLL entityInsert = new KurumBLL();
                entityInsert.DosyaKurumlariSaveXml(currentUser.KurumID, value,
                sb.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
