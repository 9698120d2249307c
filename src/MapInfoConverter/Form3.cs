/*
 * Asks, before a file's objects are read, which column gives each object's code and which columns
 * make its label, and previews the mid file. The caller sets FileName, MassSelectAll, ValueSelect,
 * ValueSelectLabel, Delimiter and FileMid before showing the form. Form3_Load fills the combo, the
 * tick list and the preview columns from MassSelectAll in one order, so an index names the same
 * column in all three. After OK, the caller reads ValueSelect and ListNumberPars.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Loader;

namespace MapInfoConverter
{
    /// <summary>
    /// The load dialog, shown for each file before its objects are read: the data column whose
    /// text picks each object's code, the label columns, and the first rows of the mid file.
    /// </summary>
    class Form3 : Form
    {
        /// <summary>
        /// At most this many mid rows are shown; a shorter file shows all of its rows, as the
        /// five-row test file does.
        /// </summary>
        const int PreviewRows = 20;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listLabel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView listMid;
        private System.Windows.Forms.Button buttonOk;

        public string FileName;
        public List<MidTabl> MassSelectAll;
        /// <summary>
        /// Index into MassSelectAll: at load it preselects the combo, and each later selection
        /// overwrites it, so after the dialog it holds the user's choice.
        /// </summary>
        public int ValueSelect;
        /// <summary>
        /// Only this column starts ticked; an index outside the list ticks none.
        /// </summary>
        public int ValueSelectLabel;
        public char Delimiter;
        public FileStream FileMid;

        public Form3()
        {
            InitializeComponent();
        }

        // The ticked label columns in list order; each item's Index is its column's position in
        // MassSelectAll.
        public ListView.CheckedListViewItemCollection ListNumberPars
        {
            get { return listLabel.CheckedItems; }
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            Text = "Загрузка: " + FileName;
            for (int i = 0; i < MassSelectAll.Count; i++)
            {
                comboValue.Items.Add(MassSelectAll[i].FilterString);
                listLabel.Items.Add(MassSelectAll[i].FilterString).Checked = i == ValueSelectLabel;
                listMid.Columns.Add(MassSelectAll[i].FilterString, 100);
            }
            // An index past the list leaves the combo unselected and ValueSelect as it was.
            if (ValueSelect < comboValue.Items.Count)
            {
                comboValue.SelectedIndex = ValueSelect;
            }

            // The stream is read from where it stands and left open: LoadMap rewinds it and reads
            // it after the dialog closes.
            StreamReader swmid = new StreamReader(FileMid, Encoding.GetEncoding(1251), false, 1024, true);
            string row;
            for (int i = 0; i < PreviewRows && (row = swmid.ReadLine()) != null; i++)
            {
                // When GetMassColumnData gives null, the whole row goes into the first cell alone.
                string[] mass = PaletteTables.GetMassColumnData(row, MassSelectAll.Count, Delimiter);
                listMid.Items.Add(new ListViewItem(mass ?? new string[] { row }));
            }
        }

        private void comboValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueSelect = comboValue.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboValue = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.listLabel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.listMid = new System.Windows.Forms.ListView();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.Text = "Колонка данных:";
            // 
            // comboValue
            // 
            this.comboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboValue.Location = new System.Drawing.Point(170, 12);
            this.comboValue.Name = "comboValue";
            this.comboValue.Size = new System.Drawing.Size(250, 21);
            this.comboValue.TabIndex = 0;
            this.comboValue.SelectedIndexChanged += new System.EventHandler(this.comboValue_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.Text = "Колонки подписи:";
            // 
            // listLabel
            // 
            this.listLabel.CheckBoxes = true;
            this.listLabel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listLabel.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listLabel.Location = new System.Drawing.Point(170, 45);
            this.listLabel.Name = "listLabel";
            this.listLabel.Size = new System.Drawing.Size(250, 110);
            this.listLabel.TabIndex = 1;
            this.listLabel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 225;
            // 
            // listMid
            // 
            this.listMid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listMid.FullRowSelect = true;
            this.listMid.GridLines = true;
            this.listMid.Location = new System.Drawing.Point(12, 165);
            this.listMid.Name = "listMid";
            this.listMid.Size = new System.Drawing.Size(576, 190);
            this.listMid.TabIndex = 2;
            this.listMid.View = System.Windows.Forms.View.Details;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(513, 365);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            // 
            // Form3
            // 
            this.AcceptButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listLabel);
            this.Controls.Add(this.listMid);
            this.Controls.Add(this.buttonOk);
            this.Name = "Form3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Form3_Load);
            this.ResumeLayout(false);
        }
    }
}
