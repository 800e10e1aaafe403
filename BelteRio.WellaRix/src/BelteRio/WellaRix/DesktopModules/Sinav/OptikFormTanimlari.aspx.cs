/*
 * Manages optical form definitions on one portal page: a grid of forms, a grid of the selected
 * form's fields, and two action bars. Selecting a form row stores its id in ViewState and rebinds
 * the detail grid, which loads that form's fields. Save reads every detail row into entities,
 * turns them into one XML document and stores it against the id. Delete refuses flagged forms, and
 * the default action resets the fields. The copy bar saves the current fields under a new code and
 * name and switches the page to the new form; any failure is shown as a client-side message
 * script.
 */
using System;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public class OptikFormTanimlari : PortalModuleControl
    {
        protected bGrid grdOptikFormlar;
        protected bGrid grdOptikFormDetaylari;
        protected bActionBar abOptikFormTanimlari;
        protected System.Web.UI.HtmlControls.HtmlGenericControl YeniForm;
        protected bLegendLabel bLegendLabel1;
        protected bLabel lblOptikFormKodu;
        protected bTextBox txtOptikFormKodu;
        protected bRequiredFieldValidator rfvTxtOptikFormKodu;
        protected bLabel lblOptikFormOptikFormAdi;
        protected bTextBox txtOptikFormAdi;
        protected bRequiredFieldValidator rfvTxtOptikFormAdi;
        protected bActionBar abOptikFormKopyala;
        protected bLoadingPanel lpOft;
        protected Telerik.WebControls.RadAjaxManager RAM;

        /// <summary>
        /// Kept in ViewState so it survives postbacks; returns an empty string until a form row is
        /// selected or a copy succeeds. Save, delete and default reset pass it to Convert.ToInt32,
        /// so with no form chosen the empty string throws FormatException and only the catch
        /// block's message appears.
        /// </summary>
        private string optikFormId
        {
            get
            {
                if (ViewState["optikFormId"] == null) return String.Empty;
                return ViewState["optikFormId"].ToString();
            }
            set
            {
                ViewState["optikFormId"] = value;
            }
        }

        /// <summary>
        /// Runs on every request, postbacks included, before view state is loaded and before
        /// Page_Load.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            grdOptikFormlar.ApplyColumns();
            grdOptikFormDetaylari.ApplyColumns();
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The four buttons at indexes 0 to 3 are, by order of addition, Custom1, Custom2,
                // Delete and Save, and the index-based settings below rely on that order. Custom1
                // runs Kopyala() client-side and returns false, so it never posts back.
                abOptikFormTanimlari.ButtonList.Add(ActionBarButtonType.Custom1, ResourceManager.GetString("OptikFormTanimlari_Kopyala"), true, "Kopyala();return false;");
                // Posts back only when the client Varsayilan() call returns true; the postback is
                // handled as Custom2 below.
                abOptikFormTanimlari.ButtonList.Add(ActionBarButtonType.Custom2, ResourceManager.GetString("OptikFormTanimlari_Varsayilan"), true, "if(!Varsayilan()){return false;}");
                abOptikFormTanimlari.ButtonList.Add(ActionBarButtonType.Delete);
                abOptikFormTanimlari.ButtonList.Add(ActionBarButtonType.Save);
                // The plain Custom button at index 4 is not given settings here and has no case in
                // the click handler.
                abOptikFormTanimlari.ButtonList.Add(ActionBarButtonType.Custom);
                abOptikFormTanimlari.ButtonList[0].CausesValidation = false;
                abOptikFormTanimlari.ButtonList[1].CausesValidation = false;
                abOptikFormTanimlari.ButtonList[2].CausesValidation = false;
                abOptikFormTanimlari.ButtonList[3].CausesValidation = false;
                // Index 2 is Delete, so a deletion posts back only after the client Sil() check
                // passes.
                abOptikFormTanimlari.ButtonList[2].ClientOnClick = "if(!Sil()){return false;}";
                abOptikFormKopyala.ButtonList.Add(ActionBarButtonType.Save);
                abOptikFormKopyala.ButtonList.Add(ActionBarButtonType.New);
                abOptikFormKopyala.ButtonList[0].CausesValidation = true;
                // Save in the copy bar validates only the "grpCopy" group, keeping the copy fields
                // apart from the main bar, whose buttons skip validation.
                abOptikFormKopyala.ButtonList[0].ValidatioGroup = "grpCopy";
                abOptikFormKopyala.ButtonList[1].CausesValidation = false;
                // New only hides the copy panel on the client and never reaches the server
                // handler.
                abOptikFormKopyala.ButtonList[1].ClientOnClick = "setYeniForm('none');return false;";
            }
        }

        /// <summary>
        /// Only Save, Delete and Custom2 are acted on; any other button type that posts back does
        /// nothing.
        /// </summary>
        protected void abOptikFormTanimlari_ActionBarClick(Web.ToolboxControls.Component.ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Save:
                    optikFormDetaylariSave();
                    break;
                case ActionBarButtonType.Delete:
                    optikFormDelete();
                    break;
                case ActionBarButtonType.Custom2:
                    optikFormVarsayilanYukle();
                    break;
            }
        }

        /// <summary>
        /// Replaces the current form's field values with defaults on the server, then rebinds so
        /// the grid shows the new values.
        /// </summary>
        private void optikFormVarsayilanYukle()
        {
            try
            {
                new OptikFormDetaylariBLL().UpdateWithDefaultValuesByOptikFormId(Convert.ToInt32(optikFormId));
                grdOptikFormDetaylari.Rebind();
            }
            catch (Exception ex)
            {
                RAM.ResponseScripts.Add(new Web.ToolboxControls.Component.bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
            }
        }

        private void optikFormDelete()
        {
            // Built-in forms carry this flag as "True" in the grid cell and are refused here,
            // before any call to Delete. With no form row selected nothing is deleted.
            if (grdOptikFormlar.SelectedIndexes.Count <= 0) return;
            if (Convert.ToBoolean(((Telerik.WebControls.GridDataItem)grdOptikFormlar.SelectedItems[0])[OptikFormlarBLL.DAL.FIELD_ISBILSA].Text))
            {
                RAM.ResponseScripts.Add(new Web.ToolboxControls.Component.bMessageBox(this).getInformationMessage("OptikFormTanimlari_FenrarioFormSilinemezMsg"));
                return;
            }
            try
            {
                // Deletes by the id held in ViewState, which the selection handler keeps in step
                // with the selected row. Only the form list is rebound here.
                OptikFormlarBLL.Delete(Convert.ToInt32(optikFormId));
                grdOptikFormlar.Rebind();
            }
            catch (Exception ex)
            {
                RAM.ResponseScripts.Add(new Web.ToolboxControls.Component.bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
            }
        }

        /// <summary>
        /// Each detail row becomes one entity. Nothing is saved until every row has been read, so
        /// one unparsable row aborts the whole save.
        /// </summary>
        private void optikFormDetaylariSave()
        {
            try
            {
                System.Collections.Generic.List<OptikFormDetaylariBLL> items = new System.Collections.Generic.List<OptikFormDetaylariBLL>();
                foreach (Telerik.WebControls.GridDataItem item in grdOptikFormDetaylari.Items)
                {
                    OptikFormDetaylariBLL optikFormAlan = new OptikFormDetaylariBLL();
                    // The existing detail id is read from the row, so the save refers to the rows
                    // already stored.
                    optikFormAlan.OptikFormDetayID = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMDETAYID].Text.ToString());
                    optikFormAlan.OptikFormAlanTurID = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMALANTURID].Text.ToString());
                    // A blank grid cell can render as "&nbsp;"; decoding and trimming turns it
                    // into an empty string. In that case the optional id is left unset instead of
                    // being converted, which would throw.
                    if (!String.IsNullOrEmpty(Server.HtmlDecode(item[OptikFormDetaylariBLL.DAL.FIELD_SINAVDERSSABITID].Text.ToString()).Trim()))
                    {
                        optikFormAlan.SinavDersSabitID = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_SINAVDERSSABITID].Text.ToString());
                    }
                    if (!String.IsNullOrEmpty(Server.HtmlDecode(item[OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMALANDBKARSILIKID].Text.ToString()).Trim()))
                    {
                        optikFormAlan.OptikFormAlanDBKarsilikID = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMALANDBKARSILIKID].Text.ToString());
                    }
                    optikFormAlan.Sira = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_SIRA].Text.ToString());
                    // Start and end come from text boxes inside template cells, so they carry the
                    // user's edits. Text such as "a" or an empty box throws FormatException and
                    // ends in the message below.
                    optikFormAlan.Baslangic = Convert.ToInt32((((Web.ToolboxControls.Component.bTextBox)item[OptikFormDetaylariBLL.DAL.FIELD_BASLANGIC].FindControl("txtBaslangic")).Text.ToString()));
                    optikFormAlan.Bitis = Convert.ToInt32((((Web.ToolboxControls.Component.bTextBox)item[OptikFormDetaylariBLL.DAL.FIELD_BITIS].FindControl("txtBitis")).Text.ToString()));
                    // A blank original value becomes 0. For example, a cell showing "&nbsp;" gives
                    // BaslangicOrg = 0, while "12" gives 12.
                    if (Server.HtmlDecode(item[OptikFormDetaylariBLL.DAL.FIELD_BASLANGIC_ORG].Text.ToString()).Trim() == string.Empty)
                    {
                        optikFormAlan.BaslangicOrg = 0;
                    }
                    else
                    {
                        optikFormAlan.BaslangicOrg = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_BASLANGIC_ORG].Text.ToString());
                    }
                    if (Server.HtmlDecode(item[OptikFormDetaylariBLL.DAL.FIELD_BITIS_ORG].Text.ToString()).Trim() == string.Empty)
                    {
                        optikFormAlan.BitisOrg = 0;
                    }
                    else
                    {
                        optikFormAlan.BitisOrg = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_BITIS_ORG].Text.ToString());
                    }
                    items.Add(optikFormAlan);
                }
                // All rows go to the server in one call as a single XML document keyed by the form
                // id. The grid is then rebound from stored data.
                new OptikFormDetaylariBLL().Save(Convert.ToInt32(optikFormId), SNV_XMLConverter.MakeXmlForOptikFormDetaylari(items));
                grdOptikFormDetaylari.Rebind();
            }
            catch (Exception ex)
            {
                RAM.ResponseScripts.Add(new Web.ToolboxControls.Component.bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
            }
        }

        /// <summary>
        /// Builds a new form record from the selected form's exam type and the typed code and name.
        /// It then takes the field rows currently in the detail grid, edited start and end values
        /// included.
        /// </summary>
        protected void abOptikFormKopyala_ActionBarClick(Web.ToolboxControls.Component.ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Save:
                    try
                    {
                        OptikFormlarBLL optikFormlar = new OptikFormlarBLL();
                        int sinavTurId = 0;
                        // Throws when no form row is selected, which the catch below reports. A
                        // blank or non-numeric exam type cell leaves sinavTurId at 0.
                        int.TryParse(Server.HtmlDecode(((Telerik.WebControls.GridDataItem)grdOptikFormlar.SelectedItems[0])[OptikFormlarBLL.DAL.FIELD_SINAVTURID].Text.ToString()).Trim(), out sinavTurId);
                        // Id 0 and a false flag mark the copy as a new form that is not built-in,
                        // so the delete check does not refuse it.
                        optikFormlar.OptikFormID = 0;
                        optikFormlar.SinavTurID = sinavTurId;
                        optikFormlar.OptikFormKodu = txtOptikFormKodu.Text;
                        optikFormlar.OptikFormAdi = txtOptikFormAdi.Text;
                        optikFormlar.IsFenrario = false;
                        System.Collections.Generic.List<OptikFormDetaylariBLL> items = new System.Collections.Generic.List<OptikFormDetaylariBLL>();
                        int clientSideID = 0;
                        foreach (Telerik.WebControls.GridDataItem item in grdOptikFormDetaylari.Items)
                        {
                            OptikFormDetaylariBLL optikFormAlan = new OptikFormDetaylariBLL();
                            // Post-increment: the first row gets 0 and the counter becomes 1.
                            optikFormAlan.OptikFormDetayID = clientSideID++;
                            optikFormAlan.OptikFormAlanTurID = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMALANTURID].Text.ToString());
                            if (!String.IsNullOrEmpty(Server.HtmlDecode(item[OptikFormDetaylariBLL.DAL.FIELD_SINAVDERSSABITID].Text.ToString()).Trim()))
                            {
                                optikFormAlan.SinavDersSabitID = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_SINAVDERSSABITID].Text.ToString());
                            }
                            if (!String.IsNullOrEmpty(Server.HtmlDecode(item[OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMALANDBKARSILIKID].Text.ToString()).Trim()))
                            {
                                optikFormAlan.OptikFormAlanDBKarsilikID = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMALANDBKARSILIKID].Text.ToString());
                            }
                            optikFormAlan.Sira = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_SIRA].Text.ToString());
                            optikFormAlan.Baslangic = Convert.ToInt32((((Web.ToolboxControls.Component.bTextBox)item[OptikFormDetaylariBLL.DAL.FIELD_BASLANGIC].FindControl("txtBaslangic")).Text.ToString()));
                            optikFormAlan.Bitis = Convert.ToInt32((((Web.ToolboxControls.Component.bTextBox)item[OptikFormDetaylariBLL.DAL.FIELD_BITIS].FindControl("txtBitis")).Text.ToString()));
                            if (Server.HtmlDecode(item[OptikFormDetaylariBLL.DAL.FIELD_BASLANGIC_ORG].Text.ToString()).Trim() == string.Empty)
                            {
                                optikFormAlan.BaslangicOrg = 0;
                            }
                            else
                            {
                                optikFormAlan.BaslangicOrg = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_BASLANGIC_ORG].Text.ToString());
                            }
                            if (Server.HtmlDecode(item[OptikFormDetaylariBLL.DAL.FIELD_BITIS_ORG].Text.ToString()).Trim() == string.Empty)
                            {
                                optikFormAlan.BitisOrg = 0;
                            }
                            else
                            {
                                optikFormAlan.BitisOrg = Convert.ToInt32(item[OptikFormDetaylariBLL.DAL.FIELD_BITIS_ORG].Text.ToString());
                            }
                            items.Add(optikFormAlan);
                        }

                        // The returned id becomes the current form, so the detail rebind below
                        // shows the copy's fields.
                        optikFormId = optikFormlar.Copy(SNV_XMLConverter.MakeXmlForOptikFormDetaylari(items));
                    }
                    catch (Exception ex)
                    {
                        RAM.ResponseScripts.Add(new Web.ToolboxControls.Component.bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
                    }
                    // Runs whether or not the copy succeeded: both text boxes are cleared and both
                    // grids rebound.
                    txtOptikFormAdi.Text = string.Empty;
                    txtOptikFormKodu.Text = string.Empty;
                    grdOptikFormlar.Rebind();
                    grdOptikFormDetaylari.Rebind();
                    break;
            }
        }

        protected void grdOptikFormlar_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // Lists every form, with no filter.
            grdOptikFormlar.DataSource = OptikFormlarBLL.Find();
        }

        protected void grdOptikFormDetaylari_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            if (!String.IsNullOrEmpty(this.optikFormId))
            {
                this.grdOptikFormDetaylari.DataSource = OptikFormDetaylariBLL.FindByOptikFormID(Convert.ToInt32(this.optikFormId));
            }
            else
            {
                // An empty list lets the grid bind and show no rows when no form is chosen.
                this.grdOptikFormDetaylari.DataSource = new System.Collections.ArrayList();
            }
        }

        protected void grdOptikFormlar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (grdOptikFormlar.SelectedIndexes.Count <= 0) return;
            Telerik.WebControls.GridDataItem item = (Telerik.WebControls.GridDataItem)grdOptikFormlar.SelectedItems[0];
            // Reselecting the form already shown skips the rebind, which would discard unsaved
            // start and end edits.
            if ((this.optikFormId != String.Empty) && (this.optikFormId == item[OptikFormlarBLL.DAL.FIELD_OPTIKFORMID].Text)) return;
            // The id is taken as raw cell text and is only converted to a number when the detail
            // grid loads data.
            optikFormId = item[OptikFormlarBLL.DAL.FIELD_OPTIKFORMID].Text;
            this.grdOptikFormDetaylari.Rebind();
        }
    }
}
