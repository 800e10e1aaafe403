using System.Web.UI;
using System.Web.UI.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// Cell template of a bGridColumnType.CheckBox column: one bCheckBox with the ID "checkBox",
    /// the first control of the cell. The page sets and reads its Checked state.
    /// </summary>
    public class CheckBoxItem : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            bCheckBox checkBox = new bCheckBox();
            checkBox.ID = "checkBox";
            container.Controls.Add(checkBox);
        }
    }

    /// <summary>
    /// Cell template of a bGridColumnType.Image column: one Image with the ID "image", whose URL
    /// the page sets.
    /// </summary>
    public class ImageItem : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            Image image = new Image();
            image.ID = "image";
            container.Controls.Add(image);
        }
    }
}
