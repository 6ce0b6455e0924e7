/*
 * Reads and writes local files for the installer and moves their rows between files and a
 * DataGridView or DataTable. Grid contents go out to CSV with hidden columns left out; CSV files
 * come back through the ODBC text driver and are bound to the grid, and the first four columns of
 * an Excel sheet are added to a caller's DataTable through the ACE OLE DB provider. A debug log
 * keeps every message of one instance and rewrites the whole file on each call. The remaining
 * methods use fixed file names in the working directory or on drive C.
 */
namespace IPInstaller_V2
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Data.OleDb;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    internal class StorageDataMethod
    {
        /// <summary>
        /// Static, so DebugMsg calls on every instance take turns writing, even though each
        /// instance keeps its own WriteMsg text.
        /// </summary>
        private static object lockObject = new object();
        /// <summary>
        /// Holds the adapter made by the latest ReadCSVFile call.
        /// </summary>
        OdbcDataAdapter obj_odbc_da = null;
        /// <summary>
        /// Must be set through SetMsgFilePath before DebugMsg runs, since a null path makes the
        /// StreamWriter constructor throw.
        /// </summary>
        private string DebugMsgFilePath;
        /// <summary>
        /// Grows with every DebugMsg call and is never cleared, so each write puts the full history
        /// of this instance into the file.
        /// </summary>
        private string WriteMsg;

        // Debug Message
        public void SetMsgFilePath(string Message)
        {
            this.DebugMsgFilePath = Message;
        }

        // Debug Message
        public void DebugMsg(string Message)
        {
            lock (lockObject)
            {
                // Time
                System.DateTime dte = DateTime.Now;

                // Add Message
                WriteMsg += dte.ToString();
                WriteMsg += " [Error] ";
                WriteMsg += Message;
                WriteMsg += "\r\n";

                // Write
                StreamWriter sw = new StreamWriter(DebugMsgFilePath);
                sw.WriteLine(WriteMsg);
                sw.Flush();
                sw.Close();
            }
        }

        // Create Direct;
        public bool CreateDirect(string dirPath)
        {
            // Both branches return true; a failure in CreateDirectory throws instead of returning
            // false.
            bool success = false;
            if (Directory.Exists(dirPath))
            {
                System.Console.WriteLine("The directory {0} already exists.", dirPath);
                success = true;
            }
            else
            {
                Directory.CreateDirectory(dirPath);
                System.Console.WriteLine("The directory {0} was created.", dirPath);
                success = true;
            }
            return success;
        }

        // Detection Exist of File;
        public void DetectionExistOfFile()
        {
        }

        // Detection Exist of Directory;
        public void DetectionExistOfDirectory()
        {
            bool IsExists = System.IO.Directory.Exists(@"C:");
            bool IsFileExists = System.IO.File.Exists(@"c:\COM.TXT");

            string filePath = "test.txt";
            bool is_have = System.IO.File.Exists(filePath);
        }

        public void WritetoBinary()
        {
            int writeout = 43;
            // File.Create replaces any existing file; BinaryWriter writes the int as four
            // little-endian bytes.
            using (FileStream fs = File.Create("binarydata.dat"))
            {
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(writeout);
            }
        }
        public void ReadFromBinary()
        {
            // FileMode.Open throws FileNotFoundException when binarydata.dat is absent.
            using (FileStream fs = new FileStream("binarydata.dat", System.IO.FileMode.Open))
            {
                BinaryReader br = new BinaryReader(fs);
                br.ReadInt16();
            }
        }
        public void WriteCSVFile(DataGridView dataGridView1, string strFilePath, int iMACcolumnNo)
        {
            // false overwrites any existing file; Encoding.UTF8 puts a byte order mark at its
            // start.
            StreamWriter oStreamWriter = new StreamWriter(strFilePath, false, System.Text.Encoding.UTF8);

            // A comma goes before every visible column except the first.
            string stHeader = "";
            int iFirstCol = 0;
            // Skips hidden leading columns so the first visible one gets no comma; with columns 0
            // hidden and 1 and 2 visible, iFirstCol is 1 and the header reads "A,B". If no column
            // is visible, iFirstCol equals the column count.
            while (iFirstCol < dataGridView1.Columns.Count && !dataGridView1.Columns[iFirstCol].Visible)
                iFirstCol++;
            // write the header
            try
            {
                // Standard of Header
                for (int col = 0; col < dataGridView1.Columns.Count; col++)
                {
                    if (dataGridView1.Columns[col].Visible == true)
                    {
                        if (col > iFirstCol)
                        {
                            stHeader += ",";
                        }
                        stHeader += dataGridView1.Columns[col].HeaderText;
                    }
                }
                stHeader.Remove(stHeader.Length - 1);
                oStreamWriter.WriteLine(stHeader);
                // end of header

                // Content of Table
                for (int row = 0; row < dataGridView1.Rows.Count; row++)
                {
                    string stColInString = "";

                    for (int col = 0; col < dataGridView1.Columns.Count; col++)
                    {
                        if (dataGridView1.Columns[col].Visible == true)
                        {
                            if (col > iFirstCol)
                            {
                                stColInString += ",";
                            }

                            // A null cell still leaves its comma, so later fields stay in their
                            // columns.
                            if (dataGridView1.Rows[row].Cells[col].Value == null)
                            {
                                stColInString = stColInString + "";
                            }
                            else
                            {
                                string stValue = dataGridView1.Rows[row].Cells[col].Value.ToString().Trim();
                                // The MAC column and column index 4 are written as ="value", a
                                // form Excel shows as literal text instead of turning it into a
                                // number.
                                if (col == iMACcolumnNo)
                                {
                                    stValue = "=\"" + stValue + "\"";
                                }
                                else if (col == 4)
                                {
                                    stValue = "=\"" + stValue + "\"";
                                }

                                // Commas in a value become full-width commas, so the value never
                                // splits into extra CSV fields.
                                stColInString += stValue.Replace(",", "，");
                            }
                        }
                    }

                    stColInString.Remove(stColInString.Length - 1);
                    oStreamWriter.WriteLine(stColInString);
                }
                oStreamWriter.Close();

            }
            catch (Exception oe)
            {
                // On an error the message is shown and the file keeps the lines written so far.
                MessageBox.Show(oe.ToString());
            }
            finally
            {
                // Runs on success too; closing an already closed writer has no further effect.
                oStreamWriter.Close();
            }
        }

        public void ReadCSVFile(DataGridView dataGridView1, string strFilePath)
        {

            string fileName = strFilePath;
            // For "C:\data\list.txt", pathOnly is "C:\data\" and tableName is "list", which
            // becomes "list.csv", so the .csv file in that folder is read whatever extension was
            // given.
            string pathOnly = fileName.Substring(0, fileName.LastIndexOf(@"\") + 1);
            string tableName = fileName.Substring(fileName.LastIndexOf(@"\") + 1, fileName.LastIndexOf(".") - (fileName.LastIndexOf(@"\") + 1));

            tableName = tableName + ".csv";

            DataSet dat1 = new DataSet();
            OdbcConnection conn = null;

            try
            {
                // Connection attributes
                string cs = @"Driver={Microsoft Text Driver (*.txt; *.csv)};" +
                      "Dbq=" + pathOnly + ";Extensions=asc,csv,tab,txt;Persist Security Info=False";

                conn = new OdbcConnection(cs.Trim());
                // Open the database connection

                conn.Open();
                string strQuery;

                // create data adapter
                strQuery = "select * from [" + tableName.Replace("]", "") + "]";

                obj_odbc_da = new OdbcDataAdapter(strQuery, conn);

                // Create the dataset
                obj_odbc_da.Fill(dat1, "Stocks");

                // bind data to DataGridview component 

                dataGridView1.DataSource = dat1;
                // Must match the table name given to Fill, or the grid shows no rows.
                dataGridView1.DataMember = "Stocks";

                // close database connection

                conn.Close();
            }

            catch (Exception ox)
            {
                // On failure the grid keeps whatever binding it had before.
                MessageBox.Show(ox.Message);
            }
            finally
            {
                // A second Close after a successful read does nothing more.
                if (conn != null)
                    conn.Close();
            }
        }

        public void WritetoEXCEL(DataGridView dataGridView1, string strFilePath)
        {
        }

        public bool ReadFromEXCEL(DataGridView dataGridView1, DataTable QRDatatable, string strFilePath, string SheetName)
        {
            // HDR=Yes makes the first sheet row the column names, so data rows start at the second
            // row.
            string connectionString = "Data Source=" + strFilePath + ";Provider=Microsoft.Ace.OLEDB.12.0;Extended Properties='Excel 12.0;HDR=Yes;IMEX=0';"; // For XLSX files

            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                // Opened outside the try, so an open failure throws to the caller instead of
                // returning false.
                conn.Open();

                // One Sheet Reads
                try
                {
                    DataTable table = new DataTable();
                    // The trailing $ names a whole worksheet; a null SheetName becomes an empty
                    // name and brackets are removed as in ReadCSVFile.
                    string strQuery = "select * from[" + (SheetName ?? "").Replace("]", "") + "$]";

                    using (OleDbDataAdapter da = new OleDbDataAdapter(strQuery, conn))
                    {
                        da.Fill(table);

                        // Both the sheet and QRDatatable need at least four columns; rows already
                        // added before an error stay in QRDatatable.
                        for (int rCnt = 0; rCnt < table.Rows.Count; rCnt++)
                        {
                            DataRow dr = QRDatatable.NewRow();
                            dr[0] = table.Rows[rCnt][0];
                            dr[1] = table.Rows[rCnt][1];
                            dr[2] = table.Rows[rCnt][2];
                            dr[3] = table.Rows[rCnt][3];
                            QRDatatable.Rows.Add(dr);
                        }
                    }


                }

                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        private void releaseObject(object obj)
        {
            try
            {
                // ReleaseComObject throws ArgumentException for an object that is not a COM
                // object, which lands in the catch.
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                // Runs whether or not the release succeeded.
                GC.Collect();
            }
        }

        public void WritetoTXT()
        {
            // write text to a file
            StreamWriter sw = new StreamWriter(@"C:\secret_plan.txt");
            sw.WriteLine("write something");
            sw.Close();
        }

        public void ReadFromTXT()
        {
            // read text from a file
            StreamReader sr = new StreamReader(@"C:\secret_plan.txt");
            // Reads to the end and discards each line.
            while (!sr.EndOfStream)
                sr.ReadLine();

            sr.Close();
        }

        // data input/output as XML format
        public void WritetoXML()
        {
        }
        public void ReadFromXML()
        {
        }

    }
}
