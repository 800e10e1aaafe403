// Stand-in for Telerik RadDatePicker / RadDateTimePicker / RadTimePicker / RadCalendar (classic).
// The pickers render the browser's own date/time input; the posted value is read back into
// SelectedDate (dates before MinDate count as no date) and SelectedDateChanged is raised. The
// calendar renders a month table whose days and month arrows post back.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public class SelectedDateChangedEventArgs : EventArgs
    {
        public SelectedDateChangedEventArgs(DateTime? oldDate, DateTime? newDate) { OldDate = oldDate; NewDate = newDate; }
        public DateTime? OldDate { get; }
        public DateTime? NewDate { get; }
    }

    public delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RadDateInput
    {
        public string Skin { get; set; }
        public string SkinsPath { get; set; }
        public Unit Width { get; set; }
        public string DateFormat { get; set; }
        public string DisplayDateFormat { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DatePopupButton
    {
        public string Title { get; set; }
        public string ImageUrl { get; set; }
        public string HoverImageUrl { get; set; }
        public string ToolTip { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FastNavigationSettings
    {
        public string CancelButtonCaption { get; set; }
        public string DateIsOutOfRangeMessage { get; set; }
        public string OkButtonCaption { get; set; }
        public string TodayButtonCaption { get; set; }
    }

    public class RadCalendar : RadWebControl, IPostBackEventHandler
    {
        static readonly object EventSelectionChanged = new object();
        readonly FastNavigationSettings fastNavigation = new FastNavigationSettings();

        public RadCalendar() : base(HtmlTextWriterTag.Table) { }

        /// <summary>
        /// The fast-navigation captions are only stored in this stub and nothing renders them, so
        /// clicking the month title does nothing; the library's calendar opens a month-and-year
        /// picker that uses these captions.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public FastNavigationSettings FastNavigationSettings { get { return fastNavigation; } }
        public DateTime SelectedDate { get { return ViewState["SelectedDate"] == null ? DateTime.MinValue : (DateTime)ViewState["SelectedDate"]; } set { ViewState["SelectedDate"] = value; } }
        public DateTime FocusedDate { get { return ViewState["FocusedDate"] == null ? (SelectedDate > DateTime.MinValue ? SelectedDate : DateTime.Today) : (DateTime)ViewState["FocusedDate"]; } set { ViewState["FocusedDate"] = value; } }
        public DateTime RangeMinDate { get { return ViewState["RangeMinDate"] == null ? new DateTime(1980, 1, 1) : (DateTime)ViewState["RangeMinDate"]; } set { ViewState["RangeMinDate"] = value; } }
        public DateTime RangeMaxDate { get { return ViewState["RangeMaxDate"] == null ? new DateTime(2099, 12, 31) : (DateTime)ViewState["RangeMaxDate"]; } set { ViewState["RangeMaxDate"] = value; } }
        public bool ShowOtherMonthsDays { get { return ViewState["ShowOtherMonthsDays"] == null || (bool)ViewState["ShowOtherMonthsDays"]; } set { ViewState["ShowOtherMonthsDays"] = value; } }
        public bool EnableRepeatableDaysOnClient { get; set; }
        /// <summary>
        /// Neither this flag nor EnableRepeatableDaysOnClient is read here: every in-range day link
        /// posts back and raises SelectionChanged, whereas the library's calendar, with
        /// AutoPostBack off, selects days in the browser without a postback.
        /// </summary>
        public bool AutoPostBack { get; set; }

        public event EventHandler SelectionChanged { add { Events.AddHandler(EventSelectionChanged, value); } remove { Events.RemoveHandler(EventSelectionChanged, value); } }

        /// <summary>"d:yyyyMMdd" selects a day; "m:yyyyMM" shows a month.</summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            DateTime d;
            if (eventArgument.StartsWith("m:") && DateTime.TryParseExact(eventArgument.Substring(2), "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                FocusedDate = d;
            else if (eventArgument.StartsWith("d:") && DateTime.TryParseExact(eventArgument.Substring(2), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                SelectedDate = d;
                FocusedDate = d;
                EventHandler h = (EventHandler)Events[EventSelectionChanged];
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (CssClass.Length == 0) CssClass = SkinClass("RadCalendar");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            DateTime month = new DateTime(FocusedDate.Year, FocusedDate.Month, 1);
            CultureInfo ci = CultureInfo.CurrentCulture;
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr><th><a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, "m:" + month.AddMonths(-1).ToString("yyyyMM")) + "\">&lt;</a></th>");
            sb.Append("<th colspan=\"5\">" + month.ToString("MMMM yyyy", ci) + "</th>");
            sb.Append("<th><a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, "m:" + month.AddMonths(1).ToString("yyyyMM")) + "\">&gt;</a></th></tr><tr>");
            int first = (int)ci.DateTimeFormat.FirstDayOfWeek;
            for (int i = 0; i < 7; i++) sb.Append("<th>" + ci.DateTimeFormat.AbbreviatedDayNames[(first + i) % 7] + "</th>");
            sb.Append("</tr>");
            DateTime day = month.AddDays(-(((int)month.DayOfWeek - first + 7) % 7));
            for (int w = 0; w < 6; w++)
            {
                sb.Append("<tr>");
                for (int i = 0; i < 7; i++, day = day.AddDays(1))
                {
                    bool other = day.Month != month.Month, inRange = day >= RangeMinDate && day <= RangeMaxDate;
                    sb.Append("<td" + (day == SelectedDate ? " class=\"rcSelected\"" : other ? " class=\"rcOtherMonth\"" : "") + ">");
                    if (!other || ShowOtherMonthsDays)
                        sb.Append(inRange ? "<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, "d:" + day.ToString("yyyyMMdd")) + "\">" + day.Day + "</a>" : day.Day.ToString());
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }
            writer.Write(sb.ToString());
        }
    }

    /// <summary>A date picker: an input of the browser's date type whose value posts back; validators check its date.</summary>
    [ValidationProperty("DbSelectedDate")]
    public class RadDatePicker : RadWebControl, IPostBackDataHandler
    {
        static readonly object EventSelectedDateChanged = new object();
        static readonly string[] Formats = { "yyyy-MM-dd", "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm", "dd.MM.yyyy", "dd.MM.yyyy HH:mm", "d.M.yyyy", "d.M.yyyy H:mm", "HH:mm", "H:mm", "HH:mm:ss" };
        /// <summary>
        /// The DateInput, Calendar and DatePopupButton settings are kept but never rendered in this
        /// stub: it writes one browser input whose display format the browser chooses, unlike the
        /// library's picker, which renders a text box formatted by DateInput.DateFormat plus a
        /// popup button and calendar.
        /// </summary>
        readonly RadDateInput dateInput = new RadDateInput();
        readonly RadCalendar calendar = new RadCalendar();
        readonly DatePopupButton popupButton = new DatePopupButton();
        DateTime? oldDate;

        public RadDatePicker() : base(HtmlTextWriterTag.Input) { }

        [PersistenceMode(PersistenceMode.InnerProperty)] public RadDateInput DateInput { get { return dateInput; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public RadCalendar Calendar { get { return calendar; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public DatePopupButton DatePopupButton { get { return popupButton; } }
        public DateTime MinDate { get { return ViewState["MinDate"] == null ? new DateTime(1980, 1, 1) : (DateTime)ViewState["MinDate"]; } set { ViewState["MinDate"] = value; } }
        public DateTime MaxDate { get { return ViewState["MaxDate"] == null ? new DateTime(2099, 12, 31) : (DateTime)ViewState["MaxDate"]; } set { ViewState["MaxDate"] = value; } }
        public bool AutoPostBack { get { return ViewState["AutoPostBack"] != null && (bool)ViewState["AutoPostBack"]; } set { ViewState["AutoPostBack"] = value; } }

        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set { ViewState["SelectedDate"] = value; }
        }

        /// <summary>SelectedDate as an object for data binding: null when there is no date; DBNull, null or text can be assigned.</summary>
        public object DbSelectedDate
        {
            get { return SelectedDate; }
            set { SelectedDate = value == null || value == DBNull.Value || value.ToString().Length == 0 ? (DateTime?)null : Convert.ToDateTime(value); }
        }

        public void Clear() { SelectedDate = null; }

        public event SelectedDateChangedEventHandler SelectedDateChanged { add { Events.AddHandler(EventSelectedDateChanged, value); } remove { Events.RemoveHandler(EventSelectedDateChanged, value); } }

        protected virtual string InputType { get { return "date"; } }
        protected virtual string ValueFormat { get { return "yyyy-MM-dd"; } }

        /// <summary>Folds a posted value into a date; a time-only picker keeps the date part it had.</summary>
        protected virtual DateTime Combine(DateTime posted) { return posted; }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            DateTime? value = null;
            DateTime d;
            if (posted.Trim().Length > 0 && (DateTime.TryParseExact(posted.Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) || DateTime.TryParse(posted, out d)))
                value = Combine(d);
            if (value.HasValue && value.Value < MinDate) value = null;
            if (value == SelectedDate) return false;
            oldDate = SelectedDate;
            SelectedDate = value;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            SelectedDateChangedEventHandler h = (SelectedDateChangedEventHandler)Events[EventSelectedDateChanged];
            if (h != null) h(this, new SelectedDateChangedEventArgs(oldDate, SelectedDate));
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, SelectedDate.HasValue ? SelectedDate.Value.ToString(ValueFormat, CultureInfo.InvariantCulture) : "");
            if (CssClass.Length == 0) CssClass = SkinClass("RadPicker");
            if (AutoPostBack && Page != null) writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(writer);
        }
    }

    public class RadDateTimePicker : RadDatePicker
    {
        protected override string InputType { get { return "datetime-local"; } }
        protected override string ValueFormat { get { return "yyyy-MM-ddTHH:mm"; } }
    }

    public class RadTimePicker : RadDateTimePicker
    {
        protected override string InputType { get { return "time"; } }
        protected override string ValueFormat { get { return "HH:mm"; } }
        protected override DateTime Combine(DateTime posted) { return (SelectedDate ?? DateTime.Today).Date + posted.TimeOfDay; }
    }
}
