/*
 * RadDatePicker preset to a range that starts at the beginning of 1900 and ends on the last
 * representable day, with the input and calendar skins taken from App_Themes and a 125-pixel width
 * for the picker, its input and its calendar. Outside the designer, rendering replaces the tooltip
 * with its resource string and fills the popup button title and the calendar's fast-navigation
 * captions from fixed resource keys. The SelectedDate it declares reads and writes any date at or
 * before MinDate as no date.
 */
using System;
using System.Web.UI.WebControls;
using Telerik.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bDateTimePicker : RadDatePicker
    {
        public bDateTimePicker()
            : base()
        {
            this.MinDate = new DateTime(1900, 1, 1);
            // Taking .Date drops the time part, giving midnight of the last day DateTime can hold.
            this.MaxDate = DateTime.MaxValue.Date;
            this.DateInput.SkinsPath = "~/App_Themes/_Skins/input";
            this.DateInput.Skin = "default";
            this.Calendar.SkinsPath = "~/App_Themes/_Skins/calendar";
            this.Calendar.Skin = "default";

            
            this.Width = Unit.Pixel(125);
            this.Calendar.Width = Unit.Pixel(125);
            this.DateInput.Width = Unit.Pixel(125);
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            if (!DesignMode)
            {
                
                //localization
                ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(ToolTip);
                this.DatePopupButton.Title = BelteRio.GNL.Business.ResourceManager.GetString("bDateTimePicker_PopupButtonTitle");
                this.Calendar.FastNavigationSettings.CancelButtonCaption = BelteRio.GNL.Business.ResourceManager.GetString("bDateTimePicker_CancelButtonCaption");
                this.Calendar.FastNavigationSettings.DateIsOutOfRangeMessage = BelteRio.GNL.Business.ResourceManager.GetString("bDateTimePicker_DateIsOutOfRangeMessage");
                this.Calendar.FastNavigationSettings.OkButtonCaption = BelteRio.GNL.Business.ResourceManager.GetString("bDateTimePicker_OkButtonCaption");
                this.Calendar.FastNavigationSettings.TodayButtonCaption = BelteRio.GNL.Business.ResourceManager.GetString("bDateTimePicker_TodayButtonCaption");
            }
            base.Render(writer);
        }

        public new DateTime? SelectedDate
        {
            get
            {
                // A null base value makes the comparison false, so the else branch returns null as
                // well; only a real date earlier than MinDate is turned into null here.
                if (base.SelectedDate < base.MinDate)
                    return null;
                else
                    return base.SelectedDate;
            }

            set
            {
                // MinDate itself is also cleared on assignment, although the getter would return
                // it if the base property held it; a base-class reference bypasses both accessors.
                if (!value.HasValue || value <= base.MinDate)
                {
                    base.SelectedDate = null;
                    return;
                }

                base.SelectedDate = value.Value;
            }
        }
    }
}
