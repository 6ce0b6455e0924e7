namespace IPInstaller_V2
{
    partial class CheckSetting
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label_FWVersion = new System.Windows.Forms.Label();
            this.TB_FWver = new System.Windows.Forms.TextBox();
            this.label_ModulName = new System.Windows.Forms.Label();
            this.TB_ModelName = new System.Windows.Forms.TextBox();
            this.label_Resolution = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_Resolution = new System.Windows.Forms.TextBox();
            this.TB_BitRate = new System.Windows.Forms.TextBox();
            this.button_load = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.TB_ID = new System.Windows.Forms.TextBox();
            this.TB_PW = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_FWVersion
            // 
            this.label_FWVersion.AutoSize = true;
            this.label_FWVersion.Location = new System.Drawing.Point(15, 65);
            this.label_FWVersion.Name = "label_FWVersion";
            this.label_FWVersion.Size = new System.Drawing.Size(118, 12);
            this.label_FWVersion.TabIndex = 0;
            this.label_FWVersion.Text = "韌體版本Firmware ver:";
            // 
            // TB_FWver
            // 
            this.TB_FWver.Location = new System.Drawing.Point(133, 62);
            this.TB_FWver.Name = "TB_FWver";
            this.TB_FWver.Size = new System.Drawing.Size(157, 22);
            this.TB_FWver.TabIndex = 1;
            // 
            // label_ModulName
            // 
            this.label_ModulName.AutoSize = true;
            this.label_ModulName.Location = new System.Drawing.Point(15, 98);
            this.label_ModulName.Name = "label_ModulName";
            this.label_ModulName.Size = new System.Drawing.Size(86, 12);
            this.label_ModulName.TabIndex = 2;
            this.label_ModulName.Text = "產品名稱Model:";
            // 
            // TB_ModelName
            // 
            this.TB_ModelName.Location = new System.Drawing.Point(134, 93);
            this.TB_ModelName.Name = "TB_ModelName";
            this.TB_ModelName.Size = new System.Drawing.Size(156, 22);
            this.TB_ModelName.TabIndex = 3;
            // 
            // label_Resolution
            // 
            this.label_Resolution.AutoSize = true;
            this.label_Resolution.Location = new System.Drawing.Point(17, 189);
            this.label_Resolution.Name = "label_Resolution";
            this.label_Resolution.Size = new System.Drawing.Size(94, 12);
            this.label_Resolution.TabIndex = 4;
            this.label_Resolution.Text = "解析度Resolution:";
            this.label_Resolution.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 210);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "傳輸率Bit Rates";
            this.label1.Visible = false;
            // 
            // TB_Resolution
            // 
            this.TB_Resolution.Location = new System.Drawing.Point(105, 184);
            this.TB_Resolution.Name = "TB_Resolution";
            this.TB_Resolution.Size = new System.Drawing.Size(17, 22);
            this.TB_Resolution.TabIndex = 3;
            this.TB_Resolution.Visible = false;
            // 
            // TB_BitRate
            // 
            this.TB_BitRate.Location = new System.Drawing.Point(105, 207);
            this.TB_BitRate.Name = "TB_BitRate";
            this.TB_BitRate.Size = new System.Drawing.Size(17, 22);
            this.TB_BitRate.TabIndex = 3;
            this.TB_BitRate.Visible = false;
            // 
            // button_load
            // 
            this.button_load.Location = new System.Drawing.Point(17, 6);
            this.button_load.Name = "button_load";
            this.button_load.Size = new System.Drawing.Size(277, 44);
            this.button_load.TabIndex = 5;
            this.button_load.Text = "載     入";
            this.button_load.UseVisualStyleBackColor = true;
            this.button_load.Click += new System.EventHandler(this.button_load_Click);
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(136, 189);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(158, 41);
            this.button_save.TabIndex = 6;
            this.button_save.Text = "儲     存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // TB_ID
            // 
            this.TB_ID.Location = new System.Drawing.Point(135, 122);
            this.TB_ID.Name = "TB_ID";
            this.TB_ID.Size = new System.Drawing.Size(156, 22);
            this.TB_ID.TabIndex = 3;
            // 
            // TB_PW
            // 
            this.TB_PW.Location = new System.Drawing.Point(136, 154);
            this.TB_PW.Name = "TB_PW";
            this.TB_PW.Size = new System.Drawing.Size(156, 22);
            this.TB_PW.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "IP Camera 帳號:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "IP Camera 密碼:";
            // 
            // CheckSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 240);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_load);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_PW);
            this.Controls.Add(this.label_Resolution);
            this.Controls.Add(this.TB_ID);
            this.Controls.Add(this.TB_BitRate);
            this.Controls.Add(this.TB_Resolution);
            this.Controls.Add(this.TB_ModelName);
            this.Controls.Add(this.label_ModulName);
            this.Controls.Add(this.TB_FWver);
            this.Controls.Add(this.label_FWVersion);
            this.Name = "CheckSetting";
            this.Text = "CheckSetting";
            this.Load += new System.EventHandler(this.CheckSetting_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckSetting_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_FWVersion;
        private System.Windows.Forms.TextBox TB_FWver;
        private System.Windows.Forms.Label label_ModulName;
        private System.Windows.Forms.TextBox TB_ModelName;
        private System.Windows.Forms.Label label_Resolution;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TB_Resolution;
        private System.Windows.Forms.TextBox TB_BitRate;
        private System.Windows.Forms.Button button_load;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.TextBox TB_ID;
        private System.Windows.Forms.TextBox TB_PW;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
