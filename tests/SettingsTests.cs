/*
 * Drives the CheckSetting form through its start path and its Save and Load buttons, using
 * CheckSetting.txt in the working folder. Save writes four key=value pairs joined by '*' and
 * closes the form. Load fills the four text boxes and uses admin for an empty or absent login.
 * When the file is gone, Load leaves the boxes as they were.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The forms share one display and the tests share the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IPInstaller_V2
{
    public class SettingsTests
    {
        [Fact]
        public void StartOpensTheSettingsWindow()
        {
            Form shown = null;
            EventHandler close = null;
            // The handler removes itself first so it runs only once, then closes the first open
            // form, which ends Application.Run.
            close = (s, e) => { Application.Idle -= close; shown = Application.OpenForms[0]; shown.Close(); };
            Application.Idle += close;
            // Invoking the entry point runs Main, which blocks until the Idle handler closes the
            // form.
            typeof(CheckSetting).Assembly.EntryPoint.Invoke(null, null);
            Assert.IsType<CheckSetting>(shown);
        }

        [Fact]
        public void SaveWritesTheFourKeysAndCloses()
        {
            CheckSetting form = new CheckSetting();
            form.Show();
            form.Controls["TB_FWver"].Text = "1.0.2";
            form.Controls["TB_ModelName"].Text = "IPCAM";
            form.Controls["TB_ID"].Text = "root";
            form.Controls["TB_PW"].Text = "pass";
            ((Button)form.Controls["button_save"]).PerformClick();
            // The keys come in a fixed order (firmware version, model, ID, password), joined by
            // '*' with no trailing separator.
            Assert.Equal("Properties.Firmware.Version=1.0.2*Brand.ProdModel=IPCAM*Brand.ID=root*Brand.PW=pass", File.ReadAllText("CheckSetting.txt"));
            // Closing a form that was shown non-modally also disposes it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void LoadFillsTheBoxesAndAMissingIdOrFileDoesNotThrow()
        {
            CheckSetting form = new CheckSetting();
            form.Show();
            File.WriteAllText("CheckSetting.txt", "Properties.Firmware.Version=2.1*Brand.ProdModel=DOME*Brand.ID=root*Brand.PW=pass");
            ((Button)form.Controls["button_load"]).PerformClick();
            Assert.Equal(new[] { "2.1", "DOME", "root", "pass" }, new[] { form.Controls["TB_FWver"].Text, form.Controls["TB_ModelName"].Text, form.Controls["TB_ID"].Text, form.Controls["TB_PW"].Text });

            File.WriteAllText("CheckSetting.txt", "Properties.Firmware.Version=2.1*Brand.ProdModel=DOME*Brand.ID=*Brand.PW=pass");
            ((Button)form.Controls["button_load"]).PerformClick();
            // An empty ID yields admin for both ID and password, even though the file still holds
            // pass as the password.
            Assert.Equal(new[] { "admin", "admin" }, new[] { form.Controls["TB_ID"].Text, form.Controls["TB_PW"].Text });

            // Without login fields, and then without a file, Load does not throw.
            File.WriteAllText("CheckSetting.txt", "Properties.Firmware.Version=3.0*Brand.ProdModel=BOX");
            ((Button)form.Controls["button_load"]).PerformClick();
            // Missing login keys also fall back to admin, while the other boxes take the new
            // values.
            Assert.Equal(new[] { "3.0", "BOX", "admin", "admin" }, new[] { form.Controls["TB_FWver"].Text, form.Controls["TB_ModelName"].Text, form.Controls["TB_ID"].Text, form.Controls["TB_PW"].Text });

            File.Delete("CheckSetting.txt");
            ((Button)form.Controls["button_load"]).PerformClick();
            // With no file, Load keeps the previous values instead of clearing them.
            Assert.Equal("3.0", form.Controls["TB_FWver"].Text);
            form.Close();
        }
    }
}
