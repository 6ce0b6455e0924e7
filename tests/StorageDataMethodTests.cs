/*
 * Exercises StorageDataMethod's file helpers: the debug log, folder creation, binary and text
 * round trips, CSV export and import through a DataGridView, and reading an Excel sheet into a
 * DataTable. The log, folder and CSV tests use a temporary folder. The binary, text and Excel
 * tests use fixed paths instead.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IPInstaller_V2
{
    public class StorageDataMethodTests
    {
        private StorageDataMethod storage = new StorageDataMethod();
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder named by a
        /// new GUID.
        /// </summary>
        private string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        [Fact]
        public void DebugMsgKeepsEveryMessageWithItsTime()
        {
            Directory.CreateDirectory(folder);
            storage.SetMsgFilePath(Path.Combine(folder, "debug.log"));
            storage.DebugMsg("first");
            storage.DebugMsg("second");
            string[] lines = File.ReadAllLines(Path.Combine(folder, "debug.log"));
            // Each line is a timestamp, then " [Error] ", then the message; the second call
            // appends rather than overwriting the first.
            Assert.Equal(" [Error] first", lines[0].Substring(lines[0].IndexOf(" [Error] ")));
            Assert.Equal(" [Error] second", lines[1].Substring(lines[1].IndexOf(" [Error] ")));
            DateTime time;
            // The text before the marker must parse as a DateTime in the current culture.
            Assert.True(DateTime.TryParse(lines[1].Substring(0, lines[1].IndexOf(" [Error] ")), out time));
        }

        [Fact]
        public void CreateDirectMakesAMissingFolderAndAcceptsAnExistingOne()
        {
            Assert.True(storage.CreateDirect(folder));
            Assert.True(Directory.Exists(folder));
            Assert.True(storage.CreateDirect(folder));
        }

        [Fact]
        public void BinaryRoundTrip()
        {
            storage.WritetoBinary();
            // The file must hold exactly the four bytes of the int 43, in the machine's byte
            // order.
            Assert.Equal(BitConverter.GetBytes(43), File.ReadAllBytes("binarydata.dat"));
            storage.ReadFromBinary();
        }

        [Fact]
        public void TextRoundTrip()
        {
            storage.WritetoTXT();
            Assert.Equal("write something", File.ReadAllLines(@"C:\secret_plan.txt")[0]);
            storage.ReadFromTXT();
        }

        // Name, MAC, a hidden column, Note and column 4; the second row has an empty MAC cell.
        private string WriteCameras()
        {
            // Turning off AllowUserToAddRows keeps the blank new row out of the grid, so only the
            // two added rows are exported.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.ColumnCount = 5;
            string[] headers = { "Name", "MAC", "Hidden", "Note", "Port" };
            for (int col = 0; col < headers.Length; col++)
                grid.Columns[col].HeaderText = headers[col];
            // The export must skip this hidden column.
            grid.Columns[2].Visible = false;
            grid.Rows.Add("cam1", "00:11:22:33:44:55", "x", "a,b", "0080");
            // The null cell exercises the empty-field case.
            grid.Rows.Add("cam2", null, "y", "c", "0081");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "cameras.csv");
            storage.WriteCSVFile(grid, path, 1);
            return path;
        }

        [Fact]
        public void WriteCSVFileWritesTheVisibleColumns()
        {
            // In the expected output the hidden column is dropped, and the comma inside "a,b"
            // becomes a full-width comma. The MAC in column 1 and the port in column 4 are wrapped
            // as ="…", and the empty MAC stays an empty field.
            Assert.Equal(new[] { "Name,MAC,Note,Port", "cam1,=\"00:11:22:33:44:55\",a，b,=\"0080\"", "cam2,,c,=\"0081\"" },
                File.ReadAllLines(WriteCameras()));
        }

        [Fact]
        public void ReadCSVFileFillsTheStocksTable()
        {
            DataGridView grid = new DataGridView();
            storage.ReadCSVFile(grid, WriteCameras());
            DataTable stocks = ((DataSet)grid.DataSource).Tables["Stocks"];
            Assert.Equal("Stocks", grid.DataMember);
            // The read keeps the ="…" wrapping and the full-width comma as written. The header
            // line becomes the column names, not a data row.
            Assert.Equal(new object[] { "cam1", "=\"00:11:22:33:44:55\"", "a，b", "=\"0080\"" }, stocks.Rows[0].ItemArray);
            // An empty field comes back as DBNull, not as an empty string.
            Assert.Equal(new object[] { "cam2", DBNull.Value, "c", "=\"0081\"" }, stocks.Rows[1].ItemArray);
            Assert.Equal(2, stocks.Rows.Count);
        }

        private DataTable NewQRTable()
        {
            DataTable table = new DataTable();
            // Four untyped columns to receive the first four sheet columns that ReadFromEXCEL
            // appends.
            for (int col = 0; col < 4; col++)
                table.Columns.Add();
            return table;
        }

        [Fact]
        public void ReadFromEXCELAppendsTheFirstFourColumns()
        {
            DataTable table = NewQRTable();
            // The first argument is passed as null, and the workbook cameras.xlsx is read from the
            // working folder.
            Assert.True(storage.ReadFromEXCEL(null, table, "cameras.xlsx", "Cameras"));
            // Cells arrive as strings in the untyped columns, so 0100 keeps its leading zero.
            Assert.Equal(new object[] { "cam1", "00:11:22:33:44:55", "0100", "DOME" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "cam2", "00:11:22:33:44:66", "0200", "BOX" }, table.Rows[1].ItemArray);
            Assert.Equal(2, table.Rows.Count);
        }

        [Fact]
        public void ReadFromEXCELFailsOnAnUnknownSheet()
        {
            DataTable table = NewQRTable();
            // An unknown sheet makes the call return false instead of throwing, and it adds no
            // rows.
            Assert.False(storage.ReadFromEXCEL(null, table, "cameras.xlsx", "Sheet9"));
            Assert.Equal(0, table.Rows.Count);
        }
    }
}
