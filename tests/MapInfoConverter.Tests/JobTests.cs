/*
 * Drives Form1 end to end through the Ui and Dialogs helpers, one test per job: start-up, opening
 * a mif and mid pair, editing in the grid, bulk editing through the pop-up menu, saving, and the
 * about box. The grid and save tests start from Loaded, which opens the same three lines, one
 * region and one point, with ChooseType as the answer to the load dialog. The UI collection keeps
 * these tests from running in parallel with the other tests in it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Loader;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace MapInfoConverter.Tests
{
    // One test a job, through Form1 as the program joins it.
    [Collection("UI")]
    public class JobTests
    {
        /// <summary>
        /// One Pline of three points with pen colour 255, which the edit test expects to be drawn
        /// in blue; Mif holds it three times, matched with the first three Mid rows.
        /// </summary>
        const string Line = "Pline 3\r\n37.1 55.1\r\n37.2 55.2\r\n37.3 55.3\r\n    Pen (1,2,255)\r\n";
        const string Mif = Ui.Header + Line + Line + Line
            + "Region 1\r\n  4\r\n37.1 55.1\r\n37.2 55.1\r\n37.2 55.2\r\n37.1 55.1\r\n    Pen (1,2,0)\r\n    Brush (2,16711680,16777215)\r\n"
            + "Point 37.5 55.5\r\n    Symbol (35,0,12)\r\n";
        /// <summary>
        /// Row i gives the Name, Type and Num columns of the i-th object in Mif, so the region
        /// takes "Поле" and the point takes "Вокзал".
        /// </summary>
        const string Mid = "\"Трасса 1\",\"жд\",1\r\n\"Трасса 2\",\"жд\",2\r\n\"Трасса 3\",\"жд\",3\r\n\"Поле\",\"сел\",4\r\n\"Вокзал\",\"ж/д вокзал\",5\r\n";

        // The load dialog answered with Type as the data column and Num ticked beside Name.
        static void ChooseType(Form dialog)
        {
            // Setting SelectedIndex runs comboValue_SelectedIndexChanged, so ValueSelect is
            // already 1 when the dialog closes.
            Ui.Find<ComboBox>(dialog, "comboValue").SelectedIndex = 1;
            Ui.Find<ListView>(dialog, "listLabel").Items[2].Checked = true;
        }

        static Form1 Loaded()
        {
            Form1 form = Ui.ShowForm1();
            Assert.Empty(Ui.Load(form, Ui.WriteMap(Mif, Mid), ChooseType));
            return form;
        }

        [Fact]
        public void StartFillsTheCodeLookupsFromTheThreePalettes()
        {
            using (Form1 form = Ui.ShowForm1())
            {
                Assert.Equal(new[] { "Открыть", "Сохранить как", "О программе" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.Same(PaletteTables.SecondaryPalette, Ui.Get<RepositoryItemLookUpEdit>(form, "repositoryItemLookUpEdit1").DataSource);
                Assert.Same(PaletteTables.PrimaryPalette, Ui.Get<RepositoryItemLookUpEdit>(form, "repositoryItemLookUpEdit2").DataSource);
                Assert.Same(PaletteTables.ExtendedPalette, Ui.Get<RepositoryItemLookUpEdit>(form, "repositoryItemLookUpEdit3").DataSource);
                Assert.Equal(new[] { 105, 53, 367 }, new[] { PaletteTables.PrimaryPaletteCount, PaletteTables.SecondaryPaletteCount, PaletteTables.ExtendedPaletteCount });
                Assert.Equal("4393", PaletteTables.PrimaryPalette[0].Name);
            }
        }

        [Fact]
        public void OpenReadsLinesPolygonsAndPointsWithTheChosenColumns()
        {
            Form1 form = Ui.ShowForm1();
            string title = null;
            int previewRows = 0;
            List<string> messages = Ui.Load(form, Ui.WriteMap(Mif, Mid), dialog =>
            {
                title = dialog.Text;
                previewRows = Ui.Find<ListView>(dialog, "listMid").Items.Count;
                ChooseType(dialog);
            });
            using (form)
            {
                Assert.Empty(messages);
                Assert.Contains("map.mif", title);
                Assert.Equal(5, previewRows);
                // The list in the field Polygons is expected to hold the three Pline objects, and
                // the list in Polylines the region.
                List<MapInfoObject> lines = Ui.Get<List<MapInfoObject>>(form, "Polygons");
                List<MapInfoObject> polygons = Ui.Get<List<MapInfoObject>>(form, "Polylines");
                List<MapInfoObject> points = Ui.Get<List<MapInfoObject>>(form, "Points");
                Assert.Equal(new[] { 31, 31, 31 }, lines.Select(line => line.Code));
                // The label is Name, a space, then the ticked Num column; the comment is the whole
                // Mid row.
                Assert.Equal("Трасса 1 1", lines[0].Label);
                Assert.Equal("\"Трасса 1\",\"жд\",1", lines[0].Coment);
                // Mif gives 37.1 55.1, and the test expects the second number as Lat and the first
                // as Lon.
                Assert.Equal(new[] { 55.1, 37.1 }, new[] { lines[0].MassLatLon[0].Lat, lines[0].MassLatLon[0].Lon });
                Assert.Equal(2, polygons.Single().Code);
                Assert.Equal("Поле 4", polygons[0].Label);
                Assert.Equal(25344, points.Single().Code);
                Assert.Equal("Вокзал 5", points[0].Label);
                // The grid shows only the three lines, not the region or the point.
                Assert.Equal(3, Ui.Get<GridControl>(form, "dataGrid").Rows.Count);
            }
        }

        [Fact]
        public void EditOneObjectThroughTheGrid()
        {
            using (Form1 form = Loaded())
            {
                GridControl grid = Ui.Get<GridControl>(form, "dataGrid");
                // Cell 1 of a row is the code lookup and cell 2 is the label; row 1 is the second
                // line.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedIndex = 5;
                // EndEdit stores, through LookUpEditCell, the SelectedValue of the editing combo,
                // which is the code of palette entry 5, not a value matched by its text.
                grid.EndEdit();
                grid.CurrentCell = grid.Rows[1].Cells[2];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Мост";
                grid.EndEdit();

                MapInfoObject line = Ui.Get<List<MapInfoObject>>(form, "Polygons")[1];
                Assert.Equal(PaletteTables.SecondaryPalette[5].Code, line.Code);
                Assert.Equal("Мост", line.Label);
                // Reading FormattedValue runs OnCellFormatting, where the lookup turns the stored
                // code back into that palette entry's name.
                Assert.Equal(PaletteTables.SecondaryPalette[5].Name, grid.Rows[1].Cells[1].FormattedValue);

                // The label is drawn in the line's pen colour.
                Color drawn = Color.Empty;
                // The grid raises CustomDrawCell before CellFormatting, so this handler sees the
                // colour that Form1 set for the label cell.
                grid.CellFormatting += (sender, e) => { if (e.ColumnIndex == 2) drawn = e.CellStyle.ForeColor; };
                Assert.Equal("Мост", grid.Rows[1].Cells[2].FormattedValue);
                Assert.Equal(Color.Blue.ToArgb(), drawn.ToArgb());
            }
        }

        [Fact]
        public void BulkEditSetsTheCodeAndTheLabelOfEverySelectedRow()
        {
            using (Form1 form = Loaded())
            {
                GridControl grid = Ui.Get<GridControl>(form, "dataGrid");
                GridView view = Ui.Get<GridView>(form, "gridView");
                // Rows 0 and 2 are selected and row 1 is left out, so the test can check that the
                // bulk edit skips it.
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                grid.Rows[2].Selected = true;

                // The handler is called directly with a right-click on the code column, and it is
                // expected to open the pop-up menu for the selected rows.
                Ui.Call(form, "gridView_RowCellClick", view, new RowCellClickEventArgs(MouseButtons.Right, 10, 30, view.Columns[1]));
                Form popup = Ui.Open().Last(open => open.Visible);
                // Changing the index marks the editor as used, so closing the pop-up stores entry
                // 7's value in the bar item and raises HiddenEditor; a pop-up closed with no
                // change would apply nothing.
                popup.Controls.OfType<ComboBox>().Single().SelectedIndex = 7;
                popup.Close();
                Ui.Call(form, "gridView_RowCellClick", view, new RowCellClickEventArgs(MouseButtons.Right, 10, 30, view.Columns[2]));
                popup = Ui.Open().Last(open => open.Visible);
                // Setting Text raises TextChanged, which marks the text editor as used in the same
                // way.
                popup.Controls.OfType<TextBox>().Single().Text = "Общая";
                popup.Close();

                List<MapInfoObject> lines = Ui.Get<List<MapInfoObject>>(form, "Polygons");
                int code = PaletteTables.SecondaryPalette[7].Code;
                Assert.Equal(new[] { code, 31, code }, lines.Select(line => line.Code));
                Assert.Equal(new[] { "Общая", "Трасса 2 2", "Общая" }, lines.Select(line => line.Label));
            }
        }

        [Fact]
        public void SaveWritesEveryObjectWithItsCodeLabelAndPointCount()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mif");
            using (Form1 form = Loaded())
            {
                form.SaveMpMap(path);
                // A file that cannot be created is told, not taken as saved.
                using (Dialogs dialogs = new Dialogs())
                {
                    // A path under the file just saved cannot be created, because a file stands
                    // where the folder would be.
                    form.SaveMpMap(Path.Combine(path, "map.mif"));
                    Assert.Equal(new[] { "Не удалось сохранить файл!" }, dialogs.Messages);
                }
            }
            string saved = File.ReadAllText(path, Encoding.GetEncoding(1251));
            // Each Pline is expected under a Region 1 header, then its quoted code, label and
            // whole Mid row, then the point count and the points with Lat first, one pair to a
            // line.
            Assert.Contains("Region 1\r\n  \"31\"\r\n  \"Трасса 1 1\"\r\n  \"\"Трасса 1\",\"жд\",1\"\r\n  3 55.1 37.1\r\n 55.2 37.2\r\n 55.3 37.3\r\n Pen", saved);
            // The region is expected under a Pline header, with its four points.
            Assert.Contains("Pline\r\n  \"2\"\r\n  \"Поле 4\"\r\n  \"\"Поле\",\"сел\",4\"\r\n  4 55.1 37.1\r\n", saved);
            Assert.Contains("Point\r\n  \"25344\"\r\n  \"Вокзал 5\"\r\n  \"\"Вокзал\",\"ж/д вокзал\",5\"\r\n  1 55.5 37.5\r\n", saved);
        }

        [Fact]
        public void AboutOpensForm2()
        {
            using (Form1 form = Ui.ShowForm1())
            {
                string shown = null;
                using (new Dialogs(about => shown = about.Text + ": " + Ui.Find<Label>(about, "labelName").Text))
                {
                    form.MainMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "О программе").PerformClick();
                }
                Assert.Equal("О программе: MapInfo Converter", shown);
            }
        }
    }
}
