/*
 * Gathers question-filter choices from dropdowns, a list box, date pickers, check lists and a
 * radio list, and hands them to the host page as one event argument. The host sets SinavTuru,
 * DersIDsXML and SoruYazarlari, which live in ViewState, and then calls LoadSoruKriterleri to fill
 * the controls. When btnGetir is clicked, each get method turns one control's selection into a
 * value: a dotted TasnifNo string, nullable dates, a radio enum value, or SQL-style condition
 * fragments such as "SORU.SoruTurID IN (1, 3)". These values go into a SoruKriterleriEventArgs,
 * which ClickGetir delivers to subscribers.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.Web.ToolboxControls.Component;
using System.Data.SqlClient;
using BelteRio.SB.Enumeration;
using BelteRio.SB.Business;
using BelteRio.SB.Data;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Enumeration;

namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public class SinavKitapcigiOlusturma_SoruKriterleri : BelteRio.GNL.Business.PortalModuleControl
    {
        /// <summary>
        /// Protected fields for the server controls declared in the markup; the page framework
        /// assigns them by matching ID, so renaming one here needs the same change in the .ascx.
        /// </summary>
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSoruKriteriSecimi;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblTasnifNo;
        protected BelteRio.Web.ToolboxControls.Component.bDropDownList kullanimYeriDdl;
        protected BelteRio.Web.ToolboxControls.Component.bDropDownList uniteDdl;
        protected BelteRio.Web.ToolboxControls.Component.bDropDownList testDdl;
        protected BelteRio.Web.ToolboxControls.Component.bDropDownList soruNoDdl;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSoruYazarlari;
        protected BelteRio.Web.ToolboxControls.Component.bListBox bListBoxSoruYazarlari;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSoruTarihiSecimi;
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblSoruTarihiBaslangic;
        protected BelteRio.Web.ToolboxControls.Component.bDateTimePicker dtpSoruTarihiBaslangic;
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblSoruTarihiBitis;
        protected BelteRio.Web.ToolboxControls.Component.bDateTimePicker dtpSoruTarihiBitis;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblYillikPlanTarihiAraligi;
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblYillikPlanTarihiBaslangic;
        protected BelteRio.Web.ToolboxControls.Component.bDateTimePicker dtpYillikPlanTarihiBaslangic;
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblYillikPlanTarihiBitis;
        protected BelteRio.Web.ToolboxControls.Component.bDateTimePicker dtpYillikPlanTarihiBitis;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSoruTurleri;
        protected BelteRio.Web.ToolboxControls.Component.bCheckBoxList chkLstSoruTurleri;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSoruSiniflari;
        protected BelteRio.Web.ToolboxControls.Component.bCheckBoxList chkLstSoruSiniflari;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSoruGruplari;
        protected BelteRio.Web.ToolboxControls.Component.bCheckBoxList chkLstSoruGruplari;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSoruDenenmeDurumlari;
        protected BelteRio.Web.ToolboxControls.Component.bRadioButtonList rdbLstSoruDenenmeDurumlari;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblZorlukDereceleri;
        protected BelteRio.Web.ToolboxControls.Component.bCheckBoxList chkLstZorlukDereceleri;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblAyirtEtmeGuclugu;
        protected BelteRio.Web.ToolboxControls.Component.bCheckBoxList chkLstAyirtEtmeGuclugu;
        protected BelteRio.Web.ToolboxControls.Component.bButton btnGetir;

        /// <summary>
        /// The new modifier hides a member of the same name inherited from PortalModuleControl;
        /// subscribers to ClickGetir must match this signature with SoruKriterleriEventArgs.
        /// </summary>
        public new delegate void SoruKriterleriEventHandler(object sender, SoruKriterleriEventArgs e);
        public event SoruKriterleriEventHandler ClickGetir;
        /// <summary>
        /// Stored in ViewState as the integer value of the enum in string form, so it survives
        /// postbacks; the getter has no null check, so reading it before any set throws, which is
        /// why loadSoruTurleri tests the ViewState key instead of reading this property.
        /// </summary>
        public BelteRio.SNV.Enumeration.SinavTurleri SinavTuru
        {
            get { return (BelteRio.SNV.Enumeration.SinavTurleri)Convert.ToInt32(this.ViewState["SinavTuru"].ToString()); }
            set { this.ViewState["SinavTuru"] = ((int)value).ToString(); }

        }

        /// <summary>
        /// Returns string.Empty instead of null when never set; in this control its content is
        /// never parsed, only tested for emptiness by loadOgretmenDersYetkileri.
        /// </summary>
        public string DersIDsXML
        {
            get
            {
                if (this.ViewState["DersIDsXML"] != null)
                    return this.ViewState["DersIDsXML"].ToString();
                else
                    return string.Empty;
            }
            set { this.ViewState["DersIDsXML"] = value; }

        }

        /// <summary>
        /// Holds the IDs of the teachers to preselect, as one string; loadOgretmenDersYetkileri
        /// searches it as text, so no delimiter format is enforced here; an unset value reads as
        /// string.Empty, which preselects nothing.
        /// </summary>
        public string SoruYazarlari
        {
            get
            {
                if (this.ViewState["SoruYazarlari"] != null)
                    return this.ViewState["SoruYazarlari"].ToString();
                else
                    return string.Empty;
            }
            set { this.ViewState["SoruYazarlari"] = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// Arguments are evaluated left to right, so all twelve get methods run on the current
        /// postback state before ClickGetir is raised; an int.Parse failure inside any of them
        /// stops the event from firing.
        /// </summary>
        protected void btnGetir_Click(object sender, EventArgs e)
        {

            ClickGetir(this,new SoruKriterleriEventArgs(getTasnifNo(), getSoruYazarlari(), getSoruGitisTarihiBaslangic(), getSoruGitisTarihiBitis(), getYillikPlanBaslangicTarihi(), getYillikPlanBitisTarihi(), getSoruTurleri(), getSoruSiniflari(), getSoruGruplari(), getSoruDenemeDurumu(), getZorlukDereceleri(), getAyirtEtmeGuclukleri()));
        }
       

        #region LoadStatements
        /// <summary>
        /// Entry point for the host after setting the ViewState-backed properties; the order
        /// matters only in that loadTasnifNo resets the dropdowns first, and each loader reads
        /// nothing the others write.
        /// </summary>
        public void LoadSoruKriterleri()
        {
            loadTasnifNo();
            loadOgretmenDersYetkileri();
            loadSoruTurleri();
            loadSoruSiniflari();
            loadSoruGruplari();
            loadSoruDenenmeDurumlari();
            loadZorlukDereceleri();
            loadAyirtEtmeGuclugu();
        }
        /// <summary>
        /// Does nothing unless SinavTuru has been stored; for Yaprak_Test and Eslestirme_Testi it
        /// offers only SecmeliSorular, already ticked and with the list disabled, otherwise it
        /// offers four types unticked.
        /// </summary>
        private void loadSoruTurleri()
        {
            if (ViewState["SinavTuru"] != null)
            {
                ListItem item = null;

                if (SinavTuru == BelteRio.SNV.Enumeration.SinavTurleri.Yaprak_Test
                   || SinavTuru == BelteRio.SNV.Enumeration.SinavTurleri.Eslestirme_Testi)
                {
                    // The item text comes from the enum's description resource and the value is
                    // the enum's integer as a string, which getSoruTurleri later parses back with
                    // int.Parse.
                    item = new ListItem(BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.SoruTurleri), BelteRio.SB.Enumeration.SoruTurleri.SecmeliSorular),
                                                                           Convert.ToInt32(BelteRio.SB.Enumeration.SoruTurleri.SecmeliSorular).ToString());
                    item.Selected = true;
                    chkLstSoruTurleri.Items.Add(item);
                    // Disabling keeps the single forced choice ticked, so getSoruTurleri yields an
                    // IN clause holding just that one type for these exam types.
                    chkLstSoruTurleri.Enabled = false;
                }
                else
                {
                    item = new ListItem(BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.SoruTurleri), BelteRio.SB.Enumeration.SoruTurleri.SecmeliSorular),
                                        Convert.ToInt32(BelteRio.SB.Enumeration.SoruTurleri.SecmeliSorular).ToString());
                    chkLstSoruTurleri.Items.Add(item);
                    item = new ListItem(BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.SoruTurleri), BelteRio.SB.Enumeration.SoruTurleri.OrtakSorular),
                                        Convert.ToInt32(BelteRio.SB.Enumeration.SoruTurleri.OrtakSorular).ToString());
                    chkLstSoruTurleri.Items.Add(item);
                    item = new ListItem(BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.SoruTurleri), BelteRio.SB.Enumeration.SoruTurleri.KlasikSorular),
                                                                           Convert.ToInt32(BelteRio.SB.Enumeration.SoruTurleri.KlasikSorular).ToString());
                    chkLstSoruTurleri.Items.Add(item);
                    item = new ListItem(BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.SoruTurleri), BelteRio.SB.Enumeration.SoruTurleri.Eslestirme),
                                                                           Convert.ToInt32(BelteRio.SB.Enumeration.SoruTurleri.Eslestirme).ToString());
                    chkLstSoruTurleri.Items.Add(item);
                }
                // Items were added by hand, so this bind has no data source to read and only
                // refreshes the control.
                chkLstSoruTurleri.DataBind();
            }
        }
        /// <summary>
        /// Public so the host can call it directly as well as through LoadSoruKriterleri; the
        /// empty-list check makes repeat calls leave the existing items alone, and an empty
        /// DersIDsXML skips loading entirely.
        /// </summary>
        public void loadOgretmenDersYetkileri()
        {
            if (DersIDsXML != string.Empty && bListBoxSoruYazarlari.Items.Count == 0)
            {
                BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL odyBLL = new BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL();
                // Loads the rows for the current user's RealOkulID; only the first table is read,
                // and nothing is added when the DataSet has no tables.
                DataSet dsOgretmenDersYetkileri = odyBLL.FindByOkulID(this.currentUser.RealOkulID);
                if (dsOgretmenDersYetkileri.Tables.Count > 0)
                {
                    ListItem itemOgretmen = null;
                    for (int i = 0; i < dsOgretmenDersYetkileri.Tables[0].Rows.Count; i++)
                    {
                        // Display text comes from the AdiSoyadi column and the item value from the
                        // OkulOgretmenID field, which getSoruYazarlari later puts in its IN
                        // clause.
                        itemOgretmen = new ListItem(dsOgretmenDersYetkileri.Tables[0].Rows[i]["AdiSoyadi"].ToString(),
                                                dsOgretmenDersYetkileri.Tables[0].Rows[i][BelteRio.GNL.Business.Entities.OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID].ToString());
                        // Preselection is a case-insensitive substring test against SoruYazarlari,
                        // not an exact token match: an item is selected whenever its ID text
                        // appears anywhere inside that string.
                        if (SoruYazarlari.ToLower().IndexOf(dsOgretmenDersYetkileri.Tables[0].Rows[i][BelteRio.GNL.Business.Entities.OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID].ToString().ToLower()) >= 0)
                        {
                            itemOgretmen.Selected = true;
                        }
                        bListBoxSoruYazarlari.Items.Add(itemOgretmen);
                    }
                    bListBoxSoruYazarlari.DataBind();
                }
            }
        }
        /// <summary>
        /// Binds the check list to the SoruGruplari enum through the toolbox control's
        /// DataSourceEnum; getSoruGruplari expects each item value to parse as an integer.
        /// </summary>
        private void loadSoruGruplari()
        {
            chkLstSoruGruplari.DataSourceEnum = typeof(BelteRio.SB.Enumeration.SoruGruplari);
            chkLstSoruGruplari.DataBind();
        }
        /// <summary>
        /// The selected value "1" is set after DataBind because the items must exist first; this
        /// default gives getSoruDenemeDurumu a value to parse even if the user never touches the
        /// list.
        /// </summary>
        private void loadSoruDenenmeDurumlari()
        {
            rdbLstSoruDenenmeDurumlari.DataSourceEnum = typeof(BelteRio.SNV.Enumeration.SoruDenenmeDurumlari);
            rdbLstSoruDenenmeDurumlari.DataBind();
            rdbLstSoruDenenmeDurumlari.SelectedValue = "1";
        }
        /// <summary>
        /// Selecting "0" runs before Clear so any earlier selection is dropped first; after the
        /// clears, each numeric dropdown starts with a blank item whose value is "0".
        /// </summary>
        private void loadTasnifNo()
        {
            kullanimYeriDdl.SelectedValue = "0";
            uniteDdl.SelectedValue = "0";
            testDdl.SelectedValue = "0";
            soruNoDdl.SelectedValue = "0";
            kullanimYeriDdl.Clear();
            // Only kullanimYeriDdl is given an enum type as its source; the other three dropdowns
            // are filled by hand below.
            kullanimYeriDdl.DataSourceEnum = typeof(BelteRio.SB.Enumeration.SoruTasnifTuru);
            uniteDdl.Clear();
            testDdl.Clear();
            soruNoDdl.Clear();
            uniteDdl.Items.Add(new ListItem("", "0"));
            testDdl.Items.Add(new ListItem("", "0"));
            soruNoDdl.Items.Add(new ListItem("", "0"));
            // Adds 1 to 99 as both text and value, so each of unite, test and soruNo offers 0
            // (blank) through 99.
            for (int i = 1; i < 100; i++)
            {
                uniteDdl.Items.Add(i.ToString());
                testDdl.Items.Add(i.ToString());
                soruNoDdl.Items.Add(i.ToString());
            }

        }
        private void loadZorlukDereceleri()
        {
            chkLstZorlukDereceleri.DataSourceEnum = typeof(BelteRio.SB.Enumeration.ZorlukDereceleri);
            chkLstZorlukDereceleri.DataBind();
        }
        private void loadAyirtEtmeGuclugu()
        {
            chkLstAyirtEtmeGuclugu.DataSourceEnum = typeof(AyirtEtmeGuclugu);
            chkLstAyirtEtmeGuclugu.DataBind();
        }
        private void loadSoruSiniflari()
        {
            chkLstSoruSiniflari.DataSourceEnum = typeof(BelteRio.SB.Enumeration.SoruSiniflari);
            chkLstSoruSiniflari.DataBind();
        }
        #endregion

        #region GetStatements
        private string getTasnifNo()
        {
            string value = string.Empty;
            value = kullanimYeriDdl.SelectedValue + "." + uniteDdl.SelectedValue + "." + testDdl.SelectedValue + "." + soruNoDdl.SelectedValue;
            return value;
        }
        /// <summary>
        /// Builds a condition on OO.OkulOgretmenID from the selected list items, or string.Empty
        /// when none are selected; for example, values 7 and 9 give "OO.OkulOgretmenID IN ('7',
        /// '9')".
        /// </summary>
        private string getSoruYazarlari()
        {
            string value = string.Empty;
            for (int i = 0; i < bListBoxSoruYazarlari.Items.Count; i++)
            {
                if (bListBoxSoruYazarlari.Items[i].Selected)
                {

                    // The first selected item opens the IN clause and each later one adds a
                    // comma-separated quoted value; single quotes inside a value are doubled so
                    // the literal keeps its quoting.
                    if (value != string.Empty)
                    {
                        value = value + ", '" + bListBoxSoruYazarlari.Items[i].Value.Replace("'", "''") + "'";
                    }
                    else
                    {
                        value = "OO.OkulOgretmenID IN ('" + bListBoxSoruYazarlari.Items[i].Value.Replace("'", "''") + "'";
                    }
                }
            }
            // The closing parenthesis is added only when the clause was opened, so an empty
            // selection stays an empty string, not ")".
            if (value != string.Empty)
            {
                value += ")";
            }
            return value;
        }
        /// <summary>
        /// Returns the picker's SelectedDate, or null when no date is chosen; the other three date
        /// getters below follow the same pattern for their own pickers.
        /// </summary>
        private DateTime? getYillikPlanBaslangicTarihi()
        {
            DateTime? date = dtpYillikPlanTarihiBaslangic.SelectedDate;
            if (date != null)
            {
                return dtpYillikPlanTarihiBaslangic.SelectedDate;
            }
            return null;
        }
        /// <summary>
        /// End date of the yearly-plan range; nothing here checks that it falls after the start
        /// date.
        /// </summary>
        private DateTime? getYillikPlanBitisTarihi()
        {
            DateTime? date = dtpYillikPlanTarihiBitis.SelectedDate;
            if (date != null)
            {
                return dtpYillikPlanTarihiBitis.SelectedDate;
            }
            return null;
        }
        /// <summary>
        /// Start of the question-date range, passed to the event args as SoruTarihiBaslangic.
        /// </summary>
        private DateTime? getSoruGitisTarihiBaslangic()
        {
            DateTime? date = dtpSoruTarihiBaslangic.SelectedDate;
            if (date != null)
            {
                return dtpSoruTarihiBaslangic.SelectedDate;
            }
            return null;
        }
        /// <summary>
        /// End of the question-date range, passed to the event args as SoruTarihiBitis.
        /// </summary>
        private DateTime? getSoruGitisTarihiBitis()
        {
            DateTime? date = dtpSoruTarihiBitis.SelectedDate;
            if (date != null)
            {
                return dtpSoruTarihiBitis.SelectedDate;
            }
            return null;
        }
        /// <summary>
        /// Each ticked value goes through int.Parse and back to text, so only numbers reach the
        /// fragment and a non-numeric value throws FormatException; ticking 1 and 3 gives
        /// "SORU.SoruTurID IN (1, 3)", and ticking nothing gives string.Empty.
        /// </summary>
        private string getSoruTurleri()
        {
            string value = string.Empty;
            for (int i = 0; i < chkLstSoruTurleri.Items.Count; i++)
            {
                if (chkLstSoruTurleri.Items[i].Selected)
                {
                    if (value != string.Empty)
                    {
                        value = value + ", " + int.Parse(chkLstSoruTurleri.Items[i].Value).ToString();
                    }
                    else
                    {
                        value = "SORU.SoruTurID IN (" + int.Parse(chkLstSoruTurleri.Items[i].Value).ToString();
                    }
                }
            }
            if (value != string.Empty)
            {
                value += ")";
            }

            return value;
        }
        /// <summary>
        /// Same pattern as getSoruTurleri against SORU.SoruSinifID; ticking 2 and 4 gives
        /// "SORU.SoruSinifID IN (2, 4)".
        /// </summary>
        private string getSoruSiniflari()
        {
            string value = string.Empty;
            for (int i = 0; i < chkLstSoruSiniflari.Items.Count; i++)
            {
                if (chkLstSoruSiniflari.Items[i].Selected)
                {
                    if (value != string.Empty)
                    {
                        value = value + ", " + int.Parse(chkLstSoruSiniflari.Items[i].Value).ToString();
                    }
                    else
                    {
                        value = "SORU.SoruSinifID IN (" + int.Parse(chkLstSoruSiniflari.Items[i].Value).ToString();
                    }
                }
            }
            if (value != string.Empty)
            {
                value += ")";
            }

            return value;
        }
        /// <summary>
        /// Same pattern against SORU.SoruGrupID, with values taken from the SoruGruplari enum
        /// binding.
        /// </summary>
        private string getSoruGruplari()
        {
            string value = string.Empty;
            for (int i = 0; i < chkLstSoruGruplari.Items.Count; i++)
            {
                if (chkLstSoruGruplari.Items[i].Selected)
                {
                    if (value != string.Empty)
                    {
                        value = value + ", " + int.Parse(chkLstSoruGruplari.Items[i].Value).ToString();
                    }
                    else
                    {
                        value = "SORU.SoruGrupID IN (" + int.Parse(chkLstSoruGruplari.Items[i].Value).ToString();
                    }
                }
            }
            if (value != string.Empty)
            {
                value += ")";
            }

            return value;
        }
        /// <summary>
        /// Casts the parsed radio value to the enum without checking it is defined; an empty
        /// SelectedValue would make int.Parse throw, which the default chosen in
        /// loadSoruDenenmeDurumlari prevents on a normal load.
        /// </summary>
        private BelteRio.SNV.Enumeration.SoruDenenmeDurumlari getSoruDenemeDurumu()
        {
            return (BelteRio.SNV.Enumeration.SoruDenenmeDurumlari)int.Parse(rdbLstSoruDenenmeDurumlari.SelectedValue);
        }
        /// <summary>
        /// Each ticked level becomes a BETWEEN range whose bounds come from
        /// ZorlukDerecesiConverter, and the ranges are joined with OR inside one parenthesis, for
        /// example " (SORU.ZorlukDerecesi BETWEEN a AND b OR SORU.ZorlukDerecesi BETWEEN c AND d)".
        /// </summary>
        private string getZorlukDereceleri()
        {
            string value = string.Empty;
            for (int i = 0; i < chkLstZorlukDereceleri.Items.Count; i++)
            {
                if (chkLstZorlukDereceleri.Items[i].Selected)
                {
                    if (value != string.Empty)
                    {
                        value = value + " OR SORU.ZorlukDerecesi BETWEEN " + ZorlukDerecesiConverter.GetMinimum((BelteRio.SB.Enumeration.ZorlukDereceleri)int.Parse(chkLstZorlukDereceleri.Items[i].Value)) + " AND " + ZorlukDerecesiConverter.GetMaximum((BelteRio.SB.Enumeration.ZorlukDereceleri)int.Parse(chkLstZorlukDereceleri.Items[i].Value));
                    }
                    else
                    {
                        // The leading space and opening parenthesis group the OR chain, so it can
                        // be joined to other conditions with AND without changing its meaning.
                        value = " (SORU.ZorlukDerecesi BETWEEN " + ZorlukDerecesiConverter.GetMinimum((BelteRio.SB.Enumeration.ZorlukDereceleri)int.Parse(chkLstZorlukDereceleri.Items[i].Value)) + " AND " + ZorlukDerecesiConverter.GetMaximum((BelteRio.SB.Enumeration.ZorlukDereceleri)int.Parse(chkLstZorlukDereceleri.Items[i].Value));
                    }
                }
            }
            // The test matches a plain emptiness check, since replacing characters cannot turn a
            // non-empty string into an empty one; the fragment has no comma of its own, so the
            // replacement touches only the converted bounds: a bound that renders as 0,5 under a
            // comma-decimal culture becomes 0.5.
            if (value.Replace(",", ".") != string.Empty)
            {
                value = value.Replace(",", ".") + ")";
            }
            return value;
        }
        /// <summary>
        /// Mirrors getZorlukDereceleri for SORU.AyirtEtmeGuclugu, with bounds from
        /// AyirtEtmeGucluguConverter and the same comma-to-dot rewrite before the closing
        /// parenthesis is added.
        /// </summary>
        private string getAyirtEtmeGuclukleri()
        {
            string value = string.Empty;
            for (int i = 0; i < chkLstAyirtEtmeGuclugu.Items.Count; i++)
            {
                if (chkLstAyirtEtmeGuclugu.Items[i].Selected)
                {
                    if (value != string.Empty)
                    {
                        value = value + " OR SORU.AyirtEtmeGuclugu BETWEEN " + AyirtEtmeGucluguConverter.GetMinimum((BelteRio.SB.Enumeration.AyirtEtmeGuclugu)int.Parse(chkLstAyirtEtmeGuclugu.Items[i].Value)) + " AND " + AyirtEtmeGucluguConverter.GetMaximum((BelteRio.SB.Enumeration.AyirtEtmeGuclugu)int.Parse(chkLstAyirtEtmeGuclugu.Items[i].Value));
                    }
                    else
                    {
                        value = " (SORU.AyirtEtmeGuclugu BETWEEN " + AyirtEtmeGucluguConverter.GetMinimum((BelteRio.SB.Enumeration.AyirtEtmeGuclugu)int.Parse(chkLstAyirtEtmeGuclugu.Items[i].Value)) + " AND " + AyirtEtmeGucluguConverter.GetMaximum((BelteRio.SB.Enumeration.AyirtEtmeGuclugu)int.Parse(chkLstAyirtEtmeGuclugu.Items[i].Value));
                    }
                }
            }
            if (value.Replace(",", ".") != string.Empty)
            {
                value = value.Replace(",", ".") + ")";
            }
            return value;
        }


        #endregion
        #region Nested Type: SoruKriterleriEventArgs
        /// <summary>
        /// Carries the twelve criteria from btnGetir_Click to ClickGetir subscribers; string
        /// members hold either string.Empty or a finished condition fragment, and date members are
        /// null when no date was picked.
        /// </summary>
        public class SoruKriterleriEventArgs : EventArgs
        {
            private string tasnifNo;
            private string soruYazarlari;
            private DateTime? soruTarihiBaslangic;
            private DateTime? soruTarihiBitis;
            private DateTime? yillikPlanTarihiBaslangic;
            private DateTime? yillikPlanTarihiBitis;
            private string soruTurleri;
            private string soruSiniflari;
            private string soruGruplari;
            private SoruDenenmeDurumlari soruDenemeDurumu;
            private string zorlukDereceleri;
            private string ayirtEtmeGuclukleri;
            /// <summary>
            /// Assigns through the public properties instead of the fields; they are plain
            /// accessors, so the result is the same, and no argument is checked or changed.
            /// </summary>
            public SoruKriterleriEventArgs(string _tasnifNo, string _soruYazarlari, DateTime? _soruTarihiBaslangic, DateTime? _soruTarihiBitis, DateTime? _yillikPlanTarihiBaslangic, DateTime? _yillikPlanTarihiBitis, string _soruTurleri, string _soruSiniflari, string _soruGruplari, SoruDenenmeDurumlari _soruDenemeDurumu, String _zorlukDereceleri, String _ayirtEtmeGuclukleri)
            {
                this.TasnifNo = _tasnifNo;
                this.SoruYazarlari = _soruYazarlari;
                this.SoruTarihiBaslangic = _soruTarihiBaslangic;
                this.SoruTarihiBitis = _soruTarihiBitis;
                this.YillikPlanTarihiBaslangic = _yillikPlanTarihiBaslangic;
                this.YillikPlanTarihiBitis = _yillikPlanTarihiBitis;
                this.SoruTurleri = _soruTurleri;
                this.SoruSiniflari = _soruSiniflari;
                this.SoruGruplari = _soruGruplari;
                this.SoruDenemeDurumu = _soruDenemeDurumu;
                this.ZorlukDereceleri = _zorlukDereceleri;
                this.AyirtEtmeGuclukleri = _ayirtEtmeGuclukleri;
            }
            /// <summary>
            /// Always four dot-separated parts, as built by getTasnifNo, with "0" standing for a
            /// part that was not chosen.
            /// </summary>
            public string TasnifNo
            {
                get { return tasnifNo; }
                set { tasnifNo = value; }
            }
            /// <summary>
            /// Either string.Empty or an "OO.OkulOgretmenID IN (...)" clause whose values have
            /// their single quotes doubled.
            /// </summary>
            public string SoruYazarlari
            {
                get { return soruYazarlari; }
                set { soruYazarlari = value; }
            }
            public DateTime? SoruTarihiBaslangic
            {
                get { return soruTarihiBaslangic; }
                set { soruTarihiBaslangic = value; }
            }
            public DateTime? SoruTarihiBitis
            {
                get { return soruTarihiBitis; }
                set { soruTarihiBitis = value; }
            }
            public DateTime? YillikPlanTarihiBaslangic
            {
                get { return yillikPlanTarihiBaslangic; }
                set { yillikPlanTarihiBaslangic = value; }
            }
            public DateTime? YillikPlanTarihiBitis
            {
                get { return yillikPlanTarihiBitis; }
                set { yillikPlanTarihiBitis = value; }
            }
            /// <summary>
            /// Either string.Empty or a "SORU.SoruTurID IN (...)" list of integers; the two
            /// properties below follow the same form for SoruSinifID and SoruGrupID.
            /// </summary>
            public string SoruTurleri
            {
                get { return soruTurleri; }
                set { soruTurleri = value; }
            }
            public string SoruSiniflari
            {
                get { return soruSiniflari; }
                set { soruSiniflari = value; }
            }
            public string SoruGruplari
            {
                get { return soruGruplari; }
                set { soruGruplari = value; }
            }
            /// <summary>
            /// Always set, because getSoruDenemeDurumu parses the radio selection instead of
            /// allowing an empty value.
            /// </summary>
            public SoruDenenmeDurumlari SoruDenemeDurumu
            {
                get { return soruDenemeDurumu; }
                set { soruDenemeDurumu = value; }
            }
            /// <summary>
            /// Either string.Empty or a parenthesised OR chain of BETWEEN ranges that begins with a
            /// space; AyirtEtmeGuclukleri below has the same form.
            /// </summary>
            public string ZorlukDereceleri
            {
                get { return zorlukDereceleri; }
                set { zorlukDereceleri = value; }
            }
            public string AyirtEtmeGuclukleri
            {
                get { return ayirtEtmeGuclukleri; }
                set { ayirtEtmeGuclukleri = value; }
            }
        }
        #endregion
    }
}
