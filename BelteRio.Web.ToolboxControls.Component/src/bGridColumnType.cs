/*
 * Lists the grid column kinds by number, with many extra names that reuse the same numbers.
 * Enum.Parse therefore accepts each extra name and yields the same value as its target. Because
 * several names share a value, ToString on such a value may return any of the names that share it,
 * so compare values, not names.
 */
using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public enum bGridColumnType
    {
        BoundColumn = 1,
        CheckBox = 2,
        BoundCheckBox = 3,
        HyperLink = 4,
        Image = 5,
        ButtonSelect = 6,
        ButtonEdit = 7,
        ButtonDelete = 8,
        SelectionColumn = 9,
        /// <summary>
        /// Template sits at 99, leaving a gap after 9, so a cast from an int between 10 and 98
        /// gives a value with no name.
        /// </summary>
        Template = 99,
        // Other names the pages use for the same column types.
        BOUND = BoundColumn, Bound = BoundColumn, BoundColumnRestorable = BoundColumn, BoundColumnWebEdit = BoundColumn, BoundField = BoundColumn,
        ButonColumn = BoundColumn, Data = BoundColumn, Default = BoundColumn, GridBoundColumn = BoundColumn, HiddenField = BoundColumn,
        Label = BoundColumn, Literal = BoundColumn, Normal = BoundColumn, PlainText = BoundColumn, Standart = BoundColumn, String = BoundColumn,
        Text = BoundColumn, TextBox = BoundColumn, UnVisible = BoundColumn, bBoundColumn = BoundColumn, bGridBoundColumn = BoundColumn,
        CHECKBOX = CheckBox, Check = CheckBox,
        ClientSelectColumn = SelectionColumn, MultiSelect = SelectionColumn,
        Control = Template, Custom = Template, CustomTemplateHiddenColumn = Template, GridTemplateColumn = Template, TemplateColumn = Template,
        TemplateColumnRestorable = Template, bTemplateColumn = Template
    }
}
