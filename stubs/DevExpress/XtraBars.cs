// Stand-in for the DevExpress XtraBars items and pop-up menu that Form1 uses, built on
// System.Windows.Forms. It is not DevExpress code: it is written from Form1's calls alone.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BarDockControl : Control
    {
    }

    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get; set; }
    }

    public class BarButtonItem : BarItem
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A bar item that holds an editor made from Edit, starting at EditValue.
    /// </summary>
    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
        public object EditValue { get; set; }
        public int Width { get; set; }

        // Raised, with the item as sender, when an editor that the user opened closes; EditValue
        // holds its value by then.
        public event ItemClickEventHandler HiddenEditor;

        // Makes the editor on menu: a drop-down of the lookup's texts, or a text box. The user
        // opens it by dropping the list down or by changing its value.
        internal Control CreateEditor(Form menu)
        {
            bool opened = false;
            Func<object> value;
            Control editor;
            RepositoryItemLookUpEdit lookup = Edit as RepositoryItemLookUpEdit;
            if (lookup != null)
            {
                ComboBox box = new ComboBox();
                box.DropDownStyle = ComboBoxStyle.DropDownList;
                // The box takes the menu's binding context before its DataSource is set.
                menu.Controls.Add(box);
                box.DataSource = lookup.DataSource;
                box.DisplayMember = lookup.DisplayMember;
                box.ValueMember = lookup.ValueMember;
                box.SelectedValue = EditValue;
                box.DropDown += delegate { opened = true; };
                box.SelectedIndexChanged += delegate { opened = true; };
                box.DropDownClosed += delegate { menu.BeginInvoke((MethodInvoker)menu.Close); };
                value = () => box.SelectedValue;
                editor = box;
            }
            else
            {
                TextBox box = new TextBox();
                menu.Controls.Add(box);
                box.Text = EditValue as string;
                box.TextChanged += delegate { opened = true; };
                box.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) menu.Close(); };
                value = () => box.Text;
                editor = box;
            }
            menu.FormClosed += delegate
            {
                if (opened)
                {
                    EditValue = value();
                    HiddenEditor?.Invoke(this, new ItemClickEventArgs());
                }
            };
            return editor;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        internal BarItem Item { get; }
    }

    /// <summary>
    /// A pop-up menu of the edit items linked to it: each shows its Caption and its editor.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        // Opens the menu at a point on the screen, with the linked items whose Visibility is not
        // Never; it closes when it loses the focus.
        public void ShowPopup(Point pos)
        {
            Form menu = new Form();
            menu.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            menu.ShowInTaskbar = false;
            menu.StartPosition = FormStartPosition.Manual;
            menu.Location = pos;
            int top = 4;
            int width = 0;
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                BarEditItem item = link.Item as BarEditItem;
                if (item == null || item.Visibility == BarItemVisibility.Never) continue;

                Label caption = new Label();
                caption.Text = item.Caption;
                caption.SetBounds(4, top + 3, 70, 20);
                menu.Controls.Add(caption);
                item.CreateEditor(menu).SetBounds(78, top, item.Width, 21);
                top += 26;
                width = Math.Max(width, item.Width);
            }
            menu.ClientSize = new Size(width + 82, top);
            menu.Deactivate += delegate { menu.Close(); };
            menu.Show(Manager.Form);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
