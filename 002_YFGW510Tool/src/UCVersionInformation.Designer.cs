namespace YFGW510Tool
{
    partial class UCVersionInformation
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxVendor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxEUI64 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxFwVersion = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxCPUFwVersion = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxISAFwVersion = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxWLANC1FwVersion = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxWLANC2FwVersion = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxToolVersion = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 34);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Vendor";
            // 
            // textBoxVendor
            // 
            this.textBoxVendor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVendor.Enabled = false;
            this.textBoxVendor.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxVendor.Location = new System.Drawing.Point(271, 30);
            this.textBoxVendor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxVendor.Name = "textBoxVendor";
            this.textBoxVendor.ShortcutsEnabled = false;
            this.textBoxVendor.Size = new System.Drawing.Size(236, 23);
            this.textBoxVendor.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(93, 76);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "Model";
            // 
            // textBoxModel
            // 
            this.textBoxModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxModel.Enabled = false;
            this.textBoxModel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxModel.Location = new System.Drawing.Point(271, 72);
            this.textBoxModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ShortcutsEnabled = false;
            this.textBoxModel.Size = new System.Drawing.Size(236, 23);
            this.textBoxModel.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(93, 118);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "Serial No. (EUI64)";
            // 
            // textBoxEUI64
            // 
            this.textBoxEUI64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEUI64.Enabled = false;
            this.textBoxEUI64.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxEUI64.Location = new System.Drawing.Point(271, 114);
            this.textBoxEUI64.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxEUI64.Name = "textBoxEUI64";
            this.textBoxEUI64.ShortcutsEnabled = false;
            this.textBoxEUI64.Size = new System.Drawing.Size(236, 23);
            this.textBoxEUI64.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(93, 160);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "Firmware Main Revision";
            // 
            // textBoxFwVersion
            // 
            this.textBoxFwVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFwVersion.Enabled = false;
            this.textBoxFwVersion.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxFwVersion.Location = new System.Drawing.Point(271, 156);
            this.textBoxFwVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxFwVersion.Name = "textBoxFwVersion";
            this.textBoxFwVersion.ShortcutsEnabled = false;
            this.textBoxFwVersion.Size = new System.Drawing.Size(236, 23);
            this.textBoxFwVersion.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(93, 202);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "CPU Firmware Revision";
            // 
            // textBoxCPUFwVersion
            // 
            this.textBoxCPUFwVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCPUFwVersion.Enabled = false;
            this.textBoxCPUFwVersion.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxCPUFwVersion.Location = new System.Drawing.Point(271, 198);
            this.textBoxCPUFwVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxCPUFwVersion.Name = "textBoxCPUFwVersion";
            this.textBoxCPUFwVersion.ShortcutsEnabled = false;
            this.textBoxCPUFwVersion.Size = new System.Drawing.Size(236, 23);
            this.textBoxCPUFwVersion.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(93, 244);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "ISA100 Firmware Revision";
            // 
            // textBoxISAFwVersion
            // 
            this.textBoxISAFwVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxISAFwVersion.Enabled = false;
            this.textBoxISAFwVersion.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxISAFwVersion.Location = new System.Drawing.Point(271, 240);
            this.textBoxISAFwVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxISAFwVersion.Name = "textBoxISAFwVersion";
            this.textBoxISAFwVersion.ShortcutsEnabled = false;
            this.textBoxISAFwVersion.Size = new System.Drawing.Size(236, 23);
            this.textBoxISAFwVersion.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(93, 286);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "WLAN C1 Firmware Revision";
            // 
            // textBoxWLANC1FwVersion
            // 
            this.textBoxWLANC1FwVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC1FwVersion.Enabled = false;
            this.textBoxWLANC1FwVersion.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC1FwVersion.Location = new System.Drawing.Point(271, 282);
            this.textBoxWLANC1FwVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC1FwVersion.Name = "textBoxWLANC1FwVersion";
            this.textBoxWLANC1FwVersion.ShortcutsEnabled = false;
            this.textBoxWLANC1FwVersion.Size = new System.Drawing.Size(236, 23);
            this.textBoxWLANC1FwVersion.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(93, 328);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "WLAN C2 Firmware Revision";
            // 
            // textBoxWLANC2FwVersion
            // 
            this.textBoxWLANC2FwVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWLANC2FwVersion.Enabled = false;
            this.textBoxWLANC2FwVersion.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWLANC2FwVersion.Location = new System.Drawing.Point(271, 324);
            this.textBoxWLANC2FwVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWLANC2FwVersion.Name = "textBoxWLANC2FwVersion";
            this.textBoxWLANC2FwVersion.ShortcutsEnabled = false;
            this.textBoxWLANC2FwVersion.Size = new System.Drawing.Size(236, 23);
            this.textBoxWLANC2FwVersion.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(93, 370);
            this.label9.Name = "label9";
            this.label9.TabIndex = 0;
            this.label9.Text = "Tool Version";
            // 
            // textBoxToolVersion
            // 
            this.textBoxToolVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxToolVersion.Enabled = false;
            this.textBoxToolVersion.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxToolVersion.Location = new System.Drawing.Point(271, 366);
            this.textBoxToolVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxToolVersion.Name = "textBoxToolVersion";
            this.textBoxToolVersion.ShortcutsEnabled = false;
            this.textBoxToolVersion.Size = new System.Drawing.Size(236, 23);
            this.textBoxToolVersion.TabIndex = 8;
            // 
            // UCVersionInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxToolVersion);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxWLANC2FwVersion);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxWLANC1FwVersion);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxISAFwVersion);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxCPUFwVersion);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxFwVersion);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxEUI64);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxVendor);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCVersionInformation";
            this.Size = new System.Drawing.Size(683, 431);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxVendor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxEUI64;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxFwVersion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxCPUFwVersion;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxISAFwVersion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxWLANC1FwVersion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxWLANC2FwVersion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxToolVersion;
    }
}
