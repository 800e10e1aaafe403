/*
 * A Telerik RadMenu with a fixed skin that, when used as a context menu, records which row opened
 * it. The client function ShowMenu writes the row index into the hidden field
 * ContextMenuSelectedRowIndexHiddenField and shows the menu. On the next postback, OnLoad reads
 * that field into selectedRowIndex, which SelectedRowIndex returns.
 */
using System;
using Telerik.WebControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bMenu : RadMenu
    {
        /// <summary>
        /// Names the client function; the script built in OnLoad spells out "ShowMenu" itself, so
        /// the two must match.
        /// </summary>
        public const string SHOW_MENU_FUNCTION = "ShowMenu";
        public const string SELECTED_ROW_INDEX = "ContextMenuSelectedRowIndexHiddenField";

        /// <summary>
        /// -1 means no row was chosen. It stays -1 unless the posted field holds only digits.
        /// </summary>
        private int selectedRowIndex = -1;

        public bMenu()
        {
            this.SkinsPath = "~/App_Themes/_Skins/menu";      
            this.Skin = "default";
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // for some reason this needs to be setup during load as well.
            this.SkinsPath = "~/App_Themes/_Skins/menu";
            this.Skin = "default";

            for (int i = 0; i < this.Items.Count; i++)
            {
                this.Items[i].Text = this.Items[i].Text;
            }

            if (this.IsContext)
            {
                string script = "";
                // Only digit strings are accepted, so "-1", "" or "12a" all leave the index at -1.
                if ((this.Page.Request.Form[SELECTED_ROW_INDEX] != null) && (this.IsNumeric(this.Page.Request.Form[SELECTED_ROW_INDEX])))
                {
                    selectedRowIndex = Convert.ToInt32(this.Page.Request.Form[SELECTED_ROW_INDEX]);
                }

                // Registered with an empty value on every load, so the posted value reflects only
                // the click made on the page just rendered.
                this.Page.ClientScript.RegisterHiddenField(SELECTED_ROW_INDEX, "");

                script += "<script type='text/javascript'>" + '\r';
                script += "function ShowMenu(index, event, menuID)" + '\r';
                script += "{" + '\r';
                script += "   var rowIndexHidden = document.getElementById('ContextMenuSelectedRowIndexHiddenField');" + '\r';
                script += "   rowIndexHidden.value = index;" + '\r';
                // The menu is reached through a global client variable named after the ClientID: the
                // one a third argument names, else the menu that registered the script.
                script += "   var menu = menuID ? window[menuID] : " + this.ClientID + ";" + '\r';
                script += "   menu.Show(event);" + '\r';
                script += '\r';
                script += "   event.cancelBubble = true; //prevents IE from closing the menu" + '\r';
                script += '\r';
                script += "   if (event.stopPropagation)" + '\r';
                script += "      event.stopPropagation(); //prevents Firefox/Modzilla/Opera from closing the menu" + '\r';
                script += "}" + '\r';
                script += "</script>" + '\r';

                if (!this.Page.ClientScript.IsClientScriptBlockRegistered("ShowMenuScript"))
                {
                    // The block is registered once per page under typeof(string); with several context
                    // menus, a row names its menu's ClientID in ShowMenu's third argument.
                    this.Page.ClientScript.RegisterClientScriptBlock(typeof(string), "ShowMenuScript", script);
                }
            }
        }

        /// <summary>
        /// Menus that are not context menus always report -1.
        /// </summary>
        public int SelectedRowIndex()
        {
            if (IsContext)
                return selectedRowIndex;
            return -1;
        }

        /// <summary>
        /// Empty or whitespace-only input is false. Every character must pass Char.IsDigit, which
        /// also accepts digits from other scripts.
        /// </summary>
        private bool IsNumeric(string s)
        {
            if (s.Trim() == "")
            {
                return false;
            }

            for (int i = 0; i < s.Length; i++)
            {
                if (!Char.IsDigit(s[i]))
                    return false;
            }

            return true;
        }
    }
}
