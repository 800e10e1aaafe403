/*
 * Telerik combo box item made from a display text and a value, which are handed unchanged to
 * RadComboBoxItem.
 */
using Telerik.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bComboBoxItem : RadComboBoxItem
    {
        public bComboBoxItem(string text, string value)
            : base(text, value)
        {
        }
    }
}
