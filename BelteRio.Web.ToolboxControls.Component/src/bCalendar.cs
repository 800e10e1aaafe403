/*
 * A calendar control that swaps its tooltip and fast-navigation captions for localized texts just
 * before rendering, outside design mode. It also exposes the selected date as nullable.
 */
#region

using System;
using System.Web.UI;
using BelteRio.GNL.Business;
using Telerik.WebControls;

#endregion

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bCalendar : RadCalendar
    {
        public bCalendar()
        {
            EnableViewState = true;
            ShowOtherMonthsDays = false;
            EnableRepeatableDaysOnClient = false;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!DesignMode)
            {
                // The current ToolTip value is used as the resource key, and the result replaces
                // it.
                ToolTip = ResourceManager.GetString(ToolTip);
                FastNavigationSettings.CancelButtonCaption =
                    ResourceManager.GetString("bDateTimePicker_CancelButtonCaption");
                FastNavigationSettings.DateIsOutOfRangeMessage =
                    ResourceManager.GetString("bDateTimePicker_DateIsOutOfRangeMessage");
                FastNavigationSettings.OkButtonCaption = ResourceManager.GetString("bDateTimePicker_OkButtonCaption");
                FastNavigationSettings.TodayButtonCaption =
                    ResourceManager.GetString("bDateTimePicker_TodayButtonCaption");
            }
            base.Render(writer);
        }

        public DateTime? SelectedDate
        {
            get
            {
                // A date earlier than RangeMinDate reads as null.
                if (base.SelectedDate < base.RangeMinDate)
                {
                    return null;
                }

                return base.SelectedDate;
            }
            set
            {
                if (!value.HasValue)
                {
                    // Null is stored as DateTime.MinValue. The getter maps that back to null only
                    // while RangeMinDate is later than DateTime.MinValue.
                    base.SelectedDate = DateTime.MinValue;
                }
                else
                {
                    base.SelectedDate = value.Value;
                }
            }
        }
    }
}
