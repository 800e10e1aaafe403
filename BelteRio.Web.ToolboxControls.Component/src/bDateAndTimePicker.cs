/*
 * Telerik date-and-time picker whose constructor sets the earliest date, the skin paths, the skin
 * names and the width. Before each render it swaps the tooltip and the popup button's title for
 * resource text.
 */
using System;
using System.Web.UI.WebControls;
using Telerik.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// Date and time picker set up like bDateTimePicker: same date range start, skins and
    /// localized captions.
    /// </summary>
    public class bDateAndTimePicker : RadDateTimePicker
    {
        public bDateAndTimePicker()
            : base()
        {
            // Dates before 1 January 1900 fall outside the picker's range.
            this.MinDate = new DateTime(1900, 1, 1);
            this.DateInput.SkinsPath = "~/App_Themes/_Skins/input";
            this.DateInput.Skin = "default";
            this.Calendar.SkinsPath = "~/App_Themes/_Skins/calendar";
            this.Calendar.Skin = "default";
            this.Width = Unit.Pixel(160);
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // At design time the resource lookups are skipped and the raw values render. Otherwise
            // ToolTip is expected to hold a resource key, which is replaced by its text.
            if (!DesignMode)
            {
                //localization
                ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(ToolTip);
                this.DatePopupButton.Title = BelteRio.GNL.Business.ResourceManager.GetString("bDateTimePicker_PopupButtonTitle");
            }
            base.Render(writer);
        }
    }
}
