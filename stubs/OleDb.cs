// Stand-in for the ACE OLEDB provider, which Mono does not have (its OleDb is not implemented):
// the OleDbConnection and OleDbDataAdapter calls that ReadFromEXCEL makes, reading the workbook
// through ExcelDataReader. Compiled into the program only where the OS is not Windows.
namespace System.Data.OleDb
{
    using System.Data.Common;
    using System.IO;
    using ExcelDataReader;

    public class OleDbConnection : IDisposable
    {
        private string dataSource;
        internal IExcelDataReader Reader;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            dataSource = (string)builder["Data Source"];
        }

        // A missing workbook throws here.
        public void Open()
        {
            Reader = ExcelReaderFactory.CreateReader(File.OpenRead(dataSource));
        }

        public void Dispose()
        {
            if (Reader != null)
                Reader.Dispose();
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private string sheetName;
        private OleDbConnection connection;

        // The select names the sheet as [Name$].
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            int start = selectCommandText.IndexOf('[') + 1;
            sheetName = selectCommandText.Substring(start, selectCommandText.LastIndexOf("$]") - start);
            connection = selectConnection;
        }

        // The sheet's first row gives the column names, each later row a DataRow; a missing sheet
        // throws.
        public int Fill(DataTable dataTable)
        {
            IExcelDataReader reader = connection.Reader;
            reader.Reset();
            while (reader.Name != sheetName)
            {
                if (!reader.NextResult())
                    throw new InvalidOperationException("The sheet " + sheetName + " is not in the workbook.");
            }
            int rows = 0;
            if (reader.Read())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                    dataTable.Columns.Add(Convert.ToString(reader.GetValue(i)));
                for (; reader.Read(); rows++)
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader.GetValue(i) ?? DBNull.Value;
                    dataTable.Rows.Add(row);
                }
            }
            return rows;
        }

        public void Dispose()
        {
        }
    }
}
