/*
 * Keeps the ordered list of action-bar buttons in an ArrayList behind the non-generic IList
 * interface. The page parser fills it from markup, and bActionBar stores it in view state. The
 * typed Add overloads build a bActionButton and return its index, and find locates an entry by
 * type name, and also by text for Custom1 through Custom5. The explicit IList members cast their
 * object arguments to bActionButton, so passing any other object throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BelteRio.Web.ToolboxControls.Component
{
    [Serializable]
    public class bActionButtonList : System.Collections.IList
    {
        ArrayList List;
        public bActionButtonList()
        {
            List = new ArrayList();
        }
        #region IList Interface
        object System.Collections.IList.this[int index] // Explicit interface member defn
        {
            get { return this[index]; }
            set { this[index] = (bActionButton)value; }
        }
        int System.Collections.IList.Add(object item)
        {
            return this.Add((bActionButton)item);
        }
        /// <summary>
        /// Copies entries in list order into array, starting at index. The array must be large
        /// enough and able to hold bActionButton.
        /// </summary>
        void System.Collections.ICollection.CopyTo(System.Array array, int index)
        {
            IEnumerator myEnumerator = this.GetEnumerator();
            while (myEnumerator.MoveNext())
                array.SetValue(myEnumerator.Current, index++);
        }
        bool System.Collections.ICollection.IsSynchronized
        {
            get { return List.IsSynchronized; }
        }
        object System.Collections.ICollection.SyncRoot
        {
            get { return List.SyncRoot; }
        }
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get { return List.Count; }
        }
        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }

        public void Clear()
        {
            List.Clear();
        }

        public bool Contains(object item)
        {
            return List.Contains(item);
        }

        public int IndexOf(object item)
        {
            return List.IndexOf(item);
        }

        /// <summary>
        /// Removes the first entry equal to item. bActionButton has no Equals override, so only the
        /// same instance matches.
        /// </summary>
        public void remove(bActionButton item)
        {
            List.Remove(item);
        }

        public void Insert(int index, bActionButton item)
        {
        }

        void System.Collections.IList.Insert(int index, object item)
        {
            this.Insert(index, (bActionButton)item);
        }

        bool System.Collections.IList.IsFixedSize
        {
            get { return List.IsFixedSize; }
        }
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside the list, including the -1 that
        /// find returns when nothing matches.
        /// </summary>
        public void RemoveAt(int index)
        {
            List.RemoveAt(index);
        }
        void System.Collections.IList.Remove(object item)
        {
            remove((bActionButton)item);
        }

        #endregion
        #region attributes

        /// <summary>
        /// Each Add returns the new entry's zero-based index as given by ArrayList.Add.
        /// </summary>
        public int Add(bActionButton val)
        {
            return List.Add(val);
        }
        public int Add(ActionBarButtonType Type, string Text, bool Visible, string clientOnClick, bool Enabled, string ConfirmationMessage, string CssClass, bool CausesValidation)
        {
            return List.Add(new bActionButton(Type, Text, Visible, clientOnClick, Enabled, ConfirmationMessage, CssClass, CausesValidation));
        }
        public int Add(ActionBarButtonType Type, string Text, bool Visible, string clientOnClick, bool Enabled, string ConfirmationMessage, string CssClass)
        {
            return List.Add(new bActionButton(Type, Text, Visible, clientOnClick, Enabled, ConfirmationMessage, CssClass));
        }
        public int Add(ActionBarButtonType Type, string Text, bool Visible, string clientOnClick, bool Enabled, string ConfirmationMessage)
        {
            return List.Add(new bActionButton(Type, Text, Visible, clientOnClick, Enabled, ConfirmationMessage));
        }
        public int Add(ActionBarButtonType Type, string Text, bool Visible, string clientOnClick, bool Enabled)
        {
            return List.Add(new bActionButton(Type, Text, Visible, clientOnClick, Enabled));
        }

        public int Add(ActionBarButtonType Type, string Text, bool Visible, string clientOnClick)
        {
            return List.Add(new bActionButton(Type, Text, Visible, clientOnClick));
        }
        public int Add(ActionBarButtonType Type, string Text, bool Visible)
        {
            return List.Add(new bActionButton(Type, Text, Visible));
        }
        public int Add(ActionBarButtonType Type, string Text)
        {
            return List.Add(new bActionButton(Type, Text));
        }
        public int Add(ActionBarButtonType Type, string Text,string tooltip)
        {
            return List.Add(new bActionButton(Type, Text, tooltip));
        }
        /// <summary>
        /// Type-only entry with CausesValidation set afterwards: Add(Print, false) gives a Print
        /// button that does not trigger validation.
        /// </summary>
        public int Add(ActionBarButtonType Type, bool isCausesValidation)
        {
            bActionButton txt = new bActionButton(Type);
            txt.CausesValidation = isCausesValidation;
            return List.Add(txt);
        }
        public int Add(ActionBarButtonType Type, bool isCausesValidation, bool isEnabled)
        {
            bActionButton txt = new bActionButton(Type);
            txt.CausesValidation = isCausesValidation;
            txt.Enabled = isEnabled;
            return List.Add(txt);
        }
        public int Add(ActionBarButtonType Type)
        {
            return List.Add( new bActionButton(Type) );
        }
        /// <summary>
        /// Compares by enum name, so find(ActionBarButtonType.Save, x) and find("Save", x) are the
        /// same search.
        /// </summary>
        public int find(ActionBarButtonType type, string text)
        {
            return find(type.ToString(), text);
        }
        /// <summary>
        /// Returns the index of the first match, or -1. For Custom1 through Custom5 both the type
        /// name and Text must be equal; for every other type Text is ignored. With entries [Save,
        /// Custom1 "Send", Custom1 "Export"], find("Custom1", "Export") returns 2 and find("Save",
        /// "x") returns 0. The name comparison is ordinal and case-sensitive, so "save" matches
        /// nothing.
        /// </summary>
        public int find(string type, string text)
        {
            int i;
            for (i = 0; i < List.Count; i++)
            {
                if (type == ActionBarButtonType.Custom1.ToString() ||
                            type == ActionBarButtonType.Custom2.ToString() ||
                            type == ActionBarButtonType.Custom3.ToString() ||
                            type == ActionBarButtonType.Custom4.ToString() ||
                            type == ActionBarButtonType.Custom5.ToString())
                {
                    if (((bActionButton)List[i]).Type.ToString() == type &&
                            ((bActionButton)List[i]).Text == text)
                    {
                        return i;
                    }
                }
                else
                    if (((bActionButton)List[i]).Type.ToString() == type)
                    {
                        return i;
                    }
            }
            return -1;
        }
        /// <summary>
        /// Typed indexer. The getter casts the stored object, and the setter stores whatever
        /// instance it is given.
        /// </summary>
        public bActionButton this[int index]
        {
            get
            {
                return (bActionButton)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
        #endregion
    }

}
