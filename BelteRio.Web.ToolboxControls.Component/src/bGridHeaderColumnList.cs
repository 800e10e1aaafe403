using System;
using System.Collections;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// A cell of the grouped header row that bGrid draws above its own header: its text (a
    /// resource key) spans ColSpan grid columns.
    /// </summary>
    [Serializable]
    public class bGridHeaderColumn
    {
        string headerText;
        int colSpan;

        public string HeaderText { get { return headerText; } set { headerText = value; } }
        public int ColSpan { get { return colSpan; } set { colSpan = value; } }

        public bGridHeaderColumn(string headerText, int colSpan)
        {
            this.headerText = headerText;
            this.colSpan = colSpan;
        }
    }

    /// <summary>
    /// Serializable so bGrid.HeaderColumnList can keep it in ViewState.
    /// </summary>
    [Serializable]
    public class bGridHeaderColumnList : CollectionBase
    {
        public int Add(string headerText, int colSpan)
        {
            return List.Add(new bGridHeaderColumn(headerText, colSpan));
        }
    }
}
