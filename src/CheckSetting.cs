/*
 * Keeps firmware version, model name, camera account and password in one text file. Loading reads
 * the file and fills the boxes by position. Saving writes the four fields in a fixed order, joined
 * by "=" and "*", then closes the form. The parser in the load handler relies on that order, so
 * both handlers must change together.
 */
using IPAddressControlLib;
using System;
using System.IO;
using System.Windows.Forms;
namespace IPInstaller_V2
{
    public partial class CheckSetting : Form
    {
        /// <summary>
        /// A relative name, so the file is resolved against the process's current directory.
        /// </summary>
        private string strSettingFile = "CheckSetting.txt";
        public CheckSetting()
        {
            InitializeComponent();
        }

        private void CheckSetting_Load(object sender, EventArgs e)
        {
        }

        private void button_load_Click(object sender, EventArgs e)
        {
            // Before any settings file was saved there is nothing to load.
            if (!File.Exists(strSettingFile))
                return;
            StreamReader objSReader = new StreamReader(strSettingFile);
            string strBuff = objSReader.ReadToEnd();
            objSReader.Close();

            // Splitting on both separators leaves values at odd indices: "A=1*B=2*C=3*D=4" gives
            // eight parts, values at 1, 3, 5, 7; a missing ID or password counts as empty.
            string[] strSplit = strBuff.Split('=', '*');
            if (strSplit.Length > 3)
            {
                TB_FWver.Text = strSplit[1];
                TB_ModelName.Text = strSplit[3];
                TB_ID.Text = strSplit.Length > 5 ? strSplit[5] : "";
                TB_PW.Text = strSplit.Length > 7 ? strSplit[7] : "";

                // An empty ID sets both ID and password to "admin" and overwrites any password
                // just read.
                if (TB_ID.Text == "")
                {
                    TB_ID.Text = "admin";
                    TB_PW.Text = "admin";
                }
            }
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            #region 儲存Setting成TEXT文字文件
             string strWriteTemp = "";
            string _FWver = "";
            string _ModelName = "";
            string _ID = "";
            string _PW = "";
              // If either required box is empty, the user is asked whether to leave. Answering No
              // keeps the form open and writes nothing.
              if (TB_FWver.TextLength == 0 || TB_ModelName.TextLength == 0)
            {
                DialogResult _boolAsk = MessageBox.Show("需要離開嗎?", "Data Setting",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (_boolAsk == DialogResult.Yes)
                {
                    this.Close();
                    return;
                }
            }
            else
            {
                _FWver = TB_FWver.Text;
                _ModelName = TB_ModelName.Text;
                _ID = TB_ID.Text;
                _PW = TB_PW.Text;

                // Values must not contain "=" or "*". A password "a*b" would split into an extra
                // part, and the next load would not read the whole password back.
                strWriteTemp = "Properties.Firmware.Version=" + _FWver + "*" + "Brand.ProdModel=" + _ModelName + "*" + "Brand.ID=" + _ID + "*" + "Brand.PW=" + _PW;

                // Opening with this constructor replaces any existing file rather than appending
                // to it.
                StreamWriter objSWriter = new StreamWriter(strSettingFile);
                objSWriter.Write(strWriteTemp);
                objSWriter.Close();
                this.Close();
            }
            #endregion 儲存Setting成TEXT文字文件

        }

        private void CheckSetting_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

    }
}
