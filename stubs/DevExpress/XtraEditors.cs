// Stand-in for the DevExpress XtraEditors repository items that Form1 uses, built on
// System.Windows.Forms. It is not DevExpress code: it is written from Form1's calls alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The editor of a grid column or a bar item.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Edits a value by picking an item of DataSource: the item's ValueMember property is the
    /// value and its DisplayMember property is the text shown.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        // The text of the DataSource item whose ValueMember equals value; blank when none does.
        internal string GetDisplayText(object value)
        {
            if (DataSource != null)
            {
                foreach (object item in (IEnumerable)DataSource)
                {
                    PropertyDescriptorCollection members = TypeDescriptor.GetProperties(item);
                    if (Equals(members[ValueMember].GetValue(item), value))
                    {
                        return Convert.ToString(members[DisplayMember].GetValue(item));
                    }
                }
            }
            return "";
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }
}
