namespace YFGW510Tool
{
    partial class UCWLANRedundancy
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelInitPort = new System.Windows.Forms.Label();
            this.labelPathSwitch = new System.Windows.Forms.Label();
            this.labelHysteresis = new System.Windows.Forms.Label();
            this.comboBoxInitPort = new System.Windows.Forms.ComboBox();
            this.comboBoxHysteresis = new System.Windows.Forms.ComboBox();
            this.textBoxPathSwitch = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelInitPort
            // 
            this.labelInitPort.AutoSize = true;
            this.labelInitPort.Location = new System.Drawing.Point(113, 92);
            this.labelInitPort.Name = "labelInitPort";
            this.labelInitPort.Size = new System.Drawing.Size(61, 15);
            this.labelInitPort.TabIndex = 0;
            this.labelInitPort.Text = "Initial Port";
            // 
            // labelPathSwitch
            // 
            this.labelPathSwitch.AutoSize = true;
            this.labelPathSwitch.Location = new System.Drawing.Point(113, 165);
            this.labelPathSwitch.Name = "labelPathSwitch";
            this.labelPathSwitch.Size = new System.Drawing.Size(69, 15);
            this.labelPathSwitch.TabIndex = 0;
            this.labelPathSwitch.Text = "Path Switch";
            // 
            // labelHysteresis
            // 
            this.labelHysteresis.AutoSize = true;
            this.labelHysteresis.Location = new System.Drawing.Point(195, 238);
            this.labelHysteresis.Name = "labelHysteresis";
            this.labelHysteresis.Size = new System.Drawing.Size(60, 15);
            this.labelHysteresis.TabIndex = 0;
            this.labelHysteresis.Text = "Hysteresis";
            // 
            // comboBoxInitPort
            // 
            this.comboBoxInitPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInitPort.FormattingEnabled = true;
            this.comboBoxInitPort.Items.AddRange(new object[] {
            "AUTO",
            "WLAN C1",
            "WLAN C2"});
            this.comboBoxInitPort.Location = new System.Drawing.Point(271, 88);
            this.comboBoxInitPort.Name = "comboBoxInitPort";
            this.comboBoxInitPort.Size = new System.Drawing.Size(236, 23);
            this.comboBoxInitPort.TabIndex = 0;
            this.comboBoxInitPort.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxAll_SelectedIndexChanged);
            this.comboBoxInitPort.DropDown += new System.EventHandler(this.OnComboBoxAll_DropDown);
            // 
            // comboBoxHysteresis
            // 
            this.comboBoxHysteresis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHysteresis.FormattingEnabled = true;
            this.comboBoxHysteresis.Items.AddRange(new object[] {
            "100",
            "90",
            "80",
            "70",
            "60",
            "50",
            "40",
            "30",
            "20",
            "10",
            "0"});
            this.comboBoxHysteresis.Location = new System.Drawing.Point(271, 234);
            this.comboBoxHysteresis.Name = "comboBoxHysteresis";
            this.comboBoxHysteresis.Size = new System.Drawing.Size(236, 23);
            this.comboBoxHysteresis.TabIndex = 2;
            this.comboBoxHysteresis.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxAll_SelectedIndexChanged);
            this.comboBoxHysteresis.DropDown += new System.EventHandler(this.OnComboBoxAll_DropDown);
            // 
            // textBoxPathSwitch
            // 
            this.textBoxPathSwitch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPathSwitch.Enabled = false;
            this.textBoxPathSwitch.Location = new System.Drawing.Point(271, 161);
            this.textBoxPathSwitch.Name = "textBoxPathSwitch";
            this.textBoxPathSwitch.ShortcutsEnabled = false;
            this.textBoxPathSwitch.Size = new System.Drawing.Size(236, 23);
            this.textBoxPathSwitch.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(558, 381);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 36);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnBtnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(510, 238);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "dB";
            // 
            // UCWLANRedundancy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.textBoxPathSwitch);
            this.Controls.Add(this.comboBoxHysteresis);
            this.Controls.Add(this.comboBoxInitPort);
            this.Controls.Add(this.labelHysteresis);
            this.Controls.Add(this.labelPathSwitch);
            this.Controls.Add(this.labelInitPort);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCWLANRedundancy";
            this.Size = new System.Drawing.Size(683, 431);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnUCWLANRedundancy_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelInitPort;
        private System.Windows.Forms.Label labelPathSwitch;
        private System.Windows.Forms.Label labelHysteresis;
        private System.Windows.Forms.ComboBox comboBoxInitPort;
        private System.Windows.Forms.ComboBox comboBoxHysteresis;
        private System.Windows.Forms.TextBox textBoxPathSwitch;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
    }
}
