using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// Explicit values start at 1 and Template sits apart at 99, so stored numbers must keep these
    /// exact values.
    /// </summary>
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
        Template = 99
    }
}
