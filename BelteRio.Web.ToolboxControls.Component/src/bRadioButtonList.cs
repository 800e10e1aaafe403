using System;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// Radio button list that can be filled from an enum; item texts and tooltip are translated at
    /// render time, as in bCheckBoxList.
    /// </summary>
    public class bRadioButtonList : RadioButtonList
    {
        private Type _Enum = null;

        protected override void Render(HtmlTextWriter writer)
        {
            foreach (ListItem li in Items)
            {
                li.Text = ResourceManager.GetString(li.Text);
            }
            if (!string.IsNullOrEmpty(this.ToolTip))
            {
                this.ToolTip = ResourceManager.GetString(this.ToolTip);
            }
            base.Render(writer);
        }

        /// <summary>
        /// One item per enum member: the text is its Description (or name) as a resource key, the
        /// value its number.
        /// </summary>
        public Type DataSourceEnum
        {
            get
            {
                return _Enum;
            }
            set
            {
                _Enum = value;
                Items.Clear();
                if (_Enum != null)
                {
                    foreach (FieldInfo enumVal in _Enum.GetFields())
                    {
                        if (enumVal.IsSpecialName == false)
                        {
                            object enumoOut = enumVal.GetValue(0);
                            object[] att = enumVal.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true);
                            string strOut = (att == null || att.Length == 0) ? enumoOut.ToString() : ((System.ComponentModel.DescriptionAttribute)(att[0])).Description;
                            Items.Add(new ListItem(ResourceManager.GetString(strOut), ((int)enumoOut).ToString()));
                        }
                    }
                }
            }
        }
    }
}
