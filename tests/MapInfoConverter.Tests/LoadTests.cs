/*
 * Loads small MIF/MID pairs through Form1 and checks the objects left in its private lists, the
 * message boxes shown and what SaveMpMap writes back. Each map is written to a fresh temp folder
 * by Ui.WriteMap, and Ui.Load answers every dialog while LoadMap runs. The code rules and the MID
 * column splitter are called directly, without loading a file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using App.Loader;
using Xunit;

namespace MapInfoConverter.Tests
{
    // The rules and error paths that open and save rest on.
    [Collection("UI")]
    public class LoadTests
    {
        /// <summary>
        /// The message box text that LoadMap shows when a file cannot be read.
        /// </summary>
        const string BadFile = "Файл неверного формата или поврежден.Не удалось загрузить объекты!";

        /// <summary>
        /// Reads one of Form1's private object lists by its field name.
        /// </summary>
        static List<MapInfoObject> Objects(Form1 form, string list)
        {
            return Ui.Get<List<MapInfoObject>>(form, list);
        }

        [Fact]
        public void HeaderDelimiterSplitsTheMidRows()
        {
            // Swaps the header's comma delimiter for a semicolon, so the MID row only splits if
            // the declared delimiter is used.
            string mif = Ui.Header.Replace("Delimiter \",\"", "Delimiter \";\"") + "Point 37.5 55.5\r\n";
            using (Form1 form = Ui.ShowForm1())
            {
                Assert.Empty(Ui.Load(form, Ui.WriteMap(mif, "\"Вокзал\";\"т\";1\r\n")));
                Assert.Equal("Вокзал", Objects(form, "Points").Single().Label);
            }
        }

        [Fact]
        public void HeaderWithFewerColumnsThanDeclaredFailsTheFile()
        {
            // Declares four columns while only three are listed, so the reader runs into "Data"
            // where it expects a column and fails the file.
            string mif = Ui.Header.Replace("Columns 3", "Columns 4") + "Point 37.5 55.5\r\n";
            using (Form1 form = Ui.ShowForm1())
            {
                // Only the first message is checked, since more may follow.
                Assert.Equal(new[] { BadFile }, Ui.Load(form, Ui.WriteMap(mif, "\"Вокзал\",\"т\",1\r\n")).Take(1));
                Assert.Empty(Objects(form, "Points"));
            }
        }

        [Fact]
        public void PlineSingleAndMultipleTakeTheirPenColour()
        {
            string mif = Ui.Header + "Pline 3\r\n1 2\r\n3 4\r\n5 6\r\n    Pen (1,2,255)\r\n"
                + "Pline Multiple 2\r\n  2\r\n1 2\r\n3 4\r\n  3\r\n5 6\r\n7 8\r\n9 10\r\n    Pen (1,2,65280)\r\n";
            using (Form1 form = Ui.ShowForm1())
            {
                Assert.Empty(Ui.Load(form, Ui.WriteMap(mif, "\"А\",\"т\",1\r\n\"Б\",\"т\",2\r\n")));
                List<MapInfoObject> lines = Objects(form, "Polygons");
                // Pline Multiple 2 yields one object per section, so 3, 2 and 3 points.
                Assert.Equal(new[] { 3, 2, 3 }, lines.Select(line => line.MassLatLon.Length));
                // Pen colour is the third Pen value read as RGB: 255 is blue and 65280 (0x00FF00)
                // is lime.
                Assert.Equal(new[] { Color.Blue.ToArgb(), Color.Lime.ToArgb(), Color.Lime.ToArgb() }, lines.Select(line => line.pencolor.ToArgb()));
                // Both sections of the multiple pline take the second MID row's label.
                Assert.Equal(new[] { "Б", "Б" }, lines.Skip(1).Select(line => line.Label));
                // Point "9 10" gives Lat 10, so the second MIF coordinate becomes Lat.
                Assert.Equal(10, lines[2].MassLatLon[2].Lat);
            }
        }

        [Fact]
        public void RegionWithSeveralRingsIsFlaggedColouredAndSavedUnderItsFirstRing()
        {
            string mif = Ui.Header + "Region 2\r\n  4\r\n1 1\r\n2 1\r\n2 2\r\n1 1\r\n  3\r\n1.5 1.5\r\n1.6 1.5\r\n1.5 1.5\r\n    Pen (1,2,0)\r\n    Brush (2,16711680,16777215)\r\n";
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mif");
            using (Form1 form = Ui.ShowForm1())
            {
                Assert.Empty(Ui.Load(form, Ui.WriteMap(mif, "\"Поле\",\"т\",1\r\n")));
                List<MapInfoObject> rings = Objects(form, "Polylines");
                // Each ring of the region becomes its own object, and both have FlagVirez set.
                Assert.Equal(new[] { true, true }, rings.Select(ring => ring.FlagVirez));
                Assert.Equal(new[] { 1, -1 }, rings.Select(ring => ring.CountVrez));
                // The ring colour comes from the Brush's second value, 16711680 (0xFF0000, red),
                // not from the Pen's 0.
                Assert.Equal(new[] { Color.Red.ToArgb(), Color.Red.ToArgb() }, rings.Select(ring => ring.pencolor.ToArgb()));
                form.SaveMpMap(path);
            }
            string saved = File.ReadAllText(path, Encoding.GetEncoding(1251));
            // Both rings are saved under a single Pline header.
            Assert.Single(saved.Split('\n'), line => line.StartsWith("Pline"));
            // Points are written Lat first, so the input "2 1" comes out as "1 2".
            Assert.Contains("  4 1 1\r\n 1 2\r\n 2 2\r\n 1 1\r\n\r\n  3 1.5 1.5\r\n 1.5 1.6\r\n 1.5 1.5\r\n\r\n Pen (1,2,0)", saved);
        }

        [Fact]
        public void TextIsALineWithCode62()
        {
            string mif = Ui.Header + "Text\r\n    \"Вокзал\"\r\n    1 2 3 4\r\n    Font (\"Arial\",0,0,0)\r\n";
            using (Form1 form = Ui.ShowForm1())
            {
                Assert.Empty(Ui.Load(form, Ui.WriteMap(mif, "\"А\",\"т\",1\r\n")));
                MapInfoObject text = Objects(form, "Polygons").Single();
                // Text is loaded as an object in the Polygons list, and its two corner pairs
                // become points.
                Assert.Equal(62, text.Code);
                Assert.Equal("Вокзал", text.Label);
                // "1 2 3 4" gives the points (Lat 2, Lon 1) and (Lat 4, Lon 3).
                Assert.Equal(new[] { 2.0, 1, 4, 3 }, text.MassLatLon.SelectMany(point => new[] { point.Lat, point.Lon }));
            }
        }

        [Theory]
        [InlineData("SelectMapitem", "Дорога сорная", 31)]
        [InlineData("SelectMapitem", "Сорняк", 36)]
        [InlineData("SelectMapitem", "Ветеринарная лечебница", 33)]
        [InlineData("SelectMapitem", "Ветеринарная", -5)]
        [InlineData("SelectRegionItem", "Больница", 61)]
        [InlineData("SelectRegionItem", "Ветер", 120)]
        [InlineData("SelectRegionItem", "Лес", -5)]
        [InlineData("cnv_kod_by_name", "Ж/Д Вокзал", 25344)]
        [InlineData("cnv_kod_by_name", "Вокзал", -5)]
        public void CodeRulesTakeTheFirstMatchOrKeepTheCode(string rule, string text, int code)
        {
            // The rules are private methods reached through reflection, and the form is never
            // shown.
            using (Form1 form = new Form1())
            {
                // -5 is a marker: a text that matches no rule must leave it in place.
                MapInfoObject item = new MapInfoObject { Code = -5 };
                Ui.Call(form, rule, item, text);
                Assert.Equal(code, item.Code);
                // Name takes the text whether or not a rule matched.
                Assert.Equal(text, item.Name);
            }
        }

        [Fact]
        public void ErrorPathsShowAMessage()
        {
            string point = Ui.Header + "Point 1 2\r\n";
            using (Form1 form = Ui.ShowForm1())
            {
                // A null mid means no MID file is written at all.
                Assert.Equal(new[] { BadFile }, Ui.Load(form, Ui.WriteMap(point, null)));
                // Two MID rows for one object show the message about unprocessed MID lines.
                Assert.Equal(new[] { "В mid-файле остались необработанные строки!" }, Ui.Load(form, Ui.WriteMap(point, "\"А\",\"т\",1\r\n\"Б\",\"т\",2\r\n")));
                // A mif that ends inside its column list.
                Assert.Equal(new[] { BadFile }, Ui.Load(form, Ui.WriteMap("Columns 3\r\n  Name Char(50)\r\n", "\"А\",\"т\",1\r\n")).Take(1));
            }
        }

        [Fact]
        public void SaveAfterARegionWhoseRingFailedWritesItsFirstRing()
        {
            // The second ring's point line "bad" fails the whole file after the first ring has
            // been read.
            string mif = Ui.Header + "Region 2\r\n  4\r\n1 1\r\n2 1\r\n2 2\r\n1 1\r\n  3\r\nbad\r\n";
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mif");
            using (Form1 form = Ui.ShowForm1())
            {
                Assert.Equal(new[] { BadFile }, Ui.Load(form, Ui.WriteMap(mif, "\"Поле\",\"т\",1\r\n")));
                form.SaveMpMap(path);
            }
            // Saving still writes the ring read before the failure.
            Assert.Contains("  4 1 1\r\n 1 2\r\n 2 2\r\n 1 1\r\n\r\n Pen (1,2,0)", File.ReadAllText(path, Encoding.GetEncoding(1251)));
        }

        [Fact]
        public void GetMassColumnDataSplitsOutsideQuotes()
        {
            // Quotes are stripped, an empty field becomes null and a comma inside quotes does not
            // split.
            Assert.Equal(new[] { "Дом 1", "12", null, "a,b" }, PaletteTables.GetMassColumnData("\"Дом 1\",12,,\"a,b\"", 4, ','));
            // Four fields when three are asked for gives null.
            Assert.Null(PaletteTables.GetMassColumnData("\"Дом 1\",12,,\"a,b\"", 3, ','));
            // A doubled quote inside quotes becomes one, and the trailing ';' leaves a null last
            // field.
            Assert.Equal(new[] { "a \"b\"", null }, PaletteTables.GetMassColumnData("\"a \"\"b\"\"\";", 2, ';'));
        }
    }
}
