namespace YFGW510Tool
{
    partial class UCMaintenance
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
            this.textBoxWorkMode = new System.Windows.Forms.TextBox();
            this.btnChangeMode = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnInitPasswd = new System.Windows.Forms.Button();
            this.btnStartBOOTP = new System.Windows.Forms.Button();
            this.btnChangePasswd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 54);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Work Mode";
            // 
            // textBoxWorkMode
            // 
            this.textBoxWorkMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWorkMode.Enabled = false;
            this.textBoxWorkMode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxWorkMode.Location = new System.Drawing.Point(271, 50);
            this.textBoxWorkMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxWorkMode.Name = "textBoxWorkMode";
            this.textBoxWorkMode.ShortcutsEnabled = false;
            this.textBoxWorkMode.Size = new System.Drawing.Size(236, 23);
            this.textBoxWorkMode.TabIndex = 0;
            // 
            // btnChangeMode
            // 
            this.btnChangeMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnChangeMode.Location = new System.Drawing.Point(271, 98);
            this.btnChangeMode.Name = "btnChangeMode";
            this.btnChangeMode.Size = new System.Drawing.Size(236, 36);
            this.btnChangeMode.TabIndex = 1;
            this.btnChangeMode.Text = "Change to Edit Mode";
            this.btnChangeMode.UseVisualStyleBackColor = true;
            this.btnChangeMode.Click += new System.EventHandler(this.OnBtnChangeMode_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.Control;
            this.btnReset.Location = new System.Drawing.Point(271, 158);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(236, 36);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "Restart";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.OnBtnReset_Click);
            // 
            // btnInitPasswd
            // 
            this.btnInitPasswd.BackColor = System.Drawing.SystemColors.Control;
            this.btnInitPasswd.Location = new System.Drawing.Point(271, 218);
            this.btnInitPasswd.Name = "btnInitPasswd";
            this.btnInitPasswd.Size = new System.Drawing.Size(236, 36);
            this.btnInitPasswd.TabIndex = 3;
            this.btnInitPasswd.Text = "Initialize User Password";
            this.btnInitPasswd.UseVisualStyleBackColor = true;
            this.btnInitPasswd.Click += new System.EventHandler(this.OnBtnInitPasswd_Click);
            // 
            // btnStartBOOTP
            // 
            this.btnStartBOOTP.BackColor = System.Drawing.SystemColors.Control;
            this.btnStartBOOTP.Location = new System.Drawing.Point(271, 278);
            this.btnStartBOOTP.Name = "btnStartBOOTP";
            this.btnStartBOOTP.Size = new System.Drawing.Size(236, 36);
            this.btnStartBOOTP.TabIndex = 4;
            this.btnStartBOOTP.Text = "Start Firmware Download";
            this.btnStartBOOTP.UseVisualStyleBackColor = true;
            this.btnStartBOOTP.Click += new System.EventHandler(this.OnBtnStartBOOTP_Click);
            // 
            // btnChangePasswd
            // 
            this.btnChangePasswd.BackColor = System.Drawing.SystemColors.Control;
            this.btnChangePasswd.Location = new System.Drawing.Point(271, 338);
            this.btnChangePasswd.Name = "btnChangePasswd";
            this.btnChangePasswd.Size = new System.Drawing.Size(236, 36);
            this.btnChangePasswd.TabIndex = 5;
            this.btnChangePasswd.Text = "Change Login Password";
            this.btnChangePasswd.UseVisualStyleBackColor = true;
            this.btnChangePasswd.Click += new System.EventHandler(this.OnBtnChangePasswd_Click);
            // 
            // UCMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnChangePasswd);
            this.Controls.Add(this.btnStartBOOTP);
            this.Controls.Add(this.btnInitPasswd);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnChangeMode);
            this.Controls.Add(this.textBoxWorkMode);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCMaintenance";
            this.Size = new System.Drawing.Size(683, 431);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxWorkMode;
        private System.Windows.Forms.Button btnChangeMode;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnInitPasswd;
        private System.Windows.Forms.Button btnStartBOOTP;
        private System.Windows.Forms.Button btnChangePasswd;
    }
}
