/*
 * Holds the settings of one grid column in plain fields behind get/set properties, with
 * constructors for the usual combinations of them. The constructors form chains: each overload
 * hands its shared arguments to a shorter one, then sets only the fields it adds. Every chain ends
 * in the eight-argument constructor, which fills the type, texts, data field, unique name,
 * visibility, width and format string. Fields that no chosen overload sets keep their defaults:
 * display stays true, alignment stays NotSet, and the URL fields and template stay null.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// One entry of bGrid.ColumnList: what ApplyColumns turns into a grid column. Serializable
    /// because the list is kept in ViewState; the template is not kept, so a page that uses one
    /// builds its ColumnList again on each request.
    /// </summary>
    [Serializable]
    public class bGridColumn
    {
        bGridColumnType type;
        string headerText;
        string footerText;
        string dataField;
        string uniqueName;
        bool visible;
        /// <summary>
        /// Starts true, so only an overload with a trailing display argument, or the property, can
        /// turn it off. By contrast visible has no initializer and is false after the parameterless
        /// constructor.
        /// </summary>
        bool display = true;
        Unit width;
        string dataFormatString;
        string[] dataNavigateUrlFields;
        string dataNavigateUrlFormatString;
        /// <summary>
        /// Stays NotSet unless an overload with a horizontalAlign argument or the property changes
        /// it.
        /// </summary>
        HorizontalAlign horizontalAlign = HorizontalAlign.NotSet;
        /// <summary>
        /// Left out of serialization, so a column restored from serialized state has a null
        /// template even if one was set.
        /// </summary>
        [NonSerialized]
        ITemplate columnTemplate;

        public bGridColumnType Type { get { return type; } set { type = value; } }
        public string HeaderText { get { return headerText; } set { headerText = value; } }
        public string FooterText { get { return footerText; } set { footerText = value; } }
        public string DataField { get { return dataField; } set { dataField = value; } }
        public string UniqueName { get { return uniqueName; } set { uniqueName = value; } }
        public bool Visible { get { return visible; } set { visible = value; } }
        public bool Display { get { return display; } set { display = value; } }
        public Unit Width { get { return width; } set { width = value; } }
        public string DataFormatString { get { return dataFormatString; } set { dataFormatString = value; } }
        /// <summary>
        /// Gets and sets the array itself, not a copy, so changing its elements changes this
        /// column.
        /// </summary>
        public string[] DataNavigateUrlFields { get { return dataNavigateUrlFields; } set { dataNavigateUrlFields = value; } }
        public string DataNavigateUrlFormatString { get { return dataNavigateUrlFormatString; } set { dataNavigateUrlFormatString = value; } }
        public HorizontalAlign HorizontalAlign { get { return horizontalAlign; } set { horizontalAlign = value; } }
        public ITemplate ColumnTemplate { get { return columnTemplate; } set { columnTemplate = value; } }

        /// <summary>
        /// Leaves every field at its default: type is default(bGridColumnType), the texts and data
        /// fields are null, Visible is false and Display is true.
        /// </summary>
        public bGridColumn()
        {
        }

        /// <summary>
        /// Base of every constructor chain. It does not touch display, horizontalAlign, the
        /// navigate URL fields or the template, so they keep their initial values.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string dataField, string uniqueName, bool visible, Unit width, string dataFormatString)
        {
            this.type = type;
            this.headerText = headerText;
            this.footerText = footerText;
            this.dataField = dataField;
            this.uniqueName = uniqueName;
            this.visible = visible;
            this.width = width;
            this.dataFormatString = dataFormatString;
        }

        /// <summary>
        /// Same as the base constructor plus display; alignment stays NotSet.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string dataField, string uniqueName, bool visible, Unit width, string dataFormatString, bool display)
            : this(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString)
        {
            this.display = display;
        }

        public bGridColumn(bGridColumnType type, string headerText, string footerText, string dataField, string uniqueName, bool visible, Unit width, string dataFormatString, HorizontalAlign horizontalAlign)
            : this(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString)
        {
            this.horizontalAlign = horizontalAlign;
        }

        /// <summary>
        /// Chains through the alignment overload, then sets display last.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string dataField, string uniqueName, bool visible, Unit width, string dataFormatString, HorizontalAlign horizontalAlign, bool display)
            : this(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString, horizontalAlign)
        {
            this.display = display;
        }

        /// <summary>
        /// Template overload: the data field and the format string reach the base constructor as
        /// null. Unlike the data overloads, it has no dataField parameter, so uniqueName is the
        /// fourth argument here.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string uniqueName, bool visible, Unit width, ITemplate columnTemplate)
            : this(type, headerText, footerText, null, uniqueName, visible, width, null)
        {
            this.columnTemplate = columnTemplate;
        }

        /// <summary>
        /// Runs the template overload, then sets the alignment.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string uniqueName, bool visible, Unit width, ITemplate columnTemplate, HorizontalAlign horizontalAlign)
            : this(type, headerText, footerText, uniqueName, visible, width, columnTemplate)
        {
            this.horizontalAlign = horizontalAlign;
        }

        /// <summary>
        /// Runs the template-and-alignment overload, then sets display.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string uniqueName, bool visible, Unit width, ITemplate columnTemplate, HorizontalAlign horizontalAlign, bool display)
            : this(type, headerText, footerText, uniqueName, visible, width, columnTemplate, horizontalAlign)
        {
            this.display = display;
        }

        /// <summary>
        /// Runs the base constructor, then stores the URL fields and the URL format string;
        /// alignment stays NotSet and display stays true.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string dataField, string uniqueName, bool visible, Unit width, string dataFormatString, string[] dataNavigateUrlFields, string dataNavigateUrlFormatString)
            : this(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString)
        {
            this.dataNavigateUrlFields = dataNavigateUrlFields;
            this.dataNavigateUrlFormatString = dataNavigateUrlFormatString;
        }

        /// <summary>
        /// Runs the URL overload, then sets the alignment.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string dataField, string uniqueName, bool visible, Unit width, string dataFormatString, string[] dataNavigateUrlFields, string dataNavigateUrlFormatString, HorizontalAlign horizontalAlign)
            : this(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString, dataNavigateUrlFields, dataNavigateUrlFormatString)
        {
            this.horizontalAlign = horizontalAlign;
        }

        /// <summary>
        /// Longest chain: this constructor calls the alignment overload, which calls the URL
        /// overload, which calls the base constructor, so each field is assigned exactly once, with
        /// display set last.
        /// </summary>
        public bGridColumn(bGridColumnType type, string headerText, string footerText, string dataField, string uniqueName, bool visible, Unit width, string dataFormatString, string[] dataNavigateUrlFields, string dataNavigateUrlFormatString, HorizontalAlign horizontalAlign, bool display)
            : this(type, headerText, footerText, dataField, uniqueName, visible, width, dataFormatString, dataNavigateUrlFields, dataNavigateUrlFormatString, horizontalAlign)
        {
            this.display = display;
        }
    }
}
