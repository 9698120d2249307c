/*
 * Loads MapInfo MIF/MID file pairs into three in-memory lists, lets the user edit each object's
 * code and label in three grids, and writes the lists back out as one MIF-style text file. LoadMap
 * opens both files and reads the MIF header up to Data. It passes the column definitions and
 * delimiter to a column-choice dialog, then walks the MIF body object by object while ReadNextRow
 * pulls the matching attribute row from the MID file in step. Parsed objects go to Polygons,
 * Polylines or Points, which persist across loads until the user chooses to clear them, and the
 * grids are rebound after every load. Keyword rules give each object a starting code from its
 * chosen attribute text, and right-clicking a multi-row selection opens a popup that sets the code
 * or label for every selected row. SaveMpMap writes all three lists to one file converted to code
 * page 1251.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using System.IO;
using System.Globalization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using App.Loader;

namespace MapInfoConverter
{
    /// <summary>
    /// Main window and the whole conversion logic. The three MapInfoObject lists are the shared
    /// state: LoadMap appends to them, the grids show and edit them in place, and SaveMpMap reads
    /// them.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Lower-case keywords matched against MIF lines after the lines are lowered, so the file's
        /// own capitalisation does not matter. Most are tested with StartsWith at the start of a
        /// trimmed line; mline, pen and brush are tested with Contains.
        /// </summary>
        const string region = "region";
        const string brush = "brush";
        const string pline = "pline";
        const string mline = "multiple";
        const string pen = "pen";
        const string text = "text";
        const string point = "point";
        const string delimiter = "delimiter";
        const string columns = "columns";
        const string data = "data";

        /// <summary>
        /// Window state of the column-choice dialog. It is copied into each new dialog and read
        /// back after the dialog closes, so a maximised dialog opens maximised again for the next
        /// file.
        /// </summary>
        FormWindowState StateApp = FormWindowState.Normal;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraTab.XtraTabControl tabMap;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl dataGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl dataGrid1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem сохранитьКакToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl dataGrid2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraBars.BarEditItem barEditItem8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;

        /// <summary>
        /// Objects read from Pline and Text entries, shown on the first tab. Like the other two
        /// lists, it is cleared only when the user answers Yes on reopening, so loading several
        /// files appends to it.
        /// </summary>
        List<MapInfoObject> Polygons = new List<MapInfoObject>();
        /// <summary>
        /// Rings read from Region entries, one object per ring. A multi-ring region occupies
        /// consecutive entries, and its first entry carries the count of the rings that follow.
        /// </summary>
        List<MapInfoObject> Polylines = new List<MapInfoObject>();
        /// <summary>
        /// Objects read from Point entries, each holding a single coordinate.
        /// </summary>
        List<MapInfoObject> Points = new List<MapInfoObject>();

        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Folder of the running assembly; both file dialogs start there on first use.
        /// </summary>
        public static string ExePath =  Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Shared error box for a file that would not open and for any parse failure. It returns
        /// normally, so callers go on to close streams and rebind the grids.
        /// </summary>
        void ErrorLoadFiles()
        {
            MessageBox.Show(this, "Файл неверного формата или поврежден.Не удалось загрузить объекты!", "Ошибка",MessageBoxButtons.OK, MessageBoxIcon.Error); 

        }

        /// <summary>
        /// Reads one MID row and splits it into NumCol fields on the given delimiter. All three
        /// results start as the raw line. When splitting succeeds, the return value becomes field
        /// ColumnNum (or the whole row if that field is null), and objectFilter becomes the fields
        /// listed in numbersColumns joined by single spaces, or empty when no columns were chosen.
        /// Example: fields ["12","Farm",null] with numbersColumns {1,2} give objectFilter "Farm ",
        /// because the separator is added before the null field is skipped.
        /// </summary>
        string ReadNextRow(StreamReader stream,out string objectRow,int ColumnNum,out string objectFilter,int[]numbersColumns,char delimiter,int NumCol)  // читает имя полигонального объекта,Данные из таблицы атрибутов,
        {                                                                                                   // и устанавливает курсор на начало следующего объекта
            string retstr=stream.ReadLine();                                                    // в конце файла возвращает null
            objectFilter = retstr;
            string data = retstr;
            objectRow = retstr;
            if (retstr != null)
            {
                // When the splitter returns null, the row is kept whole: data, objectRow and
                // objectFilter all stay the unsplit line.
                string[] splitdata = PaletteTables.GetMassColumnData(retstr, NumCol, delimiter);
                if (splitdata != null)
                {
                    data = splitdata[ColumnNum];
                    if (data == null) data = retstr;

                    if (numbersColumns != null)
                    {
                        objectFilter = "";
                        for (int i = 0; i < numbersColumns.Length; i++)
                        {
                            if(i>0)objectFilter = objectFilter + " ";
                            if(splitdata[numbersColumns[i]]!=null)objectFilter =objectFilter + splitdata[numbersColumns[i]];
                        }
                    }
                    else
                    {
                        objectFilter = "";
                    }
                }
            }
            return data;           
        }

        /// <summary>
        /// Builds an object with the given attributes and an opaque colour. Every caller passes 0,
        /// so new objects start opaque black until a Pen or Brush clause overwrites pencolor.
        /// Callers pass the whole MID row as coment and the joined label columns as label.
        /// </summary>
        MapInfoObject CreateMapObject(uint pencolor, PointDouble[]massPoints, string name, string coment, string label, int code)
        {
            pencolor = pencolor | 0xff000000;           // не все mapinfo объекты устанвливают альфа канал у цвета

            MapInfoObject resultObject = new MapInfoObject();

            resultObject.Name = name;
            resultObject.Label = label;
            resultObject.Coment = coment;
            resultObject.Code = code;
            resultObject.MassLatLon = massPoints;
            // The cast reinterprets the uint bits as a signed int, so 0xFF0000FF becomes a
            // negative int that FromArgb reads as alpha 255, blue 255.
            resultObject.pencolor = Color.FromArgb((int)pencolor);

            return resultObject;
        }

        /// <summary>
        /// Parses one coordinate line of exactly two space-separated numbers into
        /// InmassLatLon[arrayPosition] and advances the position. The first token is stored as Lon
        /// and the second as Lat, so "37.61 55.75" becomes PointDouble(55.75, 37.61). Invariant
        /// culture with NumberStyles.Number accepts a dot as the decimal point and a sign, but no
        /// exponent. A tab, a third token or any extra space, leading or between, changes the split
        /// length from 2. On failure the array and position are untouched and false is returned.
        /// </summary>
        bool ParsArrayLatLon(PointDouble[] InmassLatLon, string data,ref int arrayPosition)
        {
            string[] mass = data.Split(' ');
            if (mass.Length == 2)
            {
                double LatRead;
                double LonRead;
                if (double.TryParse(mass[0], NumberStyles.Number,CultureInfo.InvariantCulture, out LonRead))
                {
                    if (double.TryParse(mass[1], NumberStyles.Number, CultureInfo.InvariantCulture, out LatRead)) 
                    {
                        InmassLatLon[arrayPosition] = new PointDouble(LatRead,LonRead);
                        arrayPosition++;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Parses a Text object's bounding line of exactly four space-separated numbers as two
        /// corners, each pair read Lon first and then Lat, into indices 0 and 1. Example: "37.5
        /// 55.7 37.6 55.8" gives (55.7, 37.5) and (55.8, 37.6). Index 0 may already be written when
        /// a later token fails, but the caller does not use the array when false is returned.
        /// </summary>
        bool ParsDataLatLon(PointDouble[] InmassLatLon, string data)
        {
            string[] mass = data.Split(' ');
            if (mass.Length == 4)
            {
                double LatRead;
                double LonRead;
                if (double.TryParse(mass[0], NumberStyles.Number, CultureInfo.InvariantCulture, out LonRead))
                {
                    if (double.TryParse(mass[1], NumberStyles.Number, CultureInfo.InvariantCulture, out LatRead))
                    {
                        InmassLatLon[0] = new PointDouble(LatRead, LonRead);

                        if (double.TryParse(mass[2], NumberStyles.Number, CultureInfo.InvariantCulture, out LonRead))
                        {
                            if (double.TryParse(mass[3], NumberStyles.Number, CultureInfo.InvariantCulture, out LatRead))
                            {
                                InmassLatLon[1] = new PointDouble(LatRead,LonRead);
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
      

        /// <summary>
        /// Loads one MIF/MID pair named by pathmap, whatever extension the path has, and appends
        /// its objects to the three lists. flag is the single success switch: parse steps assign
        /// it, and once it is false every loop stops at its next check and the error box is shown.
        /// One MID row is consumed for each Pline, Region, Text or Point object, in the order those
        /// objects appear in the MIF body.
        /// </summary>
        public void LoadMap(string pathmap)
        {
            bool flag = true;

            // ChangeExtension lets the .mif chosen in the dialog locate its companion, so a.mif
            // gives a.mid.
            string pathmid = Path.ChangeExtension(pathmap, "mid");
            string pathmif = Path.ChangeExtension(pathmap, "mif");

            FileStream fmid;
            // Open failures become a null stream. Both files are opened first so that the branches
            // below can close whichever one did open.
            try
            {
                fmid = new FileStream(pathmid, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch
            {        
                fmid = null;
            }
            FileStream fmif;
            try
            {
                fmif = new FileStream(pathmif, FileMode.Open, FileAccess.Read, FileShare.Read);   
            }
            catch
            {  
                fmif = null;
            }
            
            // If either file fails to open, the error is shown and nothing is parsed, but the grids
            // are still rebound below.
            if (fmif != null)
            {
            if (fmid != null)
            {
                // Both files are read as Windows-1251 text.
                StreamReader swmif = new StreamReader(fmif,Encoding.GetEncoding(1251));
                string strmif = swmif.ReadLine();

                // Header state: the declared field count, the chosen label column indices, the
                // field delimiter (a comma unless a Delimiter line says otherwise), the raw column
                // definition lines, and the index of the data column.
                int countcolumn = 0;
                int[] numbersColumns = null;
                char delimiter = ',';
                List<MidTabl> MassSelectAll = new List<MidTabl>();
                int NumberPars = 0;

                // Header scan: reads until the Data line, acting on Delimiter and Columns lines
                // and passing over any other line.
                while (strmif != null && flag)
                {
                    // Lines are trimmed and lowered so that keywords match regardless of
                    // indentation or case.
                    strmif = strmif.Trim().ToLower();
                    if (strmif.StartsWith(Form1.delimiter))
                    {
                        // After the keyword, the rest must be a quoted single character: delimiter
                        // ";" leaves a three-character text whose middle character ';' becomes the
                        // delimiter. Any other length keeps the comma.
                        string submass = strmif.Remove(0, Form1.delimiter.Length).Trim();
                        if (submass.Length == 3) delimiter = submass[1];
                    }

                    if (strmif.StartsWith(columns))
                    {
                        // The number after Columns is the field count. Each following non-empty
                        // line up to Data is stored lower-cased in file order as one column
                        // definition, and the index FindNameColumn picks from this list is later
                        // used as a MID field index.
                        strmif = strmif.Remove(0, columns.Length).Trim();
                        flag = int.TryParse(strmif, out countcolumn);

                        strmif = swmif.ReadLine();

                        while (strmif != null && flag)
                        {
                            strmif = strmif.Trim().ToLower();
                            
                            // Reaching Data ends the column list. The line is left in strmif, so
                            // the outer check below also ends the header scan.
                            if (strmif.StartsWith(data)) break;
                            if (strmif.Length > 0)
                            {
                                MassSelectAll.Add(new MidTabl() { FilterString = strmif });       // считывает заголовок mif файла
                            }
                            strmif = swmif.ReadLine();
                        }                        
                    }

                    // strmif is null here if the column loop ran to end of file.
                    if (strmif != null && strmif.StartsWith(data))
                    {
                        break;
                    }
                       
                    strmif = swmif.ReadLine();
                }

                // Fewer definition lines than the declared count sets flag to false. The body is
                // then skipped, but the dialog below still appears.
                if (countcolumn > MassSelectAll.Count)
                {
                    flag = false;  
                }

                if (NumberPars > MassSelectAll.Count)
                {
                    NumberPars = 0;
                }
                // Picks the first column whose definition mentions name or наимен as the data
                // column; if none does, column 0 stays selected. The label default starts from the
                // same value and goes through the same search, so both preselect the same column.
                FindNameColumn(MassSelectAll, ref NumberPars);

                int ValueSelectLabel =NumberPars;
                FindNameColumn(MassSelectAll, ref ValueSelectLabel);
                // The dialog receives the delimiter, the open MID stream, the column definitions
                // and both preselected indices. After it closes, ValueSelect becomes the data
                // column and ListNumberPars gives the columns joined into each object's label.
                Form3 MapLoad = new Form3();
                if (StateApp != MapLoad.WindowState)
                {
                    MapLoad.WindowState = StateApp;
                }
                MapLoad.Delimiter = delimiter;
                MapLoad.FileMid = fmid;
                MapLoad.MassSelectAll = MassSelectAll;
                MapLoad.ValueSelect = NumberPars;
                MapLoad.ValueSelectLabel = ValueSelectLabel;
                MapLoad.FileName = Path.GetFileName(pathmap);

                MapLoad.ShowDialog();

                StateApp = MapLoad.WindowState;
                NumberPars = MapLoad.ValueSelect;

                // With no columns picked, numbersColumns stays null, and ReadNextRow then gives
                // every object an empty label whenever its row splits.
                if (MapLoad.ListNumberPars.Count > 0)
                {
                    numbersColumns = new int[MapLoad.ListNumberPars.Count];
                    for (int i = 0; i < MapLoad.ListNumberPars.Count; i++)
                    {
                        numbersColumns[i] = MapLoad.ListNumberPars[i].Index;
                    }
                }
                MapLoad.Dispose();

                // The header scan left strmif on the Data line, so this reads the first body line.
                strmif = swmif.ReadLine();

                // The dialog was handed this same stream, so it is rewound and the attribute rows
                // are read from the first row.
                fmid.Position = 0;
                StreamReader swmid = new StreamReader(fmid, Encoding.GetEncoding(1251));

                // Body loop: each pass tests the current line against Pline, Region, Text and
                // Point in that order. A branch usually leaves strmif on a later line (the pen or
                // brush line, or the coordinate line), and the remaining tests run on that line
                // before the bottom ReadLine moves on.
                while (strmif != null && flag)
                {
                    strmif = strmif.Trim().ToLower();
                    // Pline handling. The text after the keyword is either a point count ("pline
                    // 3") or "multiple N" for N sections; in the second case each section's count
                    // is on its own line. Every section becomes a separate object in Polygons, and
                    // all of them share this object's single MID row.
                    if (strmif.StartsWith(pline))
                    {
                        strmif = strmif.Remove(0, pline.Length).Trim();

                        string objectRow;
                        string objectFilter;

                        string objectData = ReadNextRow(swmid,out objectRow,NumberPars,out objectFilter,numbersColumns,delimiter,countcolumn);

                        // massPos is the number of sections, 1 unless Multiple is given.
                        // firstObject records where this object's sections start in Polygons, so
                        // the pen colour can be applied to all of them.
                        int massPos=1;
                        int firstObject = -1;
                        
                        if (strmif.Contains(mline))
                        {
                            strmif = strmif.Remove(0, mline.Length).Trim();
                            flag = int.TryParse(strmif, out massPos);
                        }

                        // For a single section, the count is the remainder of the pline line. For
                        // several sections, the first count is read from the next line, and each
                        // later count is the line the previous section's point loop stopped on,
                        // because that loop reads one line past its last point. Example: "pline
                        // multiple 2", then 2, two point lines, 3 and three point lines give
                        // sections of 2 and 3 points.
                        for (int i = 0; i < massPos && flag && strmif != null; i++)
                        {
                            int circleValue = 0;
                            if (massPos > 1)
                            {
                                if (i == 0)
                                {
                                    strmif = swmif.ReadLine();   // если несколько частей то читаем следующую строчку
                                }
                                strmif = strmif.Trim();
                            }
                            flag = int.TryParse(strmif, out circleValue);

                            // The array is sized from the count. The fullness check runs before
                            // each parse, so extra lines are never written past the end, and a
                            // count of 0 yields an empty object as soon as the next line is read.
                            PointDouble[] massLatLon = new PointDouble[circleValue];
                            circleValue = 0;
                            strmif = swmif.ReadLine();
                            
                            while (strmif != null && flag)
                            {
                                if (circleValue == massLatLon.Length)
                                {
                                    // The starting code is the last SecondaryPalette entry;
                                    // SelectMapitem may replace it and sets Name from the data
                                    // column. When the MID file has no row left, objectData is
                                    // null and the load fails, but the object is still added.
                                    MapInfoObject resultObject = CreateMapObject(0, massLatLon, "", objectRow, objectFilter, PaletteTables.SecondaryPalette[PaletteTables.SecondaryPaletteCount - 1].Code);

                                    if (objectData != null)
                                    {
                                        SelectMapitem(resultObject, objectData);
                                    }
                                    else
                                    {
                                        flag = false;
                                    }

                                    if (firstObject == -1) firstObject = Polygons.Count;
                                    Polygons.Add(resultObject);
                                    break;
                                }

                                flag = ParsArrayLatLon(massLatLon, strmif, ref circleValue);
                                strmif = swmif.ReadLine();  // читаем строку с точками
                            }
                        }

                        // Pen search: scans forward to the first line containing pen and stops on
                        // it. The third bracketed value is the colour, so "pen (1,2,16711680)"
                        // gives 0xFF0000, stored as opaque red on every section from firstObject
                        // on. A pen line with fewer values or a non-numeric colour fails the load.
                        uint colorpen = 0; // цвет линии по умолчанию черный

                        while (strmif != null && flag)
                        {
                            strmif = strmif.ToLower();

                            if (strmif.Contains(pen))
                            {
                                strmif = strmif.Trim();
                                strmif = strmif.Remove(0, pen.Length).Trim().Replace("(", "").Replace(")","");
                                string[] mass = strmif.Split(',');

                                if (mass.Length > 2 && uint.TryParse(mass[2], out colorpen))
                                {
                                    colorpen = colorpen | 0xff000000;
                                    if (firstObject > -1)
                                    {
                                        for (int i = firstObject; i < Polygons.Count; i++)
                                        {
                                            Polygons[i].pencolor = Color.FromArgb((int)colorpen);
                                        }
                                    }
                                }
                                else
                                {
                                    flag = false;
                                }
                                break;
                            }

                            strmif = swmif.ReadLine();
                        }
                    }

                    // Region handling. The number after the keyword is the ring count, and the MID
                    // row is read once for the whole region. Each ring's point count is on its own
                    // line; after the first ring, that line is the one where the previous ring's
                    // loop stopped.
                    if (strmif != null && strmif.StartsWith(region))
                    {
                        strmif = strmif.Remove(0, region.Length).Trim();

                        int massPos;
                        flag = int.TryParse(strmif, out massPos);  // читаем количество полигонов

                        int firstRing = -1;

                        string objectRow;
                        string objectFilter;

                        string objectData = ReadNextRow(swmid, out objectRow, NumberPars,out objectFilter,numbersColumns,delimiter,countcolumn);
                        strmif = swmif.ReadLine();

                        for (int k1 = 0; k1 < massPos && strmif != null && flag; k1++)
                        {
                            strmif = strmif.Trim();
                            int circleValue;
                            flag = int.TryParse(strmif, out circleValue);   // количество точек

                            PointDouble[] massLatLon = new PointDouble[circleValue];
                            strmif = swmif.ReadLine();
                            circleValue = 0;

                            while (strmif != null && flag)
                            {
                                strmif = strmif.ToLower();
                                if (circleValue == massLatLon.Length)
                                {
                                    // Each ring starts with the last PrimaryPalette code, which
                                    // SelectRegionItem may replace.
                                    MapInfoObject resultObject = CreateMapObject(0, massLatLon, "", objectRow, objectFilter, PaletteTables.PrimaryPalette[PaletteTables.PrimaryPaletteCount - 1].Code);

                                    if (objectData != null)
                                    {
                                        SelectRegionItem(resultObject, objectData);
                                    }
                                    else
                                    {
                                        flag = false;
                                    }

                                    // firstRing marks where this region's rings start in
                                    // Polylines, so the brush colour reaches all of them.
                                    if (firstRing == -1) firstRing = Polylines.Count;
                                    // For a region of 3 rings, every ring gets FlagVirez, and only
                                    // the first gets CountVrez 2. SaveMpMap uses that count to
                                    // write the next two entries as part of the same object.
                                    if (massPos > 1)
                                    {
                                        resultObject.FlagVirez = true;
                                        if (k1 == 0) resultObject.CountVrez = massPos - 1;
                                    }
                                    Polylines.Add(resultObject);
                                    break;
                                }

                                flag = ParsArrayLatLon(massLatLon, strmif, ref circleValue);
                                strmif = swmif.ReadLine();  // читаем строку с точками полигона
                            }
                        }

                        // Brush search: works like the pen search, but the colour is the second
                        // bracketed value, so "brush (2,65280,16777215)" gives 0x00FF00, opaque
                        // green. It is stored in pencolor, which the second grid uses to colour
                        // the label text.
                        while (strmif != null && flag)
                        {
                            strmif = strmif.ToLower();

                            if (strmif.Contains(brush)) // цвет заливки
                            {
                                strmif = strmif.Trim();
                                strmif = strmif.Remove(0, brush.Length).Trim().Replace("(", "").Replace(")", "");
                                string[] mass = strmif.Split(',');

                                uint colorpen;
                                if (mass.Length > 1 && uint.TryParse(mass[1], out colorpen))
                                {
                                    colorpen = colorpen | 0xff000000;
                                    if (firstRing > -1)
                                    {
                                        for (int i = firstRing; i < Polylines.Count; i++)
                                        {
                                            Polylines[i].pencolor = Color.FromArgb((int)colorpen);
                                        }
                                    }
                                }
                                else
                                {
                                    flag = false;
                                }
                                break;
                            }

                            strmif = swmif.ReadLine();
                        }
                    }

                    // Text handling: the string follows the keyword on the same line or, when
                    // nothing follows it, on the next line, and its quotes are stripped. The line
                    // after it must hold the four bounding numbers. When the MID file has no row
                    // left, break ends the body loop at once.
                    if (strmif != null && strmif.StartsWith(text))
                    {
                        strmif = strmif.Remove(0, text.Length).Trim();
                        if (strmif.Length == 0) strmif = swmif.ReadLine().Trim();

                        string textString = strmif.Replace("\"","").Trim();
                        
                        strmif = swmif.ReadLine().Trim();

                        PointDouble[] massLatLon = new PointDouble[2];

                        string objectRow;
                        string objectFilter;

                        string dataString=ReadNextRow(swmid,out objectRow,NumberPars,out objectFilter,numbersColumns,delimiter,countcolumn);

                        if (dataString == null)
                        {
                            flag = false;
                            break;
                        }

                        if (ParsDataLatLon(massLatLon, strmif))
                        {
                            // Text objects are stored in Polygons with both corners as their
                            // points and a fixed code of 62. The text becomes both the name and
                            // the label.
                            MapInfoObject resultObject = CreateMapObject(0, massLatLon, textString, objectRow, textString, 62);
                            Polygons.Add(resultObject);
                        }
                        else
                        {
                            flag = false;
                        }
                    }

                    // Point handling: the two coordinates follow the keyword on the same line, so
                    // "point 37.61 55.75" leaves "37.61 55.75". Name is the data column, Coment
                    // the whole MID row and Label the joined label columns. The code starts as the
                    // last ExtendedPalette entry, and cnv_kod_by_name may replace it.
                    if (strmif != null && strmif.StartsWith(point))
                    {
                        string submass = strmif.Remove(0, point.Length).Trim();

                        PointDouble[] massLatLon = new PointDouble[1];

                        string objectRow;
                        string objectFilter;
                        string objectData = ReadNextRow(swmid,out objectRow,NumberPars,out objectFilter,numbersColumns,delimiter,countcolumn);

                        int massPos = 0;

                        if (ParsArrayLatLon(massLatLon, submass, ref massPos))
                        {
                            MapInfoObject resultObject = CreateMapObject(0, massLatLon, objectData, objectRow, objectFilter, PaletteTables.ExtendedPalette[PaletteTables.ExtendedPaletteCount - 1].Code);
                            if (objectData != null)
                            {
                                cnv_kod_by_name(resultObject, objectData);
                            }
                            else
                            {
                                flag = false;
                            }
                            Points.Add(resultObject);
                        }
                        else
                        {
                            flag = false;
                        }
                    }

                    // Moves on once the current line has been tested against every object type.
                    strmif = swmif.ReadLine();
                }

                // Errors are reported after the loop. A MID row still unread means the MID file
                // held more rows than the MIF objects consumed, and this is reported whether or
                // not parsing failed.
                if (flag == false)
                {
                    ErrorLoadFiles();
                }
                if (swmid.ReadLine() != null)
                {
                    MessageBox.Show(this, "В mid-файле остались необработанные строки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // A StreamReader closes its stream, so swmid.Close also closes fmid.
                swmid.Close();
                swmif.Close();
                fmif.Close();
            }
            else
            {
                ErrorLoadFiles();
                fmif.Close();
            }
            }
            else
            {
                ErrorLoadFiles();
                if (fmid != null) fmid.Close();
            }
            // Clearing each DataSource first makes a grid rebind to the same list instance with
            // its new contents; an empty list leaves its grid unbound.
            dataGrid.DataSource = null;
            dataGrid1.DataSource = null;
            dataGrid2.DataSource = null;

            if (Polygons.Count > 0) 
            {
                dataGrid.DataSource = Polygons;
            }
            if (Polylines.Count > 0)
            {
                dataGrid1.DataSource = Polylines;
            }
            if (Points.Count > 0)
            {
                dataGrid2.DataSource = Points;
            }
        }

        /// <summary>
        /// Writes every object in the three lists to pathmap as one MIF-style text. The file has a
        /// fixed header declaring three character columns, then each object with its Code, Label
        /// and Coment as three quoted lines, its point count and one line per point. Polygons
        /// entries are written as Region 1, Polylines as Pline and Points as Point, each followed
        /// by a fixed Pen clause and, except for multi-ring entries, a fixed Brush clause.
        /// </summary>
        public void SaveMpMap(string pathmap)
        {
            FileStream fstream;
            try
            {
                // FileMode.Create truncates an existing file. If the file cannot be opened, an
                // error is shown and nothing is written.
                fstream = new FileStream(pathmap, FileMode.Create);
            }
            catch
            {
                fstream = null;
                MessageBox.Show(this, "Не удалось сохранить файл!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (fstream != null)
            {
                byte[]  byteArray;
                // The header begins with a line break, as every later block does. Blocks are
                // therefore separated by the break at their own start, and the file ends without
                // one.
                string Coding = "\r\nCoordsys Earth Projection 1, 0\r\nColumns 3";
                Coding += "\r\n" + "  Code Char (255)";
                Coding += "\r\n" + "  Label Char (255)";
                Coding += "\r\n" + "  Info Char (255)";
                Coding += "\r\nData";

                // Each block is converted from the default encoding to code page 1251 before
                // writing, so characters that 1251 cannot represent are replaced during
                // conversion.
                byteArray = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(Coding));
                fstream.Write(byteArray, 0, byteArray.Length);   //---------------(файл,номер первого байта,длина)

                for (int i = 0; i < Polygons.Count; i++)
                {
                    MapInfoObject map = Polygons[i];

                    Coding = "\r\nRegion 1";
                    Coding += "\r\n" + String.Format("  \"{0}\"",map.Code);
                    Coding += "\r\n" + String.Format("  \"{0}\"", map.Label);
                    Coding += "\r\n" + String.Format("  \"{0}\"", map.Coment);
                    // Point count, then one line per point, written as Lat then Lon with the
                    // invariant culture so that the decimal separator is a dot. A point with Lat
                    // 55.75 and Lon 37.61 becomes " 55.75 37.61".
                    Coding += "\r\n" + "  " + map.MassLatLon.Length;
                    for (int i1 = 0; i1 < map.MassLatLon.Length; i1++)
                    {
                        if (i1 > 0) Coding += "\r\n";
                        Coding += String.Format(CultureInfo.InvariantCulture, " {0} {1}",map.MassLatLon[i1].Lat, map.MassLatLon[i1].Lon);
                    }
                    Coding +=  "\r\n Pen (1,2,0)  " + "Brush (1,16777215,16777215)";

                    byteArray = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(Coding));
                    fstream.Write(byteArray, 0, byteArray.Length);  
                }

                for (int i = 0; i < Polylines.Count; i++)
                {
                    MapInfoObject map = Polylines[i];

                    Coding = "\r\nPline";
                    Coding += "\r\n" + String.Format("  \"{0}\"", map.Code);
                    Coding += "\r\n" + String.Format("  \"{0}\"", map.Label);
                    Coding += "\r\n" + String.Format("  \"{0}\"", map.Coment);

                    Coding += "\r\n" + "  " + map.MassLatLon.Length;
                    for (int i1 = 0; i1 < map.MassLatLon.Length; i1++)
                    {
                        if (i1 > 0) Coding += "\r\n";
                        Coding += String.Format(CultureInfo.InvariantCulture, " {0} {1}", map.MassLatLon[i1].Lat, map.MassLatLon[i1].Lon);
                    }

                    // A Polylines entry with CountVrez -1 is written as a single ring with Pen and
                    // Brush. Otherwise the next CountVrez entries are appended as further point
                    // blocks of the same Pline, stopping early if the list ends, and only Pen is
                    // written. Example: a three-ring region stored at indices 4, 5 and 6 becomes
                    // one Pline with three blocks, and the outer loop resumes at 7.
                    if (map.CountVrez == -1)
                    {
                        Coding +=  "\r\n Pen (1,2,0)  " + "Brush (1,16777215,16777215)";
                    }
                    else
                    {
                        Coding += "\r\n";
                        int count = map.CountVrez;    // количество вырезаемых областей
                        for (int i1 = 0; i1 < count && i + 1 < Polylines.Count; i1++)
                        {
                            // The loop variable is advanced here, so the outer loop does not write
                            // the consumed rings again.
                            i++;
                            map = Polylines[i];
                            Coding += "\r\n" + "  " + map.MassLatLon.Length;
                            for (int j = 0; j < map.MassLatLon.Length; j++)
                            {
                                if (j > 0) Coding += "\r\n";
                                Coding += String.Format(CultureInfo.InvariantCulture, " {0} {1}", map.MassLatLon[j].Lat, map.MassLatLon[j].Lon);
                            }
                            Coding += "\r\n";
                        }
                        Coding +="\r\n Pen (1,2,0)";
                    }

                    byteArray = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(Coding));
                    fstream.Write(byteArray, 0, byteArray.Length);  
                }

                // Points are written the same way, with their coordinate under a count line that
                // is 1 for points the loader created.
                for (int i = 0; i < Points.Count; i++)
                {
                    MapInfoObject map = Points[i];

                    Coding = "\r\nPoint";
                    Coding += "\r\n" + String.Format("  \"{0}\"", map.Code);
                    Coding += "\r\n" + String.Format("  \"{0}\"", map.Label);
                    Coding += "\r\n" + String.Format("  \"{0}\"", map.Coment);
                    Coding += "\r\n" + "  " + map.MassLatLon.Length;
                    for (int i1 = 0; i1 < map.MassLatLon.Length; i1++)
                    {
                        if (i1 > 0) Coding += "\r\n";
                        Coding += String.Format(CultureInfo.InvariantCulture, " {0} {1}", map.MassLatLon[i1].Lat, map.MassLatLon[i1].Lon);
                    }
                    Coding +=  "\r\n Pen (1,2,0)  " + "Brush (1,16777215,16777215)";

                    byteArray = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(Coding));
                    fstream.Write(byteArray, 0, byteArray.Length);  
                }

                fstream.Close();
            }
        }

        /// <summary>
        /// Dialogs start in the program folder. Each grid's Code lookup gets its palette:
        /// SecondaryPalette for the first tab, PrimaryPalette for the second and ExtendedPalette
        /// for the third. These are the palettes LoadMap takes the starting codes of pline, region
        /// and point objects from.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = ExePath;
            saveFileDialog1.InitialDirectory = ExePath;
            
            repositoryItemLookUpEdit1.DataSource = PaletteTables.SecondaryPalette;
            repositoryItemLookUpEdit2.DataSource = PaletteTables.PrimaryPalette;
            repositoryItemLookUpEdit3.DataSource = PaletteTables.ExtendedPalette;
        }

       
        /// <summary>
        /// Colours the Label cell of the first grid in the object's pencolor, which is the Pen
        /// colour read for its Pline. Negative row handles are skipped because they are not data
        /// rows.
        /// </summary>
        private void dataGrid_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            MapInfoObject select = gridView.GetRow(e.RowHandle) as MapInfoObject; 
            if (e.Column == gridColumn1)
            {
                e.Appearance.ForeColor = select.pencolor;
            }
        }

        /// <summary>
        /// Same for the second grid, where pencolor holds the Brush colour; the third grid has no
        /// such handler.
        /// </summary>
        private void dataGrid1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            MapInfoObject select = gridView1.GetRow(e.RowHandle) as MapInfoObject;
            if (e.Column == gridColumn2)
            {
                e.Appearance.ForeColor = select.pencolor;
            }
        }

        /// <summary>
        /// Opens one or more MIF files. When objects are already loaded, Yes clears the lists and
        /// grids first, No keeps them so the new files are appended, and Cancel stops before
        /// anything is loaded.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();

           if (result == DialogResult.OK)
           {
               if (Polylines.Count > 0 || Polygons.Count > 0 || Points.Count > 0)
               {
                   DialogResult answer = MessageBox.Show(this, "Перезагрузить файлы?!", "Вопрос", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Exclamation);

                   if (answer == DialogResult.Cancel) return;
                   if (answer == DialogResult.Yes)
                   {        
                       dataGrid.DataSource = null;
                       dataGrid1.DataSource = null;
                       dataGrid2.DataSource = null;
                       Polylines.Clear();
                       Polygons.Clear();
                       Points.Clear();
                   }
               }
        
               // Remembers the folder for the next open. Each path is rebuilt from the folder of
               // FileName and one SafeFileNames entry, since a multi-selection comes from one
               // folder. LoadMap runs once per file, and each run shows its own column dialog.
               openFileDialog1.InitialDirectory = Path.GetDirectoryName(openFileDialog1.FileName);

               for (int i = 0; i < openFileDialog1.SafeFileNames.Length; i++)
               {
                   LoadMap(Path.GetDirectoryName(openFileDialog1.FileName) + "\\" + openFileDialog1.SafeFileNames[i]);
               }
            }
        }

        /// <summary>
        /// Saves all loaded objects to the path chosen in the save dialog; Cancel does nothing.
        /// </summary>
        private void сохранитьКакToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                SaveMpMap(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Shows the about box modally over this form.
        /// </summary>
        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 AboutProg = new Form2();

            AboutProg.ShowDialog(this);
        }


        /// <summary>
        /// Shared right-click handler for all three grids. It acts only when more than one row is
        /// selected, and the clicked column decides which editor the popup shows. Each view's
        /// columns are ordered Coment, Code, Label, so index 1 shows the code lookup and index 2
        /// the label box, while a click on Coment opens the popup with both hidden.
        /// </summary>
        private void gridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            if (e.Button == MouseButtons.Right)
            {
                if (view.GetSelectedRows().Length > 1)
                {
                    barEditItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barEditItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
           
                    // The code editor borrows the clicked view's own lookup, so the popup lists
                    // that tab's palette and starts at its first entry; the label box starts
                    // empty.
                    RepositoryItemLookUpEdit comb = view.Columns[1].ColumnEdit as RepositoryItemLookUpEdit;
                    barEditItem3.Edit = comb;

                    PaletteInfo[] palitem = comb.DataSource as PaletteInfo[];
                    barEditItem3.EditValue = palitem[0].Code;

                    barEditItem8.EditValue = "";


                    if (e.Column == view.Columns[1])
                    {
                        barEditItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                    else if (e.Column == view.Columns[2])
                    {
                        barEditItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }

                    // Turns the cell-relative click point into the popup position by adding the
                    // form's location, the tab control's top and the menu height.
                    Point pos = new Point(e.X + this.Location.X, e.Y + this.Location.Y + tabMap.Location.Y + mainMenu.Size.Height);

                    // The view goes into both Tags so that the HiddenEditor handlers know which
                    // grid's selection to update.
                    barEditItem3.Tag = view;
                    barEditItem8.Tag = view;
                    popupMenu1.ShowPopup(pos);
                }
            }
        }

        /// <summary>
        /// Runs when the label editor closes: writes its text into Label for every selected row of
        /// the tagged view, then refreshes that grid so the new labels show.
        /// </summary>
        private void barEditItem8_HiddenEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarEditItem edit = (sender as BarEditItem);
            DevExpress.XtraGrid.Views.Grid.GridView view = edit.Tag as DevExpress.XtraGrid.Views.Grid.GridView;
            int[] mass = view.GetSelectedRows();
            string selvalue = edit.EditValue as string;

            for (int i = 0; i < mass.Length; i++)
            {
                MapInfoObject mapitem = view.GetRow(mass[i]) as MapInfoObject;
                mapitem.Label = selvalue;
            }

            view.GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Same for the code editor: the chosen palette Code is unboxed to int and written to Code
        /// for every selected row.
        /// </summary>
        private void barEditItem3_HiddenEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarEditItem edit = (sender as BarEditItem);
            DevExpress.XtraGrid.Views.Grid.GridView view = edit.Tag as DevExpress.XtraGrid.Views.Grid.GridView;
            int[] mass = view.GetSelectedRows();
            int selvalue = (int)edit.EditValue;

            for (int i = 0; i < mass.Length; i++)
            {
                MapInfoObject mapitem = view.GetRow(mass[i]) as MapInfoObject;
                mapitem.Code = selvalue;
            }

            view.GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Disposes the components container, which owns the bar manager and popup menu, and then
        /// the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three tabs (Линии, Полигоны, Точки) showing Polygons, Polylines and
        /// Points. Each grid has a read-only Coment column, a Code lookup that shows Name and
        /// stores Code, and an editable Label column, all with multi-row selection. There is a menu
        /// with Open, Save As and About, and a bar manager owning the right-click popup. Both file
        /// dialogs filter *.mif, and only the open dialog allows several files.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabMap = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.dataGrid = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.dataGrid1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.dataGrid2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.сохранитьКакToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barEditItem8 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabMap)).BeginInit();
            this.tabMap.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "mif";
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "MapInfo (*.mif)|*.mif";
            this.openFileDialog1.Multiselect = true;
            // 
            // tabMap
            // 
            this.tabMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMap.Location = new System.Drawing.Point(0, 24);
            this.tabMap.Name = "tabMap";
            this.tabMap.SelectedTabPage = this.xtraTabPage1;
            this.tabMap.Size = new System.Drawing.Size(501, 383);
            this.tabMap.TabIndex = 2;
            this.tabMap.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.dataGrid);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(495, 357);
            this.xtraTabPage1.Text = "Линии";
            // 
            // dataGrid
            // 
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.MainView = this.gridView;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemPopupContainerEdit1});
            this.dataGrid.Size = new System.Drawing.Size(495, 357);
            this.dataGrid.TabIndex = 2;
            this.dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn3,
            this.gridColumn1});
            this.gridView.GridControl = this.dataGrid;
            this.gridView.Name = "gridView";
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.dataGrid_CustomDrawCell);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Подпись";
            this.gridColumn1.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn1.FieldName = "Label";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Код";
            this.gridColumn3.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn3.FieldName = "Code";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DisplayMember = "Name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "Code";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Данные";
            this.gridColumn5.FieldName = "Coment";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.dataGrid1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(495, 357);
            this.xtraTabPage2.Text = "Полигоны";
            // 
            // dataGrid1
            // 
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.MainView = this.gridView1;
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit2,
            this.repositoryItemTextEdit2});
            this.dataGrid1.Size = new System.Drawing.Size(495, 357);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn4,
            this.gridColumn2});
            this.gridView1.GridControl = this.dataGrid1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.dataGrid1_CustomDrawCell);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Подпись";
            this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn2.FieldName = "Label";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Код";
            this.gridColumn4.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.gridColumn4.FieldName = "Code";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.DisplayMember = "Name";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.ValueMember = "Code";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Данные";
            this.gridColumn6.FieldName = "Coment";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.dataGrid2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(495, 357);
            this.xtraTabPage3.Text = "Точки";
            // 
            // dataGrid2
            // 
            this.dataGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid2.Location = new System.Drawing.Point(0, 0);
            this.dataGrid2.MainView = this.gridView2;
            this.dataGrid2.Name = "dataGrid2";
            this.dataGrid2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit3,
            this.repositoryItemLookUpEdit3});
            this.dataGrid2.Size = new System.Drawing.Size(495, 357);
            this.dataGrid2.TabIndex = 0;
            this.dataGrid2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.gridView2.GridControl = this.dataGrid2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Данные";
            this.gridColumn7.FieldName = "Coment";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Код";
            this.gridColumn8.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.gridColumn8.FieldName = "Code";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DisplayMember = "Name";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.ValueMember = "Code";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Подпись";
            this.gridColumn9.ColumnEdit = this.repositoryItemTextEdit3;
            this.gridColumn9.FieldName = "Label";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "mif";
            this.saveFileDialog1.FileName = "";
            this.saveFileDialog1.Filter = "MapInfo (*.mif)|*.mif";
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.сохранитьКакToolStripMenuItem,
            this.оПрограммеToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(501, 24);
            this.mainMenu.TabIndex = 3;
            this.mainMenu.Text = "mainMenu";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(176, 20);
            this.toolStripMenuItem1.Text = "Открыть";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // сохранитьКакToolStripMenuItem
            // 
            this.сохранитьКакToolStripMenuItem.Name = "сохранитьКакToolStripMenuItem";
            this.сохранитьКакToolStripMenuItem.Size = new System.Drawing.Size(142, 20);
            this.сохранитьКакToolStripMenuItem.Text = "Сохранить как";
            this.сохранитьКакToolStripMenuItem.Click += new System.EventHandler(this.сохранитьКакToolStripMenuItem_Click);
            // 
            // оПрограммеToolStripMenuItem
            // 
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            this.оПрограммеToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.оПрограммеToolStripMenuItem.Text = "О программе";
            this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barEditItem3,
            this.barEditItem8});
            this.barManager1.MaxItemId = 4;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit4,
            this.repositoryItemTextEdit4});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(501, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 407);
            this.barDockControlBottom.Size = new System.Drawing.Size(501, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 407);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(501, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 407);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barEditItem3
            // 
            this.barEditItem3.Caption = "Код";
            this.barEditItem3.Edit = this.repositoryItemLookUpEdit4;
            this.barEditItem3.Id = 2;
            this.barEditItem3.Name = "barEditItem3";
            this.barEditItem3.Width = 153;
            this.barEditItem3.HiddenEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditItem3_HiddenEditor);
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.DisplayMember = "Name";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.ValueMember = "Code";
            // 
            // barEditItem8
            // 
            this.barEditItem8.Caption = "Подпись";
            this.barEditItem8.Edit = this.repositoryItemTextEdit4;
            this.barEditItem8.Id = 3;
            this.barEditItem8.Name = "barEditItem8";
            this.barEditItem8.Width = 152;
            this.barEditItem8.HiddenEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditItem8_HiddenEditor);
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem8)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 407);
            this.Controls.Add(this.tabMap);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MapInfo Converter";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabMap)).EndInit();
            this.tabMap.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // парсинг строки данных таблицы атрибутриков
        void SelectMapitem(MapInfoObject resultObject, string filter)
        {
            // Name is set to the original text before it is lowered for matching. The tests run in
            // order and the first match sets Code; with no match, Code keeps the default from
            // CreateMapObject. The first test matches any text containing the letter д, so later
            // tests only see texts without it. For example, "Торговля" has no д, misses сор and
            // contains орг, giving 21, while "сельхоз угодья" gives 31 because of угодья.
            resultObject.Name = filter;
            filter = filter.ToLower();
            if (filter.Contains("д") || filter.Contains("жд"))
            {
                resultObject.Code = 31;
            }
            else
                if (filter.Contains("сор"))
                {
                    resultObject.Code = 36;
                }
                else
                    if (filter.Contains("орг"))
                    {
                        resultObject.Code = 21;
                    }
                    else
                        if (filter.Contains("сел"))
                        {
                            resultObject.Code = 29;
                        }
                        else
                            if (filter.Contains("во") || filter.Contains("гос"))
                            {
                                resultObject.Code = 41;
                            }
                            else
                                if (filter.Contains("%") || filter.Contains("процент"))
                                {
                                    resultObject.Code = 10;
                                }
                                else
                                    if (filter.Contains("ремес") || filter.Contains("обор") || filter.Contains("произ"))
                                    {
                                        resultObject.Code = 1;
                                    }
                                    else
                                        if (filter.Contains("магаз") && filter.Contains("торг"))
                                        {
                                            resultObject.Code = 20;
                                        }
                                        else
                                            if (filter.Contains("гид") || filter.Contains("вод"))
                                            {
                                                resultObject.Code = 70;
                                            }
                                            else
                                                if (filter.Contains("охот"))
                                                {
                                                    resultObject.Code = 72;
                                                }
                                                else
                                                    if (filter.Contains("сто"))
                                                    {
                                                        resultObject.Code = 22;
                                                    }
                                                    else
                                                        if (filter.Contains("вет") && filter.Contains("леч"))
                                                        {
                                                            resultObject.Code = 33;
                                                        }
                                                        else
                                                            if (filter.Contains("рынок") || filter.Contains("кафе") || filter.Contains("обсл"))
                                                            {
                                                                resultObject.Code = 40;
                                                            }
        }

        void SelectRegionItem(MapInfoObject resultObject, string filter)
        {
            // The same first-match rule applies to region rings; with no match, Code keeps the
            // last PrimaryPalette code. Earlier tests take precedence over later ones: "гостиница"
            // has no д, сор, боль, орг, сел or во but contains гос, so it gets 120 before the
            // гости test is reached.
            resultObject.Name = filter;
            filter = filter.ToLower();
            if (filter.Contains("д") || filter.Contains("сор") || filter.Contains("боль"))
            {
                resultObject.Code = 61;
            }
            else
                if (filter.Contains("орг") || filter.Contains("сел"))
                {
                    resultObject.Code = 2;
                }
                else
                    if (filter.Contains("во") || filter.Contains("гос"))
                    {
                        resultObject.Code = 120;
                    }
                    else
                        if (filter.Contains("%") || filter.Contains("рынок") || filter.Contains("кафе") || filter.Contains("быт"))
                        {
                            resultObject.Code = 110;
                        }
                        else
                            if (filter.Contains("ремес") || filter.Contains("обор"))
                            {
                                resultObject.Code = 12;
                            }
                            else
                                if (filter.Contains("произ") || filter.Contains("сто") || filter.Contains("магаз") || filter.Contains("торг"))
                                {
                                    resultObject.Code = 79;
                                }
                                else
                                    if (filter.Contains("город"))
                                    {
                                        resultObject.Code = 119;
                                    }
                                    else
                                        if (filter.Contains("гидр"))
                                        {
                                            resultObject.Code = 26;
                                        }
                                        else
                                            if (filter.Contains("ветер"))
                                            {
                                                resultObject.Code = 120;
                                            }
                                            else
                                                if (filter.Contains("вод"))
                                                {
                                                    resultObject.Code = 80;
                                                }
                                                else
                                                    if (filter.Contains("гости") || filter.Contains("база"))
                                                    {
                                                        resultObject.Code = 150;
                                                    }
        }

        void cnv_kod_by_name(MapInfoObject resultObject, string name)
        {
	        // Sets Name to the original point text. The code is replaced only when the lowered
	        // text contains both ж/д and вокзал; otherwise the ExtendedPalette default stays.
	        resultObject.Name = name;
	        name = name.ToLower();
            if (name.Contains("ж/д") && name.Contains("вокзал"))
            {
	            resultObject.Code = 25344;
            }
        }

        // ищет в заголовке колонку с наименованием объекта
        void FindNameColumn(List<MidTabl> MassSelectAll, ref int NumberPars)
        {
            // Scans the lower-cased column definitions for the first one containing name or
            // наимен, so ["id integer", "name char (40)"] gives 1. If none matches, the loop ends
            // at Count and NumberPars keeps its incoming value.
            int i = 0;
            for (i = 0; i < MassSelectAll.Count; i++)
            {
                string column = MassSelectAll[i].FilterString.ToLower();
                if (column.Contains("name") || column.Contains("наимен")) break;
            }
            if (i != MassSelectAll.Count)
            {
                NumberPars = i;
            }
        }
    }
}
