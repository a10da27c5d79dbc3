/*
 * Builds formatted EPPlus Excel workbooks from ADO.NET data, as extension methods on DataTable and
 * DataSet. Each method creates an in-memory ExcelPackage with one worksheet named Sheet1 and
 * writes an uppercased, coloured title from filename into row 1. It then writes one or more header
 * rows styled in the caller's colour and fills the rows below them. A zero-based offset,
 * rowIndexNew, is advanced after each written row and turned into EPPlus's one-based row numbers
 * with +1. The workbook is saved only when a non-empty path is given, and save errors are logged,
 * rethrown, logged again by the outer catch and rethrown to the caller.
 */
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Linq;
using System.Data;
using System;
using System.Drawing;
using System.IO;

namespace BusinessManager.Entities
{
   /// <summary>
   /// Holds no fields, so each call owns its own package and worksheet, and calls share no state
   /// and need no particular order.
   /// </summary>
   public static class CommonExport
   {
        /// <summary>
        /// Single-header export: title in row 1, the DataTable's column names in row 2, and one
        /// worksheet row per DataRow from row 3. For a table with 4 columns and 2 rows, the header
        /// occupies A2:D2 and the data A3:D4.
        /// </summary>
        public static void ExportToExcel(this DataTable Tbl, string filename, string ExcelFilePath, Color colorcode)

        {
            try
            {
                if (Tbl == null || Tbl.Columns.Count == 0)
                {
                    Log.Debug("ExportToExcel: Null or empty input table");
                }


                // load excel, and create a new workbook
                Log.Debug("strat excel workbook created ");
                // The using block disposes the package, and with it the workbook, when the block
                // ends, so SaveAs has to run inside it.
                using (var excel = new OfficeOpenXml.ExcelPackage())
                {
                    // A single worksheet named Sheet1 receives everything that follows.
                    var exWorksheet = excel.Workbook.Worksheets.Add("Sheet1");
                    Log.Debug("excel workbook created ");
                    {
                        // colIndex is the last table column and serves as the right edge of the
                        // styled header range.
                        int colIndex = Tbl.Columns.Count;

                        // Zero-based offset of the next row to write; every Cells and Row access
                        // adds 1 because EPPlus rows are one-based.
                        var rowIndexNew = 0;
                        #region sheet 1
                        //adding heder row at first row
                        exWorksheet.Cells[rowIndexNew + 1, 1].Value = filename.ToUpper();
                        // The title takes bold 16-point underlined text; only this cell gets the
                        // caller's colour as font colour, while headers use it as fill.
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Bold = true;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Size = 16;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.UnderLine = true;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Name = "Segoe UI Light";
                        // The title is merged across a fixed A1:C1, whatever the number of table
                        // columns.
                        exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, 3].Merge = true;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.WrapText = false;
                        exWorksheet.Row(rowIndexNew + 1).Height = 25;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Color.SetColor(colorcode);


                        // Offset 1 sends the header to row 2.
                        rowIndexNew++;

                        //adding hedding row
                        for (int i = 0; i < Tbl.Columns.Count; i++)
                        {
                            string heding = Tbl.Columns[i].ToString();
                            exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = heding;
                            // Every column gets width 27; the data loop sets the same width again
                            // per cell.
                            exWorksheet.Column(i + 1).Width = 27;

                        }


                        // Styles the header row from column A to the last table column as one
                        // range: solid fill in the caller's colour, white bold 9-point text,
                        // centred and unwrapped.
                        var cellhedress = exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, colIndex];
                        cellhedress.Style.Font.Bold = true;
                        cellhedress.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        cellhedress.Style.Fill.BackgroundColor.SetColor(colorcode);
                        cellhedress.Style.Font.Color.SetColor(Color.White);
                        cellhedress.Style.Font.Size = 9;
                        cellhedress.Style.Font.Name = "Segoe UI Light";
                        cellhedress.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        cellhedress.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        cellhedress.Style.WrapText = false;
                        cellhedress.Style.Font.Bold = true;
                        // Offset 2: the first DataRow goes to row 3.
                        rowIndexNew++;
                        // DataRow j is written to worksheet row j + 3, below the title and header.
                        for (int j = 0; j < Tbl.Rows.Count; j++)
                        {
                            for (int i = 0; i < Tbl.Columns.Count; i++)
                            {

                                // Values are stored as their ToString() text, so numbers and dates
                                // reach Excel as strings and DBNull becomes an empty string.
                                string tabledata = Tbl.Rows[j][i].ToString();
                                exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = tabledata;

                                var exwscell = exWorksheet.Cells[rowIndexNew + 1, i + 1];
                                // Data cells wrap and are centred at 9 points, unlike the
                                // unwrapped header.
                                exwscell.Style.WrapText = true;
                                exWorksheet.Column(i + 1).Width = 27;
                                exwscell.Style.Font.Size = 9;
                                exwscell.Style.Font.Name = "Segoe UI Light";
                                exwscell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                exwscell.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                                exwscell.Style.WrapText = true;

                            }
                            // Sets the column-level alignment of the last table column to left; it
                            // runs once per data row, each time with the same effect.
                            exWorksheet.Column(Tbl.Columns.Count).Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;

                            // One worksheet row per DataRow.
                            rowIndexNew++;
                        }
                        #endregion
                        // FreezePanes(3, 4) keeps rows 1–2 (title and header) and columns A–C in
                        // view while scrolling.
                        exWorksheet.View.FreezePanes(3, 4);
                        Log.Debug($"excel genrated for path {ExcelFilePath}");
                        // With a null or empty path nothing is written to disk, and the workbook
                        // is dropped when the package is disposed.
                        if (ExcelFilePath != null && ExcelFilePath != "")
                        {
                            try
                            {                              
                                // Going through DirectoryInfo resolves a relative path against the
                                // current working directory, so FileInfo receives an absolute
                                // path.
                                var file = new FileInfo(new DirectoryInfo(ExcelFilePath).FullName);                               
                                excel.SaveAs(file);
                            }
                            catch (Exception ex)
                            {
                                // The save error is logged with a hint about the path and rethrown
                                // unchanged, so the outer catch logs it a second time.
                                Log.Error($"ExportToExcel: Excel file could not be saved! Check filepath.\n -{ex.Message}");
                                throw;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // throw; rethrows the original exception with its stack trace after logging its
                // message.
                Log.Error($"ExportToExcel -{ex.Message}");
                throw;
            }

        }
        /// <summary>
        /// Same layout as ExportToExcel with one extra row above the header: row 2 holds a fixed
        /// literal text in every table column, row 3 holds the styled column names, and data starts
        /// at row 4. For 3 columns, row 2 is A2:C2, the header is A3:C3 and the first DataRow lands
        /// in row 4.
        /// </summary>
        public static void NewExportToExcel(this DataTable Tbl, string filename, string ExcelFilePath, Color colorcode)

        {
            try
            {
                if (Tbl == null || Tbl.Columns.Count == 0)
                {
                    Log.Debug("ExportToExcel: Null or empty input table");
                }


                // load excel, and create a new workbook
                Log.Debug("strat excel workbook created ");
                // Using declaration: the package is disposed when the enclosing try block ends,
                // after the save below.
                using var excel = new OfficeOpenXml.ExcelPackage();

                    var exWorksheet = excel.Workbook.Worksheets.Add("Sheet1");
                    Log.Debug("excel workbook created ");
                    {
                        int colIndex = Tbl.Columns.Count;

                        var rowIndexNew = 0;
                        #region sheet 1
                        //adding heder row at first row
                        exWorksheet.Cells[rowIndexNew + 1, 1].Value = filename.ToUpper();
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Bold = true;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Size = 16;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.UnderLine = true;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Name = "Segoe UI Light";
                        exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, 3].Merge = true;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.WrapText = false;
                        exWorksheet.Row(rowIndexNew + 1).Height = 25;
                        exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Color.SetColor(colorcode);


                        // Offset 1: both extra rows below are addressed relative to this value.
                        rowIndexNew++;

                        //adding hedding row
                        for (int j = 0; j < 2; j++)
                        {
                            for (int i = 0; i < Tbl.Columns.Count; i++)
                            {
                                if (j == 0)
                                {
                                    // Row 2 receives only this text and the width; none of the
                                    // header styling below reaches it.
                                    exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = "AA";
                                    exWorksheet.Column(i + 1).Width = 27;
                                }else { 
                                     string heding = Tbl.Columns[i].ToString();
                                     exWorksheet.Cells[rowIndexNew + 2, i + 1].Value = heding;
                                     exWorksheet.Column(i + 1).Width = 27;
                                }

                            }
                        }
                        // Offset 2, so the header styling targets row 3, where the column names
                        // were written.
                        rowIndexNew++;


                        var cellhedress = exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, colIndex];
                        cellhedress.Style.Font.Bold = true;
                        cellhedress.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        cellhedress.Style.Fill.BackgroundColor.SetColor(colorcode);
                        cellhedress.Style.Font.Color.SetColor(Color.White);
                        cellhedress.Style.Font.Size = 9;
                        cellhedress.Style.Font.Name = "Segoe UI Light";
                        cellhedress.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        cellhedress.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        cellhedress.Style.WrapText = false;
                        cellhedress.Style.Font.Bold = true;
                        // Offset 3: the first DataRow goes to row 4.
                        rowIndexNew++;
                        for (int j = 0; j < Tbl.Rows.Count; j++)
                        {
                            for (int i = 0; i < Tbl.Columns.Count; i++)
                            {

                                // As in ExportToExcel, every value is stored as text and DBNull
                                // becomes an empty string.
                                string tabledata = Tbl.Rows[j][i].ToString();
                                exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = tabledata;

                                var exwscell = exWorksheet.Cells[rowIndexNew + 1, i + 1];
                                exwscell.Style.WrapText = true;
                                exWorksheet.Column(i + 1).Width = 27;
                                exwscell.Style.Font.Size = 9;
                                exwscell.Style.Font.Name = "Segoe UI Light";
                                exwscell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                exwscell.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                                exwscell.Style.WrapText = true;

                            }
                            exWorksheet.Column(Tbl.Columns.Count).Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;

                            rowIndexNew++;
                        }
                        #endregion
                        // FreezePanes(4, 4) keeps the three top rows and columns A–C in view.
                        exWorksheet.View.FreezePanes(4, 4);
                        Log.Debug($"excel genrated for path {ExcelFilePath}");
                        if (ExcelFilePath != null && ExcelFilePath != "")
                        {
                            try
                            {                           
                            var file = new FileInfo(new DirectoryInfo(ExcelFilePath).FullName);                        
                            excel.SaveAs(file);
                          }
                                catch (Exception ex)
                            {
                                Log.Error($"ExportToExcel: Excel file could not be saved! Check filepath.\n -{ex.Message}");
                                throw;
                            }
                        }
                    }
               
            }
            catch (Exception ex)
            {
                Log.Error($"ExportToExcel -{ex.Message}");
                throw;
            }

        }
        /// <summary>
        /// Builds a two-level header from column names of the form sub_group. The text after the
        /// first underscore is the group label in row 2, and the text before it is the sub-label in
        /// row 3. Plain names that come before the first grouped column span both header rows. Data
        /// starts at row 4.
        /// </summary>
        public static void ExportToExcelHitAndMissDetailReport(this DataTable Tbl, string filename, string ExcelFilePath, Color colorcode)
        {
            try
            {
                if (Tbl == null || Tbl.Columns.Count == 0)
                {
                    Log.Debug("ExportToExcel: Null or empty input table");
                }


                // load excel, and create a new workbook
                Log.Debug("strat excel workbook created ");
                using var excel = new OfficeOpenXml.ExcelPackage();

                var exWorksheet = excel.Workbook.Worksheets.Add("Sheet1");
                Log.Debug("excel workbook created ");
                {
                    // Right edge of both styled header ranges and of the scan for the first group
                    // label.
                    int colIndex = Tbl.Columns.Count;

                    var rowIndexNew = 0;
                    #region sheet 1
                    //adding heder row at first row
                    exWorksheet.Cells[rowIndexNew + 1, 1].Value = filename.ToUpper();
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Bold = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Size = 16;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.UnderLine = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Name = "Segoe UI Light";
                    exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, 3].Merge = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.WrapText = false;
                    exWorksheet.Row(rowIndexNew + 1).Height = 25;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Color.SetColor(colorcode);

                    

                    // Offset 1: the group-label row is row 2.
                    rowIndexNew++;
                    // Holds the last group label written to row 2. A label is written only when it
                    // differs from this value, so consecutive columns of the same group show it
                    // once, over the first of them.
                    var checkFirstColumn = "";
                    //adding hedding row
                    for (int i = 0; i < Tbl.Columns.Count; i++)
                    {
                        // Example: columns Dealer, Hit_W1, Miss_W1, Hit_W2 give row 2 values "",
                        // "W1", "", "W2" and row 3 values Dealer, Hit, Miss, Hit.
                        string heding = Tbl.Columns[i].ToString();
                        if (heding.Contains("_"))
                        {
                            // Substring after IndexOf("_") + 1 keeps everything after the first
                            // underscore, so a name with two underscores is grouped under the text
                            // after the first one.
                            if (checkFirstColumn != heding.Substring((heding.IndexOf("_") + 1)))
                            {

                                checkFirstColumn = heding.Substring((heding.IndexOf("_") + 1));
                                exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = checkFirstColumn;
                                exWorksheet.Column(i + 1).Width = 27;
                            }
                            else
                            {
                                exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = "";
                                exWorksheet.Column(i + 1).Width = 27;
                            }
                        }
                        else
                        {
                            // A name without an underscore leaves row 2 empty; its full text goes
                            // to row 3.
                            exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = "";
                            exWorksheet.Column(i + 1).Width = 27;
                        }
                    }

                    // Both header rows get the same fill, font and alignment.
                    var cellhedress1 = exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, colIndex];
                    cellhedress1.Style.Font.Bold = true;
                    cellhedress1.Style.Fill.PatternType = ExcelFillStyle.Solid;
                    cellhedress1.Style.Fill.BackgroundColor.SetColor(colorcode);
                    cellhedress1.Style.Font.Color.SetColor(Color.White);
                    cellhedress1.Style.Font.Size = 9;
                    cellhedress1.Style.Font.Name = "Segoe UI Light";
                    cellhedress1.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    cellhedress1.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    cellhedress1.Style.WrapText = false;
                    cellhedress1.Style.Font.Bold = true;

                    // The scan over row 2 finds the first non-empty group label, and
                    // mergestartcolumn becomes its column number minus one, the count of leading
                    // ungrouped columns. In the example above the first label is in column 2, so
                    // mergestartcolumn is 1. With no underscore in any name it stays 0.
                    int endCol = colIndex + 1;
                    int mergestartcolumn = 0;
                    for (int i = 1; i < endCol; i++)
                    {
                        // The string cast relies on every row-2 cell having just been assigned a
                        // string.
                        if ((string)exWorksheet.Cells[rowIndexNew + 1, i].Value != "" && mergestartcolumn == 0)
                        {
                            mergestartcolumn = i - 1;
                        }
                    }
                    // Offset 2: the sub-label row is row 3.
                    rowIndexNew++;
                    for (int i = 0; i < Tbl.Columns.Count; i++)
                    {
                        string heding = Tbl.Columns[i].ToString();
                        if (heding.Contains("_"))
                        {
                            
                            // Text before the first underscore is the sub-label, and grouped
                            // columns narrow to width 12 while plain names keep width 27.
                            var secondheddingcolumn = heding.Substring(0, heding.IndexOf("_"));
                            exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = secondheddingcolumn;
                            exWorksheet.Column(i + 1).Width = 12;
                        }
                        else
                        {
                          
                            exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = heding;
                            exWorksheet.Column(i + 1).Width = 27;
                        }

                    }

                    var cellhedress2 = exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, colIndex];
                    cellhedress2.Style.Font.Bold = true;
                    cellhedress2.Style.Fill.PatternType = ExcelFillStyle.Solid;
                    cellhedress2.Style.Fill.BackgroundColor.SetColor(colorcode);
                    cellhedress2.Style.Font.Color.SetColor(Color.White);
                    cellhedress2.Style.Font.Size = 9;
                    cellhedress2.Style.Font.Name = "Segoe UI Light";
                    cellhedress2.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    cellhedress2.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    cellhedress2.Style.WrapText = false;
                    cellhedress2.Style.Font.Bold = true;

                    // At this point the offset equals 2, so Cells[rowIndexNew, i] is row 2. Each
                    // leading ungrouped column's row-3 name is copied up before rows 2–3 are
                    // merged, because a merged range shows only its top-left cell's value.
                    for(int i = 1; i <= mergestartcolumn; i++)
                    {
                        exWorksheet.Cells[rowIndexNew, i].Value = (string)exWorksheet.Cells[rowIndexNew + 1, i].Value;
                        exWorksheet.Cells[rowIndexNew, i, rowIndexNew + 1, i].Merge = true;
                    }

                    // Offset 3: data starts at row 4.
                    rowIndexNew++;
                    for (int j = 0; j < Tbl.Rows.Count; j++)
                    {
                        for (int i = 0; i < Tbl.Columns.Count; i++)
                        {

                            string tabledata = Tbl.Rows[j][i].ToString();
                            exWorksheet.Cells[rowIndexNew + 1, i + 1].Value = tabledata;

                            var exwscell = exWorksheet.Cells[rowIndexNew + 1, i + 1];
                            exwscell.Style.WrapText = true;
                            // i is zero-based while mergestartcolumn counts columns, so this picks
                            // every column from the first grouped one onward, grouped or not, for
                            // width 12. The leading columns get 27. With mergestartcolumn 1,
                            // column A is 27 wide and B onward 12.
                            if (i >= mergestartcolumn)
                            {
                                exWorksheet.Column(i + 1).Width = 12;
                            }
                            else {
                                exWorksheet.Column(i + 1).Width = 27;
                            }
                            exwscell.Style.Font.Size = 9;
                            exwscell.Style.Font.Name = "Segoe UI Light";
                            exwscell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                            exwscell.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            exwscell.Style.WrapText = true;
                        }
                        exWorksheet.Column(Tbl.Columns.Count).Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;

                        rowIndexNew++;
                    }
                    #endregion
                    // Freezes rows 1–3 and columns A–C.
                    exWorksheet.View.FreezePanes(4, 4);
                    Log.Debug($"excel genrated for path {ExcelFilePath}");
                    if (ExcelFilePath != null && ExcelFilePath != "")
                    {
                     try{
                        var file = new FileInfo(new DirectoryInfo(ExcelFilePath).FullName);
                      
                        excel.SaveAs(file);
                        }
                                catch (Exception ex)
                            {
                                Log.Error($"ExportToExcel: Excel file could not be saved! Check filepath.\n -{ex.Message}");
                                throw;
                            }
                    }
                }
               
            }
            catch (Exception ex)
            {
                Log.Error($"ExportToExcel -{ex.Message}");
                throw;
            }

        }

        /// <summary>
        /// Builds a month grid with six rows per employee. Table 0 of the DataSet lists employees:
        /// column 0 is matched against EMP_ID and column 1 becomes the row label. Table 1 holds
        /// detail rows that carry monthly summary figures and per-day values keyed by STARTDATE.
        /// Columns A–F hold label, category, three summary figures and a category total, and one
        /// column per day of date's month follows from column G.
        /// </summary>
        public static void ExportToExcel_DailySaleReport(this DataSet ds1, string filename, string ExcelFilePath, Color colorcode, DateTime date)
        {
            try
            {
                if (ds1 == null || ds1.Tables.Count < 2 )
                {
                    Log.Debug("ExportToExcel: Null or empty input table");
                }
                // Tables are taken by position: index 0 as the employee list, index 1 as the
                // detail rows.
                var employees=ds1.Tables[0];
                var Tbl = ds1.Tables[1];
                // load excel, and create a new workbook
                Log.Debug("strat excel workbook created ");
                using var excel = new OfficeOpenXml.ExcelPackage();

                var exWorksheet = excel.Workbook.Worksheets.Add("Sheet1");
                Log.Debug("excel workbook created ");
                {
                    var rowIndexNew = 0;
                    #region sheet 1
                    //adding heder row at first row
                    exWorksheet.Cells[rowIndexNew + 1, 1].Value = filename.ToUpper();
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Bold = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Size = 16;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.UnderLine = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Name = "Segoe UI Light";
                    exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, 3].Merge = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.WrapText = false;
                    exWorksheet.Row(rowIndexNew + 1).Height = 25;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Color.SetColor(colorcode);
                    rowIndexNew++;

                    //adding hedding row
                    exWorksheet.Cells[rowIndexNew + 1, 1].Value = "";
                    exWorksheet.Column(1).Width = 27;
                    // Row 2 carries fixed headings for columns B–F, with column A left blank above
                    // the employee labels.
                    exWorksheet.Cells[rowIndexNew + 1, 2].Value = "Summary";
                    exWorksheet.Column(2).Width = 27;
                    exWorksheet.Cells[rowIndexNew + 1, 3].Value = "No.of Working Days";
                    exWorksheet.Column(3).Width = 20;
                    exWorksheet.Cells[rowIndexNew + 1, 4].Value = "Working Days ";
                    exWorksheet.Column(4).Width = 12;
                    exWorksheet.Cells[rowIndexNew + 1, 5].Value = "Average Visit";
                    exWorksheet.Column(5).Width = 12;
                    exWorksheet.Cells[rowIndexNew + 1, 6].Value = "Total Visit";
                    exWorksheet.Column(6).Width = 12;
                    // The grid always covers the whole calendar month of date. A 30-day month
                    // gives days = 30 and colIndex = 36, so day columns run from G (7) to AJ (36).
                    int days = DateTime.DaysInMonth(date.Year, date.Month);
                    int colIndex = days + 6;
                    for (int i = 1; i <= days; i++)
                    {
                        // Heading text is day/month/year without zero padding, so day 5 of month 3
                        // becomes "5/3/" followed by the year.
                        exWorksheet.Cells[rowIndexNew + 1, i + 6].Value = i.ToString() + "/" + date.Month.ToString() + "/" + date.Year;       
                        exWorksheet.Column(i + 6).Width = 12;
                    }
                    // The heading row also gets height 25.
                    exWorksheet.Row(rowIndexNew + 1).Height = 25;

                    // The heading style spans column A through the last day column.
                    var cellhedress = exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, colIndex];
                    cellhedress.Style.Font.Bold = true;
                    cellhedress.Style.Fill.PatternType = ExcelFillStyle.Solid;
                    cellhedress.Style.Fill.BackgroundColor.SetColor(colorcode);
                    cellhedress.Style.Font.Color.SetColor(Color.White);
                    cellhedress.Style.Font.Size = 9;
                    cellhedress.Style.Font.Name = "Segoe UI Light";
                    cellhedress.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    cellhedress.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    cellhedress.Style.WrapText = false;
                    cellhedress.Style.Font.Bold = true;
                    // Offset 2: the first employee block starts at row 3.
                    rowIndexNew++;

                    // Each employee takes six consecutive worksheet rows, one per category, so
                    // employee i starts at row 3 + 6i.
                    for (int i = 0; i < employees.Rows.Count; i++)
                    {
                        // Selects the detail rows whose EMP_ID equals the employee's column-0
                        // value converted to int. Field<int> expects EMP_ID to hold int values.
                        var empRows = Tbl.AsEnumerable()
                        .Where(row => row.Field<int>("EMP_ID") == Convert.ToInt32( employees.Rows[i][0]));
                        DataTable empTable = null;
                        // CopyToDataTable throws on an empty sequence, so empTable stays null for
                        // an employee without detail rows, and later branches treat null as no
                        // data.
                        if (empRows != null && empRows.Count() > 0)
                        {
                            empTable = empRows.CopyToDataTable();
                        }
                        // j picks the category row: 1 dealer, 2 retailer, 3 mechanic, 4
                        // attendance, 5 total visit, 6 order collection. The chained conditionals
                        // below reach their final branch only when j is 6.
                        for (int j = 1; j <= 6; j++)
                        {
                            // Zero-based column offset within the current row, reset for each
                            // category row. It ends at 6, so day k (zero-based) lands in column 7
                            // + k.
                            var singleclo = 0;
                            if (j == 1)
                                exWorksheet.Cells[rowIndexNew + 1, singleclo + 1].Value = employees.Rows[i][1];
                            singleclo++;
                            exWorksheet.Cells[rowIndexNew + 1, singleclo + 1].Value = j == 5 ? "Total Visit" : j == 4 ? "Attendance" : j == 3 ? "Mechanic Visit" : j == 2 ? "Retailer Visit" : j == 1 ? "Dealer Visit" : "Order Collect";
                            singleclo++;
                            // The three summary figures come from the first detail row only and
                            // appear on the dealer row. Other rows advance past columns C–E
                            // without writing.
                            if (j == 1 && empTable != null)
                            {
                                exWorksheet.Cells[rowIndexNew + 1, singleclo + 1].Value = empTable.Rows[0]["NOOFWORKINGDAY"];
                                singleclo++;
                                exWorksheet.Cells[rowIndexNew + 1, singleclo + 1].Value = empTable.Rows[0]["WORKINGDAYS"];
                                singleclo++;
                                exWorksheet.Cells[rowIndexNew + 1, singleclo + 1].Value = empTable.Rows[0]["AVERAGEVISIT"];
                                singleclo++;
                            }
                            else
                            {
                                singleclo++;
                                singleclo++;
                                singleclo++;
                            }

                            if (empTable != null)
                            {
                                // Column F gets the category total from the first detail row, and
                                // the attendance row's total is left blank.
                                exWorksheet.Cells[rowIndexNew + 1, singleclo + 1].Value = j == 5 ? empTable.Rows[0]["TOTALVISIT"] : j == 4 ? "" : j == 3 ? empTable.Rows[0]["TOTALMECHANICVISIT"] : j == 2 ? empTable.Rows[0]["TOTALRETAILERVISIT"] : j == 1 ? empTable.Rows[0]["TOTALDEALERVISIT"] : empTable.Rows[0]["TOTALORDERVALUE"];

                            }
                            else
                            {
                                exWorksheet.Cells[rowIndexNew + 1, singleclo + 1].Value = "";
                            }

                            singleclo++;
                            // On the dealer row, column A is merged over all six rows so the label
                            // spans the block. C, D and E are merged over the first four rows,
                            // dealer through attendance.
                            if (j == 1)
                            {
                                exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew+6, 1].Merge = true;
                                exWorksheet.Cells[rowIndexNew + 1, 3, rowIndexNew+4, 3].Merge = true;
                                exWorksheet.Cells[rowIndexNew + 1, 4, rowIndexNew+4, 4].Merge = true;
                                exWorksheet.Cells[rowIndexNew + 1, 5, rowIndexNew+4, 5].Merge = true;
                            }
                            for (int k = 0; k < days; k++)
                            {
                                DateTime dateObject;
                                // Day k + 1 at midnight. The STARTDATE filter compares with ==,
                                // which includes the time of day, so only detail rows stamped
                                // exactly at midnight match.
                                dateObject = new DateTime(date.Year, date.Month, k + 1);
                                DataTable dayTable = null;
                                EnumerableRowCollection<DataRow> dayRows = null;
                                if (empTable != null) {
                                    dayRows = empTable.AsEnumerable()
                                           .Where(row => row.Field<DateTime>("STARTDATE") == dateObject);
                                }

                                 // "dddd" gives the full weekday name in the current culture, and
                                 // the Sunday check below compares it with the English name.
                                 string completedate = dateObject.ToString("dddd");
                             
                                // Same empty-sequence guard as for empTable before calling
                                // CopyToDataTable.
                                if (dayRows != null && dayRows.Count() > 0)
                                {
                                    dayTable = dayRows.CopyToDataTable();
                                }
                                if (dayTable != null && dayTable.Rows.Count > 0)
                                {
                                    // Picks the per-day column for the category row, and only the
                                    // first detail row for that day is read.
                                    var fields = j == 5 ? "DATEWISEVISIT" : j == 4 ? "ATTENDANCE" : j == 3 ? "MECHANICVISIT" : j == 2 ? "RETAILERVISIT" : j == 1 ? "DEALERVISIT" : "ORDERCOLLECTION";

                                    string datavalue = dayTable.Rows[0][fields].ToString();
                                    exWorksheet.Cells[rowIndexNew + 1, singleclo + k + 1].Value = datavalue;
                                    exWorksheet.Column(singleclo + k + 1).Width = 12;
                                }
                                else
                                {
                                    // Days without a detail row show "A" on the attendance row and
                                    // stay blank on all other rows.
                                    exWorksheet.Cells[rowIndexNew + 1, singleclo + k + 1].Value = j == 5 ? "" : j == 4 ? "A" : j == 3 ? "" : j == 2 ? "" : j == 1 ? "" : "";
                                    exWorksheet.Column(singleclo + k + 1).Width = 12;
                                }
                                // Sunday cells get bold text and a fixed fill. On the total and
                                // order-collection rows the whole-row fill set after this loop is
                                // applied later and takes over.
                                if (completedate.ToUpper() == "SUNDAY")
                                {
                                    var cellhedress1 = exWorksheet.Cells[rowIndexNew + 1, singleclo + k + 1];
                                    cellhedress1.Style.Font.Bold = true;
                                    cellhedress1.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    Color color =   Color.FromArgb(0, 176, 240);
                            cellhedress1.Style.Fill.BackgroundColor.SetColor(color);
                                }
                                
                            }
                            
                            
                            
                            // Each category row gets centred text and thin black borders on every
                            // cell from column A to the last day column.
                            var rowcells = exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, colIndex];
                            rowcells.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                            rowcells.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            rowcells.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            rowcells.Style.Border.Top.Color.SetColor(Color.Black);
                            rowcells.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            rowcells.Style.Border.Left.Color.SetColor(Color.Black);
                            rowcells.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            rowcells.Style.Border.Right.Color.SetColor(Color.Black);
                            rowcells.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            rowcells.Style.Border.Bottom.Color.SetColor(Color.Black); 
                            
                            // The total-visit and order-collection rows get a solid fill, each in
                            // its own fixed colour, from column B to the last day column, so the
                            // merged label in column A keeps no fill.
                            if (j == 5)
                            {
                                var tcellhedress1 = exWorksheet.Cells[rowIndexNew + 1, 2, rowIndexNew + 1, colIndex];
                                tcellhedress1.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                Color color = Color.FromArgb(0, 176, 240);
                                tcellhedress1.Style.Fill.BackgroundColor.SetColor(color);
                            }else if(j == 6)
                            {
                                var tcellhedress1 = exWorksheet.Cells[rowIndexNew + 1, 2, rowIndexNew + 1, colIndex];
                                tcellhedress1.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                Color color = Color.FromArgb(146, 208, 80);
                                tcellhedress1.Style.Fill.BackgroundColor.SetColor(color);
                            }
                            // One worksheet row per category, so the next employee starts six rows
                            // lower.
                            rowIndexNew++;
                        }
                    }
                    #endregion
                    // Freezes rows 1–2 and columns A–C.
                    exWorksheet.View.FreezePanes(3, 4);
                    Log.Debug($"excel genrated for path {ExcelFilePath}");
                    if (ExcelFilePath != null && ExcelFilePath != "")
                    {
                        try
                        {
                            // Same path handling as the other exports: relative paths resolve
                            // against the current working directory.
                            var file = new FileInfo(new DirectoryInfo(ExcelFilePath).FullName);
                            excel.SaveAs(file);
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"ExportToExcel: Excel file could not be saved! Check filepath.\n -{ex.Message}");
                            throw;
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                Log.Error($"ExportToExcel -{ex.Message}");
                throw;
            }

        }
        /// <summary>
        /// Writes a sheet that reports no records. Tbl is never read; only the title from filename
        /// and one message row in row 2 are written, and no panes are frozen.
        /// </summary>
        public static void EmptyExportToExcel(this DataTable Tbl, string filename, string ExcelFilePath, Color colorcode)

        {
            try
            {
            

                {
                    Log.Debug("ExportToExcel: Null or empty input table");
                }

                // load excel, and create a new workbook
                Log.Debug("strat excel workbook created ");
                using var excel = new OfficeOpenXml.ExcelPackage();

                var exWorksheet = excel.Workbook.Worksheets.Add("Sheet1");
                Log.Debug("excel workbook created ");
                {
                    // The message band uses a fixed 33 columns, independent of any table.
                    int colIndex = 33;

                    var rowIndexNew = 0;
                    #region sheet 1
                    //adding heder row at first row
                    exWorksheet.Cells[rowIndexNew + 1, 1].Value = filename.ToUpper();
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Bold = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Size = 16;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.UnderLine = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Name = "Segoe UI Light";
                    // Here the title is merged across A1:W1, 23 columns, instead of the three used
                    // by the other exports.
                    exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, 23].Merge = true;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.WrapText = false;
                    exWorksheet.Row(rowIndexNew + 1).Height = 25;
                    exWorksheet.Cells[rowIndexNew + 1, 1].Style.Font.Color.SetColor(colorcode);


                    // Offset 1: the message goes to row 2.
                    rowIndexNew++;

                    //adding hedding row
                    exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, colIndex].Value = "Record not founds";


                    // Styles all 33 columns of row 2 like a header: solid fill in the caller's
                    // colour, with white bold 9-point text.
                    var cellhedress = exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, colIndex];
                    cellhedress.Style.Font.Bold = true;
                    cellhedress.Style.Fill.PatternType = ExcelFillStyle.Solid;
                    cellhedress.Style.Fill.BackgroundColor.SetColor(colorcode);
                    cellhedress.Style.Font.Color.SetColor(Color.White);
                    cellhedress.Style.Font.Size = 9;
                    cellhedress.Style.Font.Name = "Segoe UI Light";
                    // Only A2:W2 are merged, 23 of the 33 styled columns, the same width as the
                    // title merge.
                    exWorksheet.Cells[rowIndexNew + 1, 1, rowIndexNew + 1, 23].Merge = true;
                    cellhedress.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    cellhedress.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    cellhedress.Style.WrapText = false;
                    cellhedress.Style.Font.Bold = true;
                    rowIndexNew++;
                    
                    #endregion
                    Log.Debug($"excel genrated for path {ExcelFilePath}");
                    if (ExcelFilePath != null && ExcelFilePath != "")
                    {
                        try
                        {
                            // Nothing is saved for a null or empty path; otherwise the path is
                            // resolved to an absolute one before saving.
                            var file = new FileInfo(new DirectoryInfo(ExcelFilePath).FullName);
                            excel.SaveAs(file);
                        }
                        catch (Exception ex)
                        {
                                Log.Error($"ExportToExcel: Excel file could not be saved! Check filepath.\n -{ex.Message}");
                                throw;
                            }
                    }
                }
              
            }
            catch (Exception ex)
            {
                Log.Error($"ExportToExcel -{ex.Message}");
                throw;
            }

        }
    }
}
