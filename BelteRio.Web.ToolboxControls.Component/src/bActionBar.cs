/*
 * Defines a web control that renders a row or a column of bButton controls from a list of
 * bActionButton entries kept in view state, and reports clicks through the ActionBarClick event,
 * which carries the clicked entry. Entries arrive through page markup, the Add overloads or
 * ButtonList. Each change and each handled click calls parseButtonList, which clears the children
 * and recreates every button, working out its text, tooltip, skin and validation from its type.
 * The control ID generated for each button is written back onto its entry, so the shared click
 * handler can find that entry again on postback.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// Button kinds. Custom1 through Custom5 put their enum number into their control IDs, so those
    /// numbers matter. New through Exit are the only values with a default tooltip and skin.
    /// </summary>
    public enum ActionBarButtonType {
                                        New = 0,
                                        Edit,
                                        Delete,
                                        Save,
                                        Print,
                                        Cancel,
                                        Ok, 
                                        Exit,
                                        /// <summary>
                                        /// Gizle has a default caption, read from the
                                        /// ActionBar_Hide key, but no default tooltip or skin.
                                        /// </summary>
                                        Gizle, 
                                        /// <summary>
                                        /// Custom1 is 9 and Custom5 is 13, and these numbers appear
                                        /// in the generated IDs. Inserting values above them
                                        /// changes the IDs of custom buttons.
                                        /// </summary>
                                        Custom1,
                                        Custom2,
                                        Custom3,
                                        Custom4,
                                        Custom5,
                                        /// <summary>
                                        /// Custom6 is not handled as a custom type. It gets the ID
                                        /// __Custom6 and, when it has no Text, a caption from the
                                        /// ActionBar_Custom6 key.
                                        /// </summary>
                                        Custom6,
                                        // Further types the pages use; they have no skin, and their default text is read from an "ActionBar_" + name key.
                                        // Markup parses a type ignoring case and takes the first match, so Back, Close and Report
                                        // (the names the pages compare) come before their capitals.
                                        Accept, Add, Aktar, AnaKurumOnay, Anasayfa, Apply, Ara, Back, BACK, BagliKurumEkle, BagliKurumSifre, BagliKurumXls,
                                        Close, CLOSE, Calculate, Cikis, ClearOrNew, Clone_Soru, CokluOrtam, Confirm, Copy, Custom, DELETE, Default, Deploy,
                                        DersYetkileri, Detail, Download, Duplicate, Duzenle, EDIT, EditSelected, Excel, Excel_xlsx, General, Get, GoBack,
                                        Indir, Info, Insert, Iptal, Kapat, Kaydet, LOGOUT, Main, NEW, NextRecord, OgrenciSinavYerleri, OkulMekanlari, Onay,
                                        Onayla, OrtakSinavOkullari, PRINT, Pasif, Paste, PreviousRecord, Printer, Question, Report, REPORT, RETURN, Rapor, Refresh,
                                        Reject, Remove, RemoveColumns, ReportPrint, Reset, RestoreDefaults, Run, SAVE, SM_SELECT, SPECIAL1, SaveAs,
                                        SinavOgrencisiCSVYukle, SinavYeriDagit, SinavYeriIptal, SinavYeriOgrenciGruplandir, SoruYasamDongusu, Statistic,
                                        Statistics, Tamam, Up, Update, View, Worksheet, XlsxExport, Yazdir, back, selectCustom, stnd_Ekle,
                                        stnd_EkleVeSayfayaGit, stnd_Iptal, stnd_Kapat, stnd_YeniKaydet

    }

    /// <summary>
    /// Horizontal puts all buttons in one table row; Vertical gives each button its own row.
    /// </summary>
    public enum ActionBarAlignment { Vertical, Horizontal }
    /// <summary>
    /// Event data for ActionBarClick. Button is the ButtonList entry, not the rendered control, so
    /// a handler can change its properties and they take effect when the bar rebuilds right after
    /// the event.
    /// </summary>
    public class ActionBarEventArgs : EventArgs
    {
        bActionButton button;
        public bActionButton Button
        {
            get
            {
                return button;
            }
            set
            {
                button = value;
            }
        }

    }
    [System.Web.UI.ParseChildren(true, "ButtonList")]
    [System.Web.UI.PersistChildren(true)]
    public class bActionBar : System.Web.UI.WebControls.WebControl, System.Web.UI.INamingContainer
    {
        /// <summary>
        /// Mirrors the last list read or set through ButtonList; the getter always reloads it from
        /// ViewState.
        /// </summary>
        private bActionButtonList buttonList;
        /// <summary>
        /// Handler chain behind the ActionBarClick event, invoked directly by actionButtonsClick.
        /// </summary>
        private ActionBarEventHandler OnActionBarClick;
        /// <summary>
        /// Its first element is the separator placed before every generated button ID and, for
        /// custom types, also between the type name and its number.
        /// </summary>
        private string[] CHAR_ESCAPE = new string[] { "__" };

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("ActionBar Alignment"),
        System.ComponentModel.Category("Behavior")]
        public ActionBarAlignment Alignment
        {
            // An unset alignment is stored as Horizontal on first read, and every later read
            // returns the stored value.
            get
            {
                if (ViewState["Alignment"] == null) ViewState["Alignment"] = ActionBarAlignment.Horizontal;
                return (ActionBarAlignment)ViewState["Alignment"];
            }
            set
            {
                ViewState["Alignment"] = value;
            }
        }

        [System.ComponentModel.Category("Behavior"),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("ActionBar ValidationGroup")]
        public string ValidationGroup
        {
            // Unset reads as an empty string, which parseButtonList takes to mean there is no
            // bar-level group.
            get
            {
                if (ViewState["ValidationGroup"] != null)
                    return ViewState["ValidationGroup"].ToString();
                else
                    return "";
            }
            set
            {
                ViewState["ValidationGroup"] = value;
            }
        }


        // buttonlar önce bu koleksiyona alýnýyor
        // ve iþlemlerden sonra buttonlarin hepsi yeniden
        // olusturlurken buraya göre olusturluyor
        public bActionButtonList ButtonList
        {
            // The first read stores a new empty list in ViewState. Later reads return that same
            // instance, so edits made through it change the stored state directly.
            get
            {
                if (ViewState["ButtonList"] == null) ViewState["ButtonList"] = new bActionButtonList();
                buttonList = (bActionButtonList)ViewState["ButtonList"];

                return buttonList;
            }
            // Replaces the list without calling parseButtonList, so the rendered buttons change
            // only at the next rebuild.
            set
            {
                ViewState["ButtonList"] = value;
                buttonList = value;
            }
        }

        public event ActionBarEventHandler ActionBarClick
        {
            // Combines the handler in an Interlocked.CompareExchange loop. If another thread
            // replaced the delegate between the read and the swap, the exchange returns a
            // different value and the loop retries with the new chain, so no subscription is lost.
            add
            {
                ActionBarEventHandler __value;
                ActionBarEventHandler __old;

                do
                {
                    __old = OnActionBarClick;
                    __value = (ActionBarEventHandler)System.Delegate.Combine(__old, value);
                }
                while (System.Threading.Interlocked.CompareExchange<ActionBarEventHandler>(ref OnActionBarClick, __value, __old) != __old);

            }
            // Same retry loop using Delegate.Remove; removing a handler that is not subscribed
            // leaves the chain as it was.
            remove
            {

                ActionBarEventHandler __value;
                ActionBarEventHandler __old;

                do
                {
                    __old = OnActionBarClick;
                    __value = (ActionBarEventHandler)System.Delegate.Remove(__old, value);
                }
                while (System.Threading.Interlocked.CompareExchange<ActionBarEventHandler>(ref OnActionBarClick, __value, __old) != __old);
            }
        }
        protected override void Render(System.Web.UI.HtmlTextWriter output)
        {
            // In the designer only a bracketed label with the control ID is written, and no child
            // buttons are rendered.
            if (Site != null && Site.DesignMode)
            {
                output.Write("[Fenrario ActionBar \"" + this.ID + "\"]");
                return;
            }


            base.Render(output);

        }

        /// <summary>
        /// The list is changed in place and may have been stored before tracking began (the page
        /// parser reads ButtonList while building the bar), so it is marked to be saved every time.
        /// </summary>
        protected override object SaveViewState()
        {
            if (ViewState["ButtonList"] != null) ViewState.SetItemDirty("ButtonList", true);
            return base.SaveViewState();
        }

        /// <summary>
        /// Builds the buttons the first time the child controls are needed. Later rebuilds come
        /// from Add, Remove and the click handler.
        /// </summary>
        protected override void CreateChildControls()
        {
            if (ButtonList != null)
                parseButtonList();
        }

        /// <summary>
        /// Rebuilds every child control from ButtonList: the table opening, then for each entry a
        /// cell holding one bButton configured from that entry, then the closing tags. It runs from
        /// CreateChildControls, after each Add and Remove, and after a click has been handled.
        /// </summary>
        private void parseButtonList()
        {
            // Clearing first is what lets this run several times in one request; otherwise each
            // call would append another copy of the table and of every button ID.
            Controls.Clear();

            Controls.Add(new System.Web.UI.LiteralControl("<table cellpadding=\"0\" cellspacing=\"0\">"));

            // In horizontal mode one row is opened here and closed after the loop, with each
            // button as a cell in it. In vertical mode each button opens its own row inside the
            // loop.
            if (Alignment == ActionBarAlignment.Horizontal)
            {
                Controls.Add(new System.Web.UI.LiteralControl("<tr>"));
            }
            foreach (bActionButton actionButton in ButtonList)
            {
                if (Alignment == ActionBarAlignment.Vertical)
                {
                    Controls.Add(new System.Web.UI.LiteralControl("<tr>"));
                }
                Controls.Add(new System.Web.UI.LiteralControl("<td>"));
                bButton actionButtonControl = new bButton();


                actionButtonControl.CssClass = actionButton.CssClass;

                actionButtonControl.Visible = actionButton.Visible;

                // Cancel and Exit never validate, whatever the entry's CausesValidation says.
                // Every other type takes the entry's flag and, when the bar has a non-empty
                // ValidationGroup, that group.
                if (actionButton.Type == ActionBarButtonType.Cancel || actionButton.Type == ActionBarButtonType.Exit)
                {
                    actionButtonControl.CausesValidation = false;
                }
                else
                {
                    actionButtonControl.CausesValidation = actionButton.CausesValidation;
                    if (ValidationGroup != String.Empty) actionButtonControl.ValidationGroup = ValidationGroup;
                }
                
                // An entry's own group is applied afterwards, so it replaces the bar's group. This
                // step also runs for Cancel and Exit, although they do not validate.
                if (actionButton.ValidatioGroup != String.Empty)
                    actionButtonControl.ValidationGroup = actionButton.ValidatioGroup;
                // An empty ClientOnClick leaves the onclick attribute alone; any other value is
                // assigned to it.
                if (actionButton.ClientOnClick != String.Empty)
                    actionButtonControl.Attributes["onclick"] = actionButton.ClientOnClick;

                // Every button goes to the same handler, which tells them apart by control ID. The
                // IDs assigned below must therefore come out the same on the request that renders
                // the bar and on the postback that handles the click.
                actionButtonControl.Click += new EventHandler(actionButtonsClick);

                // Only a disabled entry changes the control; an enabled entry leaves the control's
                // default.
                if (actionButton.Enabled == false)
                    actionButtonControl.Enabled = false;

                // Type burada resolve ediliyor

                if (actionButton.Type == ActionBarButtonType.Custom1 ||
                            actionButton.Type == ActionBarButtonType.Custom2 ||
                            actionButton.Type == ActionBarButtonType.Custom3 ||
                            actionButton.Type == ActionBarButtonType.Custom4 ||
                            actionButton.Type == ActionBarButtonType.Custom5)
                {
                    // Custom1 through Custom5 use the entry's Text as given and get no skin from
                    // their type. Their ID adds the enum number: Custom1, which is 9, gets
                    // __Custom1__9.
                    actionButtonControl.Text = actionButton.Text;
                    actionButtonControl.ID = CHAR_ESCAPE[0] + actionButton.Type.ToString() + CHAR_ESCAPE[0] + (int)actionButton.Type;
                }
                else
                {
                    // Only a null Text falls back to the type's default caption; an empty string
                    // stays an empty caption.
                    if (actionButton.Text == null)
                    {
                        actionButtonControl.Text = getButtonText(actionButton.Type);
                    }
                    else
                    {
                        actionButtonControl.Text = actionButton.Text;
                    }
                    // Every other type gets __ plus its name as ID, such as __Save, and the type's
                    // skin, which is empty for every type after Exit.
                    actionButtonControl.ID = CHAR_ESCAPE[0] + actionButton.Type.ToString();
                    actionButtonControl.SkinID = getSkinID(actionButton.Type);
                }
                // The ID is written back onto the entry, which lives in view state. On postback,
                // actionButtonsClick can then match the clicked control's ID to its entry.
                actionButton.ID = actionButtonControl.ID;
                // Built as the bar's ClientID, an underscore and the button ID. A bar with
                // ClientID ctl00_bar gives its Save button ctl00_bar___Save.
                actionButton.ClientID = this.ClientID + "_" + actionButton.ID;

                // A null Tooltip takes the type's default tooltip. Any other value is used as a
                // resource key and replaced by the looked-up string.
                if (actionButton.Tooltip == null)
                {
                    actionButtonControl.ToolTip = getToolTipText(actionButton.Type);
                }
                else
                {
                    actionButtonControl.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(actionButton.Tooltip);
                }

                // When the tooltip comes out null or empty, the caption is used instead. This
                // always happens for types after Exit that set no Tooltip of their own.
                if (string.IsNullOrEmpty(actionButtonControl.ToolTip))
                {
                    actionButtonControl.ToolTip = actionButtonControl.Text;
                }

                // The entry's SkinID is applied last, so it overrides the type's skin, custom
                // types included.
                if (actionButton.SkinID != null)
                {
                    actionButtonControl.SkinID = actionButton.SkinID;
                }
                // Confirmation is switched on only for a non-empty message, and that text is
                // passed to the bButton unchanged.
                if (actionButton.ConfirmationMessage != null &&
                        actionButton.ConfirmationMessage != String.Empty)
                {
                    actionButtonControl.ConfirmationMessage = true;
                    actionButtonControl.ConfirmationMessageText = actionButton.ConfirmationMessage;
                }

                // Extra attributes and style entries are copied key by key, each value converted
                // with ToString.
                if (actionButton.Attributes.Count > 0)
                {
                    foreach (string key in actionButton.Attributes.Keys)
                    {
                        actionButtonControl.Attributes.Add(key, actionButton.Attributes[key].ToString());
                    }
                }

                if (actionButton.Style.Count > 0)
                {
                    foreach (string key in actionButton.Style.Keys)
                    {
                        actionButtonControl.Style.Add(key, actionButton.Style[key].ToString());
                    }
                }

                // Copied unchanged, so it stays false unless the entry sets it, since
                // bActionButton gives that field no initializer.
                actionButtonControl.UseSubmitBehavior = actionButton.UseSubmitBehavior;

                Controls.Add(actionButtonControl);
                // Each cell ends with a non-breaking space after its button, which separates
                // neighbouring buttons.
                Controls.Add(new System.Web.UI.LiteralControl("&nbsp;</td>"));

                // In vertical mode, spacer-cell markup follows each button.
                if (Alignment == ActionBarAlignment.Vertical)
                {
                    Controls.Add(new System.Web.UI.LiteralControl("<tr><td>&nbsp;</td></tr></tr>"));
                }
            }
            if (Alignment == ActionBarAlignment.Horizontal)
            {
                Controls.Add(new System.Web.UI.LiteralControl("</tr>"));
            }
            Controls.Add(new System.Web.UI.LiteralControl("</table>"));
        }
        /// <summary>
        /// Default tooltips exist only for New through Exit, each read from
        /// ActionBar_&lt;Name&gt;_Tooltip. Every other type gets an empty string, which makes
        /// parseButtonList fall back to the caption.
        /// </summary>
        private string getToolTipText(ActionBarButtonType type)
        {
            switch (type)
            {
                case ActionBarButtonType.New:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_New_Tooltip");
                case ActionBarButtonType.Edit:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Edit_Tooltip");
                case ActionBarButtonType.Delete:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Delete_Tooltip");
                case ActionBarButtonType.Save:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Save_Tooltip");
                case ActionBarButtonType.Print:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Print_Tooltip");
                case ActionBarButtonType.Cancel:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Cancel_Tooltip");
                case ActionBarButtonType.Ok:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Ok_Tooltip");
                case ActionBarButtonType.Exit:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Exit_Tooltip");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Default caption for an entry whose Text is null. Custom1 through Custom5 never reach
        /// this method, because parseButtonList uses their Text directly.
        /// </summary>
        private string getButtonText(ActionBarButtonType type)
        {
            switch (type)
            {
                case ActionBarButtonType.New:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_New");
                case ActionBarButtonType.Edit:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Edit");
                case ActionBarButtonType.Delete:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Delete");
                case ActionBarButtonType.Save:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Save");
                case ActionBarButtonType.Print:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Print");
                case ActionBarButtonType.Cancel:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Cancel");
                case ActionBarButtonType.Ok:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Ok");
                case ActionBarButtonType.Exit:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Exit");
                // Gizle is read from the ActionBar_Hide key rather than from a key built from its
                // own name.
                case ActionBarButtonType.Gizle:
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_Hide");
                default:
                    // The other types take their text from the same kind of key, e.g. "ActionBar_Close".
                    return BelteRio.GNL.Business.ResourceManager.GetString("ActionBar_" + type.ToString());
            }
        }
        /// <summary>
        /// Skins exist only for New through Exit, named as the type plus Medium, such as
        /// SaveMedium. Every other type returns an empty SkinID.
        /// </summary>
        private string getSkinID(ActionBarButtonType type)
        {
            switch (type)
            {
                case ActionBarButtonType.New:
                    return "NewMedium";
                case ActionBarButtonType.Edit:
                    return "EditMedium";
                case ActionBarButtonType.Delete:
                    return "DeleteMedium";
                case ActionBarButtonType.Save:
                    return "SaveMedium";
                case ActionBarButtonType.Print:
                    return "PrintMedium";
                case ActionBarButtonType.Cancel:
                    return "CancelMedium";
                case ActionBarButtonType.Ok:
                    return "OkMedium";
                case ActionBarButtonType.Exit:
                    return "ExitMedium";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Shared click handler for all buttons. It does nothing unless ActionBarClick has
        /// subscribers. Otherwise it finds the entry whose ID equals the clicked control's ID,
        /// passes that entry to the subscribers, and then rebuilds the controls. Changes the
        /// handlers make to ButtonList, such as adding, removing or disabling entries, therefore
        /// show in the same response.
        /// </summary>
        private void actionButtonsClick(object sender, EventArgs e)
        {
            if (OnActionBarClick != null)
            {
                string actionBarButtonID = ((bButton)sender).ID;

                int buttonIndex = -1;
                int i;
                i = 0;
                // The first entry with a matching ID wins. Two entries of the same non-custom type
                // share an ID, so a click on either is reported as the first.
                for (i = 0; i < ButtonList.Count; i++)
                {
                    if (((bActionButton)ButtonList[i]).ID == actionBarButtonID)
                    {
                        buttonIndex = i;
                        break;
                    }
                }
                ActionBarEventArgs clickArgs = new ActionBarEventArgs();
                clickArgs.Button = ButtonList[buttonIndex];
                OnActionBarClick(clickArgs);
                parseButtonList();
            }
        }

        /// <summary>
        /// Each Add overload appends one entry through the matching ButtonList.Add and rebuilds at
        /// once, so a button added after the child controls exist still renders. This overload
        /// takes causesValidation before confirmationMessage and passes them on in ButtonList's
        /// order.
        /// </summary>
        public void Add(ActionBarButtonType type, string text, bool visible, string clientOnClick, bool enabled, bool causesValidation, string confirmationMessage, string cssClass)
        {
            ButtonList.Add(type, text, visible, clientOnClick, enabled, confirmationMessage, cssClass, causesValidation);
            parseButtonList();
        }
    

        public void Add(ActionBarButtonType type, string text, bool visible, string clientOnClick, bool enabled, string confirmationMessage, string cssClass,bool causesValidation)
        {
            ButtonList.Add(type, text, visible, clientOnClick, enabled, confirmationMessage, cssClass,causesValidation);
            parseButtonList();
        }
        public void Add(ActionBarButtonType type, string text, bool visible, string clientOnClick, bool enabled, string confirmationMessage, string cssClass)
        {
            ButtonList.Add(type, text, visible, clientOnClick, enabled, confirmationMessage, cssClass);
            parseButtonList();
        }

        public void Add(ActionBarButtonType type, string text, bool visible, string clientOnClick, bool enabled, string confirmationMessage)
        {
            ButtonList.Add(type, text, visible, clientOnClick, enabled, confirmationMessage);
            parseButtonList();
        }

        public void Add(ActionBarButtonType type, string text, bool visible, string clientOnClick, bool enabled)
        {
            ButtonList.Add(type, text, visible, clientOnClick, enabled);
            parseButtonList();
        }

        public void Add(ActionBarButtonType type, string text, bool visible, string clientOnClick)
        {
            ButtonList.Add(type, text, visible, clientOnClick);
            parseButtonList();
        }
        public void Add(ActionBarButtonType type, string text, bool visible)
        {
            ButtonList.Add(type, text, visible);
            parseButtonList();
        }
        public void Add(ActionBarButtonType type, string text)
        {
            ButtonList.Add(type, text);
            parseButtonList();
        }
        /// <summary>
        /// The third string is a tooltip resource key, not a confirmation message; it selects the
        /// ButtonList overload that fills Tooltip.
        /// </summary>
        public void Add(ActionBarButtonType type, string text,string tooltip)
        {
            ButtonList.Add(type, text, tooltip);
            parseButtonList();
        }
        public void Add(ActionBarButtonType type)
        {
            ButtonList.Add(type);
            parseButtonList();
        }
        /// <summary>
        /// Adds the given instance itself, so later changes to it appear at the next rebuild.
        /// </summary>
        public void Add(bActionButton button)
        {
            ButtonList.Add(button);
            parseButtonList();
        }
        /// <summary>
        /// Removes the first entry found by ButtonList.find. The match is by type alone, except for
        /// Custom1 through Custom5, where Text must also match: Remove(Custom2, "Send") leaves a
        /// Custom2 titled Export in place.
        /// </summary>
        public void Remove(ActionBarButtonType type, string text)
        {
            int itemIndex;
            itemIndex = ButtonList.find(type, text);
            ButtonList.RemoveAt(itemIndex);
            parseButtonList();
        }
        #region attributes
        /// <summary>
        /// Reads and replaces list entries directly. Unlike Add and Remove, the setter does not
        /// rebuild, so a replaced entry appears at the next rebuild.
        /// </summary>
        public bActionButton this[int index]
        {
            get
            {
                return (bActionButton)ButtonList[index];
            }
            set
            {
                (ButtonList[index]) = value;
            }
        }
        #endregion
    }

}
