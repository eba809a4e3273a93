namespace YFGW510Tool
{
    partial class UCAntenna
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.labelColGain = new System.Windows.Forms.Label();
            this.labelColLoss = new System.Windows.Forms.Label();
            this.labelColEIRP = new System.Windows.Forms.Label();
            this.labelRowISA100 = new System.Windows.Forms.Label();
            this.textBoxISA100Gain = new System.Windows.Forms.TextBox();
            this.textBoxISA100Loss = new System.Windows.Forms.TextBox();
            this.textBoxISA100EIRP = new System.Windows.Forms.TextBox();
            this.labelRowWLANC1_2_4 = new System.Windows.Forms.Label();
            this.textBoxWLANC1_2_4Gain = new System.Windows.Forms.TextBox();
            this.textBoxWLANC1_2_4Loss = new System.Windows.Forms.TextBox();
            this.textBoxWLANC1_2_4EIRP = new System.Windows.Forms.TextBox();
            this.labelRowWLANC1_5 = new System.Windows.Forms.Label();
            this.textBoxWLANC1_5Gain = new System.Windows.Forms.TextBox();
            this.textBoxWLANC1_5Loss = new System.Windows.Forms.TextBox();
            this.textBoxWLANC1_5EIRP = new System.Windows.Forms.TextBox();
            this.labelRowWLANC2_2_4 = new System.Windows.Forms.Label();
            this.textBoxWLANC2_2_4Gain = new System.Windows.Forms.TextBox();
            this.textBoxWLANC2_2_4Loss = new System.Windows.Forms.TextBox();
            this.textBoxWLANC2_2_4EIRP = new System.Windows.Forms.TextBox();
            this.labelRowWLANC2_5 = new System.Windows.Forms.Label();
            this.textBoxWLANC2_5Gain = new System.Windows.Forms.TextBox();
            this.textBoxWLANC2_5Loss = new System.Windows.Forms.TextBox();
            this.textBoxWLANC2_5EIRP = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelColGain
            // 
            this.labelColGain.AutoSize = true;
            this.labelColGain.Location = new System.Drawing.Point(190, 54);
            this.labelColGain.Name = "labelColGain";
            this.labelColGain.TabIndex = 0;
            this.labelColGain.Text = "Antenna Gain [dBi]";
            // 
            // labelColLoss
            // 
            this.labelColLoss.AutoSize = true;
            this.labelColLoss.Location = new System.Drawing.Point(320, 54);
            this.labelColLoss.Name = "labelColLoss";
            this.labelColLoss.TabIndex = 0;
            this.labelColLoss.Text = "Cable Loss [dB]";
            // 
            // labelColEIRP
            // 
            this.labelColEIRP.AutoSize = true;
            this.labelColEIRP.Location = new System.Drawing.Point(450, 54);
            this.labelColEIRP.Name = "labelColEIRP";
            this.labelColEIRP.TabIndex = 0;
            this.labelColEIRP.Text = "Max EIRP [dBm]";
            // 
            // labelRowISA100
            // 
            this.labelRowISA100.AutoSize = true;
            this.labelRowISA100.Location = new System.Drawing.Point(40, 94);
            this.labelRowISA100.Name = "labelRowISA100";
            this.labelRowISA100.TabIndex = 0;
            this.labelRowISA100.Text = "ISA100.11a";
            // 
            // textBoxISA100Gain
            // 
            this.textBoxISA100Gain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxISA100Gain.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxISA100Gain.Location = new System.Drawing.Point(190, 90);
            this.textBoxISA100Gain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxISA100Gain.MaxLength = 5;
            this.textBoxISA100Gain.Name = "textBoxISA100Gain";
            this.textBoxISA100Gain.ShortcutsEnabled = false;
            this.textBoxISA100Gain.Size = new System.Drawing.Size(100, 23);
            this.textBoxISA100Gain.TabIndex = 0;
            this.textBoxISA100Gain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxISA100Loss
            // 
            this.textBoxISA100Loss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxISA100Loss.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxISA100Loss.Location = new System.Drawing.Point(320, 90);
            this.textBoxISA100Loss.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxISA100Loss.MaxLength = 5;
            this.textBoxISA100Loss.Name = "textBoxISA100Loss";
            this.textBoxISA100Loss.ShortcutsEnabled = false;
            this.textBoxISA100Loss.Size = new System.Drawing.Size(100, 23);
            this.textBoxISA100Loss.TabIndex = 1;
            this.textBoxISA100Loss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxISA100EIRP
            // 
            this.textBoxISA100EIRP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxISA100EIRP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxISA100EIRP.Location = new System.Drawing.Point(450, 90);
            this.textBoxISA100EIRP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxISA100EIRP.MaxLength = 5;
            this.textBoxISA100EIRP.Name = "textBoxISA100EIRP";
            this.textBoxISA100EIRP.ShortcutsEnabled = false;
            this.textBoxISA100EIRP.Size = new System.Drawing.Size(100, 23);
            this.textBoxISA100EIRP.TabIndex = 2;
            this.textBoxISA100EIRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // labelRowWLANC1_2_4
            // 
            this.labelRowWLANC1_2_4.AutoSize = true;
            this.labelRowWLANC1_2_4.Location = new System.Drawing.Point(40, 142);
            this.labelRowWLANC1_2_4.Name = "labelRowWLANC1_2_4";
            this.labelRowWLANC1_2_4.TabIndex = 0;
            this.labelRowWLANC1_2_4.Text = "WLAN C1 2.4GHz";
            // 
            // textBoxWLANC1_2_4Gain
            // 
            this.textBoxWLANC1_2_4Gain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC1_2_4Gain.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC1_2_4Gain.Location = new System.Drawing.Point(190, 138);
            this.textBoxWLANC1_2_4Gain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC1_2_4Gain.MaxLength = 5;
            this.textBoxWLANC1_2_4Gain.Name = "textBoxWLANC1_2_4Gain";
            this.textBoxWLANC1_2_4Gain.ShortcutsEnabled = false;
            this.textBoxWLANC1_2_4Gain.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC1_2_4Gain.TabIndex = 3;
            this.textBoxWLANC1_2_4Gain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxWLANC1_2_4Loss
            // 
            this.textBoxWLANC1_2_4Loss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC1_2_4Loss.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC1_2_4Loss.Location = new System.Drawing.Point(320, 138);
            this.textBoxWLANC1_2_4Loss.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC1_2_4Loss.MaxLength = 5;
            this.textBoxWLANC1_2_4Loss.Name = "textBoxWLANC1_2_4Loss";
            this.textBoxWLANC1_2_4Loss.ShortcutsEnabled = false;
            this.textBoxWLANC1_2_4Loss.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC1_2_4Loss.TabIndex = 4;
            this.textBoxWLANC1_2_4Loss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxWLANC1_2_4EIRP
            // 
            this.textBoxWLANC1_2_4EIRP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC1_2_4EIRP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC1_2_4EIRP.Location = new System.Drawing.Point(450, 138);
            this.textBoxWLANC1_2_4EIRP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC1_2_4EIRP.MaxLength = 5;
            this.textBoxWLANC1_2_4EIRP.Name = "textBoxWLANC1_2_4EIRP";
            this.textBoxWLANC1_2_4EIRP.ShortcutsEnabled = false;
            this.textBoxWLANC1_2_4EIRP.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC1_2_4EIRP.TabIndex = 5;
            this.textBoxWLANC1_2_4EIRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // labelRowWLANC1_5
            // 
            this.labelRowWLANC1_5.AutoSize = true;
            this.labelRowWLANC1_5.Location = new System.Drawing.Point(40, 190);
            this.labelRowWLANC1_5.Name = "labelRowWLANC1_5";
            this.labelRowWLANC1_5.TabIndex = 0;
            this.labelRowWLANC1_5.Text = "WLAN C1 5GHz";
            // 
            // textBoxWLANC1_5Gain
            // 
            this.textBoxWLANC1_5Gain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC1_5Gain.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC1_5Gain.Location = new System.Drawing.Point(190, 186);
            this.textBoxWLANC1_5Gain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC1_5Gain.MaxLength = 5;
            this.textBoxWLANC1_5Gain.Name = "textBoxWLANC1_5Gain";
            this.textBoxWLANC1_5Gain.ShortcutsEnabled = false;
            this.textBoxWLANC1_5Gain.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC1_5Gain.TabIndex = 6;
            this.textBoxWLANC1_5Gain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxWLANC1_5Loss
            // 
            this.textBoxWLANC1_5Loss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC1_5Loss.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC1_5Loss.Location = new System.Drawing.Point(320, 186);
            this.textBoxWLANC1_5Loss.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC1_5Loss.MaxLength = 5;
            this.textBoxWLANC1_5Loss.Name = "textBoxWLANC1_5Loss";
            this.textBoxWLANC1_5Loss.ShortcutsEnabled = false;
            this.textBoxWLANC1_5Loss.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC1_5Loss.TabIndex = 7;
            this.textBoxWLANC1_5Loss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxWLANC1_5EIRP
            // 
            this.textBoxWLANC1_5EIRP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC1_5EIRP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC1_5EIRP.Location = new System.Drawing.Point(450, 186);
            this.textBoxWLANC1_5EIRP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC1_5EIRP.MaxLength = 5;
            this.textBoxWLANC1_5EIRP.Name = "textBoxWLANC1_5EIRP";
            this.textBoxWLANC1_5EIRP.ShortcutsEnabled = false;
            this.textBoxWLANC1_5EIRP.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC1_5EIRP.TabIndex = 8;
            this.textBoxWLANC1_5EIRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // labelRowWLANC2_2_4
            // 
            this.labelRowWLANC2_2_4.AutoSize = true;
            this.labelRowWLANC2_2_4.Location = new System.Drawing.Point(40, 238);
            this.labelRowWLANC2_2_4.Name = "labelRowWLANC2_2_4";
            this.labelRowWLANC2_2_4.TabIndex = 0;
            this.labelRowWLANC2_2_4.Text = "WLAN C2 2.4GHz";
            // 
            // textBoxWLANC2_2_4Gain
            // 
            this.textBoxWLANC2_2_4Gain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC2_2_4Gain.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC2_2_4Gain.Location = new System.Drawing.Point(190, 234);
            this.textBoxWLANC2_2_4Gain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC2_2_4Gain.MaxLength = 5;
            this.textBoxWLANC2_2_4Gain.Name = "textBoxWLANC2_2_4Gain";
            this.textBoxWLANC2_2_4Gain.ShortcutsEnabled = false;
            this.textBoxWLANC2_2_4Gain.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC2_2_4Gain.TabIndex = 9;
            this.textBoxWLANC2_2_4Gain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxWLANC2_2_4Loss
            // 
            this.textBoxWLANC2_2_4Loss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC2_2_4Loss.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC2_2_4Loss.Location = new System.Drawing.Point(320, 234);
            this.textBoxWLANC2_2_4Loss.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC2_2_4Loss.MaxLength = 5;
            this.textBoxWLANC2_2_4Loss.Name = "textBoxWLANC2_2_4Loss";
            this.textBoxWLANC2_2_4Loss.ShortcutsEnabled = false;
            this.textBoxWLANC2_2_4Loss.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC2_2_4Loss.TabIndex = 10;
            this.textBoxWLANC2_2_4Loss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxWLANC2_2_4EIRP
            // 
            this.textBoxWLANC2_2_4EIRP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC2_2_4EIRP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC2_2_4EIRP.Location = new System.Drawing.Point(450, 234);
            this.textBoxWLANC2_2_4EIRP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC2_2_4EIRP.MaxLength = 5;
            this.textBoxWLANC2_2_4EIRP.Name = "textBoxWLANC2_2_4EIRP";
            this.textBoxWLANC2_2_4EIRP.ShortcutsEnabled = false;
            this.textBoxWLANC2_2_4EIRP.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC2_2_4EIRP.TabIndex = 11;
            this.textBoxWLANC2_2_4EIRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // labelRowWLANC2_5
            // 
            this.labelRowWLANC2_5.AutoSize = true;
            this.labelRowWLANC2_5.Location = new System.Drawing.Point(40, 286);
            this.labelRowWLANC2_5.Name = "labelRowWLANC2_5";
            this.labelRowWLANC2_5.TabIndex = 0;
            this.labelRowWLANC2_5.Text = "WLAN C2 5GHz";
            // 
            // textBoxWLANC2_5Gain
            // 
            this.textBoxWLANC2_5Gain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC2_5Gain.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC2_5Gain.Location = new System.Drawing.Point(190, 282);
            this.textBoxWLANC2_5Gain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC2_5Gain.MaxLength = 5;
            this.textBoxWLANC2_5Gain.Name = "textBoxWLANC2_5Gain";
            this.textBoxWLANC2_5Gain.ShortcutsEnabled = false;
            this.textBoxWLANC2_5Gain.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC2_5Gain.TabIndex = 12;
            this.textBoxWLANC2_5Gain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxWLANC2_5Loss
            // 
            this.textBoxWLANC2_5Loss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC2_5Loss.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC2_5Loss.Location = new System.Drawing.Point(320, 282);
            this.textBoxWLANC2_5Loss.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC2_5Loss.MaxLength = 5;
            this.textBoxWLANC2_5Loss.Name = "textBoxWLANC2_5Loss";
            this.textBoxWLANC2_5Loss.ShortcutsEnabled = false;
            this.textBoxWLANC2_5Loss.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC2_5Loss.TabIndex = 13;
            this.textBoxWLANC2_5Loss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // textBoxWLANC2_5EIRP
            // 
            this.textBoxWLANC2_5EIRP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC2_5EIRP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC2_5EIRP.Location = new System.Drawing.Point(450, 282);
            this.textBoxWLANC2_5EIRP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC2_5EIRP.MaxLength = 5;
            this.textBoxWLANC2_5EIRP.Name = "textBoxWLANC2_5EIRP";
            this.textBoxWLANC2_5EIRP.ShortcutsEnabled = false;
            this.textBoxWLANC2_5EIRP.Size = new System.Drawing.Size(100, 23);
            this.textBoxWLANC2_5EIRP.TabIndex = 14;
            this.textBoxWLANC2_5EIRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxAll_KeyPress);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(558, 381);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 36);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnBtnSave_Click);
            // 
            // UCAntenna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.textBoxWLANC2_5EIRP);
            this.Controls.Add(this.textBoxWLANC2_5Loss);
            this.Controls.Add(this.textBoxWLANC2_5Gain);
            this.Controls.Add(this.labelRowWLANC2_5);
            this.Controls.Add(this.textBoxWLANC2_2_4EIRP);
            this.Controls.Add(this.textBoxWLANC2_2_4Loss);
            this.Controls.Add(this.textBoxWLANC2_2_4Gain);
            this.Controls.Add(this.labelRowWLANC2_2_4);
            this.Controls.Add(this.textBoxWLANC1_5EIRP);
            this.Controls.Add(this.textBoxWLANC1_5Loss);
            this.Controls.Add(this.textBoxWLANC1_5Gain);
            this.Controls.Add(this.labelRowWLANC1_5);
            this.Controls.Add(this.textBoxWLANC1_2_4EIRP);
            this.Controls.Add(this.textBoxWLANC1_2_4Loss);
            this.Controls.Add(this.textBoxWLANC1_2_4Gain);
            this.Controls.Add(this.labelRowWLANC1_2_4);
            this.Controls.Add(this.textBoxISA100EIRP);
            this.Controls.Add(this.textBoxISA100Loss);
            this.Controls.Add(this.textBoxISA100Gain);
            this.Controls.Add(this.labelRowISA100);
            this.Controls.Add(this.labelColEIRP);
            this.Controls.Add(this.labelColLoss);
            this.Controls.Add(this.labelColGain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCAntenna";
            this.Size = new System.Drawing.Size(683, 431);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelColGain;
        private System.Windows.Forms.Label labelColLoss;
        private System.Windows.Forms.Label labelColEIRP;
        private System.Windows.Forms.Label labelRowISA100;
        private System.Windows.Forms.TextBox textBoxISA100Gain;
        private System.Windows.Forms.TextBox textBoxISA100Loss;
        private System.Windows.Forms.TextBox textBoxISA100EIRP;
        private System.Windows.Forms.Label labelRowWLANC1_2_4;
        private System.Windows.Forms.TextBox textBoxWLANC1_2_4Gain;
        private System.Windows.Forms.TextBox textBoxWLANC1_2_4Loss;
        private System.Windows.Forms.TextBox textBoxWLANC1_2_4EIRP;
        private System.Windows.Forms.Label labelRowWLANC1_5;
        private System.Windows.Forms.TextBox textBoxWLANC1_5Gain;
        private System.Windows.Forms.TextBox textBoxWLANC1_5Loss;
        private System.Windows.Forms.TextBox textBoxWLANC1_5EIRP;
        private System.Windows.Forms.Label labelRowWLANC2_2_4;
        private System.Windows.Forms.TextBox textBoxWLANC2_2_4Gain;
        private System.Windows.Forms.TextBox textBoxWLANC2_2_4Loss;
        private System.Windows.Forms.TextBox textBoxWLANC2_2_4EIRP;
        private System.Windows.Forms.Label labelRowWLANC2_5;
        private System.Windows.Forms.TextBox textBoxWLANC2_5Gain;
        private System.Windows.Forms.TextBox textBoxWLANC2_5Loss;
        private System.Windows.Forms.TextBox textBoxWLANC2_5EIRP;
        private System.Windows.Forms.Button btnSave;
    }
}
