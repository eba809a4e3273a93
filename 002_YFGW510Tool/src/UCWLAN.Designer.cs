namespace YFGW510Tool
{
    partial class UCWLAN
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxSSID = new System.Windows.Forms.TextBox();
            this.textBoxSecurity = new System.Windows.Forms.TextBox();
            this.textBoxEncription = new System.Windows.Forms.TextBox();
            this.textBoxNetworkKey = new System.Windows.Forms.TextBox();
            this.comboBoxBand = new System.Windows.Forms.ComboBox();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.comboBoxDataRate = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(127, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "SSID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(127, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Security";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(127, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Encription";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(127, 185);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Network Key";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(127, 228);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Band";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(127, 271);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Channel";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(127, 314);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "Data Rate";
            // 
            // textBoxSSID
            // 
            this.textBoxSSID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSSID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSSID.Location = new System.Drawing.Point(271, 52);
            this.textBoxSSID.MaxLength = 32;
            this.textBoxSSID.Name = "textBoxSSID";
            this.textBoxSSID.ShortcutsEnabled = false;
            this.textBoxSSID.Size = new System.Drawing.Size(236, 23);
            this.textBoxSSID.TabIndex = 0;
            this.textBoxSSID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxSecurity
            // 
            this.textBoxSecurity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSecurity.Enabled = false;
            this.textBoxSecurity.Location = new System.Drawing.Point(271, 95);
            this.textBoxSecurity.Name = "textBoxSecurity";
            this.textBoxSecurity.ShortcutsEnabled = false;
            this.textBoxSecurity.Size = new System.Drawing.Size(236, 23);
            this.textBoxSecurity.TabIndex = 1;
            // 
            // textBoxEncription
            // 
            this.textBoxEncription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEncription.Enabled = false;
            this.textBoxEncription.Location = new System.Drawing.Point(271, 138);
            this.textBoxEncription.Name = "textBoxEncription";
            this.textBoxEncription.ShortcutsEnabled = false;
            this.textBoxEncription.Size = new System.Drawing.Size(236, 23);
            this.textBoxEncription.TabIndex = 2;
            // 
            // textBoxNetworkKey
            // 
            this.textBoxNetworkKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNetworkKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxNetworkKey.Location = new System.Drawing.Point(271, 181);
            this.textBoxNetworkKey.MaxLength = 31;
            this.textBoxNetworkKey.Name = "textBoxNetworkKey";
            this.textBoxNetworkKey.ShortcutsEnabled = false;
            this.textBoxNetworkKey.Size = new System.Drawing.Size(236, 23);
            this.textBoxNetworkKey.TabIndex = 3;
            this.textBoxNetworkKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // comboBoxBand
            // 
            this.comboBoxBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBand.FormattingEnabled = true;
            this.comboBoxBand.Items.AddRange(new object[] {
            "2.4GHz",
            "5GHz"});
            this.comboBoxBand.Location = new System.Drawing.Point(271, 224);
            this.comboBoxBand.Name = "comboBoxBand";
            this.comboBoxBand.Size = new System.Drawing.Size(236, 23);
            this.comboBoxBand.TabIndex = 4;
            this.comboBoxBand.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxBand_SelectedIndexChanged);
            this.comboBoxBand.DropDown += new System.EventHandler(this.OnComboBoxAll_DropDown);
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(271, 267);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(236, 23);
            this.comboBoxChannel.TabIndex = 5;
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            this.comboBoxChannel.DropDown += new System.EventHandler(this.OnComboBoxAll_DropDown);
            // 
            // comboBoxDataRate
            // 
            this.comboBoxDataRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataRate.FormattingEnabled = true;
            this.comboBoxDataRate.Items.AddRange(new object[] {
            "Auto",
            "1   Mbps",
            "2   Mbps",
            "5.5 Mbps",
            "6   Mbps",
            "9   Mbps",
            "11  Mbps",
            "12  Mbps",
            "18  Mbps",
            "24  Mbps",
            "36  Mbps",
            "48  Mbps",
            "54  Mbps"});
            this.comboBoxDataRate.Location = new System.Drawing.Point(271, 310);
            this.comboBoxDataRate.Name = "comboBoxDataRate";
            this.comboBoxDataRate.Size = new System.Drawing.Size(236, 23);
            this.comboBoxDataRate.TabIndex = 6;
            this.comboBoxDataRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            this.comboBoxDataRate.DropDown += new System.EventHandler(this.OnComboBoxAll_DropDown);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(558, 381);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 36);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnBtnSave_Click);
            // 
            // UCWLAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.comboBoxDataRate);
            this.Controls.Add(this.comboBoxChannel);
            this.Controls.Add(this.comboBoxBand);
            this.Controls.Add(this.textBoxNetworkKey);
            this.Controls.Add(this.textBoxEncription);
            this.Controls.Add(this.textBoxSecurity);
            this.Controls.Add(this.textBoxSSID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCWLAN";
            this.Size = new System.Drawing.Size(683, 431);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxSSID;
        private System.Windows.Forms.TextBox textBoxSecurity;
        private System.Windows.Forms.TextBox textBoxEncription;
        private System.Windows.Forms.TextBox textBoxNetworkKey;
        private System.Windows.Forms.ComboBox comboBoxBand;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.ComboBox comboBoxDataRate;
        private System.Windows.Forms.Button btnSave;
    }
}
