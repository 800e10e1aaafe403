/*
 * LookupType holds a Text/Value pair plus an optional Group, and Lookup is a list of them filled
 * through its Add overloads; the list controls in this library read Group to decide which items
 * are grouped. Item returns a blank LookupType instead of failing when the index is out of range.
 */
#region

using System.Collections.Generic;

#endregion

namespace BelteRio.Web.ToolboxControls.Component
{
    public class LookupType
    {
        private string _text;
        private string _value;
        /// <summary>
        /// Group starts as an empty string, so entries added through the two-argument Add count as
        /// ungrouped.
        /// </summary>
        private string _group = string.Empty;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }
    }

    public class Lookup : List<LookupType>
    {
        public void Add(string Text, string Value, string Group)
        {
            LookupType _lkup = new LookupType();
            _lkup.Text = Text;
            _lkup.Value = Value;
            _lkup.Group = Group;
            base.Add(_lkup);
        }

        public void Add(string Text, string Value)
        {
            LookupType _lkup = new LookupType();
            _lkup.Text = Text;
            _lkup.Value = Value;
            base.Add(_lkup);
        }

        public int ItemCount
        {
            get { return Count; }
        }

        /// <summary>
        /// Any exception from the base indexer, such as index -1 or index equal to Count, yields a
        /// new empty LookupType.
        /// </summary>
        public LookupType Item(int index)
        {
            try
            {
                return base[index];
            }
            catch
            {
                return new LookupType();
            }
        }
    }
}
