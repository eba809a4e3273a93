namespace YFGW510Tool
{
    partial class UCBackboneInterface
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxDevTag = new System.Windows.Forms.TextBox();
            this.textBoxPasswd = new System.Windows.Forms.TextBox();
            this.textBoxMACLAN = new System.Windows.Forms.TextBox();
            this.textBoxMACWLAN1 = new System.Windows.Forms.TextBox();
            this.textBoxMACWLAN2 = new System.Windows.Forms.TextBox();
            this.textBoxMACICL = new System.Windows.Forms.TextBox();
            this.checkBoxDefaultPasswdON = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Tag";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(93, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Use Factory Default Password";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(93, 150);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Password";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(93, 198);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "MAC Address (LAN)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(93, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "MAC Address (WLAN1)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(93, 294);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "MAC Address (WLAN2)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(93, 342);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "MAC Address (ICL)";
            // 
            // textBoxDevTag
            // 
            this.textBoxDevTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDevTag.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxDevTag.Location = new System.Drawing.Point(271, 50);
            this.textBoxDevTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxDevTag.MaxLength = 16;
            this.textBoxDevTag.Name = "textBoxDevTag";
            this.textBoxDevTag.ShortcutsEnabled = false;
            this.textBoxDevTag.Size = new System.Drawing.Size(236, 23);
            this.textBoxDevTag.TabIndex = 0;
            this.textBoxDevTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxDevTag_KeyPress);
            // 
            // textBoxPasswd
            // 
            this.textBoxPasswd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPasswd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPasswd.Location = new System.Drawing.Point(271, 146);
            this.textBoxPasswd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPasswd.MaxLength = 16;
            this.textBoxPasswd.Name = "textBoxPasswd";
            this.textBoxPasswd.PasswordChar = '*';
            this.textBoxPasswd.ShortcutsEnabled = false;
            this.textBoxPasswd.Size = new System.Drawing.Size(236, 23);
            this.textBoxPasswd.TabIndex = 2;
            this.textBoxPasswd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxPasswd_KeyPress);
            // 
            // textBoxMACLAN
            // 
            this.textBoxMACLAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMACLAN.Enabled = false;
            this.textBoxMACLAN.Location = new System.Drawing.Point(271, 194);
            this.textBoxMACLAN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxMACLAN.Name = "textBoxMACLAN";
            this.textBoxMACLAN.ShortcutsEnabled = false;
            this.textBoxMACLAN.Size = new System.Drawing.Size(236, 23);
            this.textBoxMACLAN.TabIndex = 3;
            // 
            // textBoxMACWLAN1
            // 
            this.textBoxMACWLAN1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMACWLAN1.Enabled = false;
            this.textBoxMACWLAN1.Location = new System.Drawing.Point(271, 242);
            this.textBoxMACWLAN1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxMACWLAN1.Name = "textBoxMACWLAN1";
            this.textBoxMACWLAN1.ShortcutsEnabled = false;
            this.textBoxMACWLAN1.Size = new System.Drawing.Size(236, 23);
            this.textBoxMACWLAN1.TabIndex = 4;
            // 
            // textBoxMACWLAN2
            // 
            this.textBoxMACWLAN2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMACWLAN2.Enabled = false;
            this.textBoxMACWLAN2.Location = new System.Drawing.Point(271, 290);
            this.textBoxMACWLAN2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxMACWLAN2.Name = "textBoxMACWLAN2";
            this.textBoxMACWLAN2.ShortcutsEnabled = false;
            this.textBoxMACWLAN2.Size = new System.Drawing.Size(236, 23);
            this.textBoxMACWLAN2.TabIndex = 5;
            // 
            // textBoxMACICL
            // 
            this.textBoxMACICL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMACICL.Enabled = false;
            this.textBoxMACICL.Location = new System.Drawing.Point(271, 338);
            this.textBoxMACICL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxMACICL.Name = "textBoxMACICL";
            this.textBoxMACICL.ShortcutsEnabled = false;
            this.textBoxMACICL.Size = new System.Drawing.Size(236, 23);
            this.textBoxMACICL.TabIndex = 6;
            // 
            // checkBoxDefaultPasswdON
            // 
            this.checkBoxDefaultPasswdON.AutoSize = true;
            this.checkBoxDefaultPasswdON.Location = new System.Drawing.Point(271, 102);
            this.checkBoxDefaultPasswdON.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxDefaultPasswdON.Name = "checkBoxDefaultPasswdON";
            this.checkBoxDefaultPasswdON.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDefaultPasswdON.TabIndex = 1;
            this.checkBoxDefaultPasswdON.UseVisualStyleBackColor = true;
            this.checkBoxDefaultPasswdON.CheckedChanged += new System.EventHandler(this.OnCheckBoxDefaultPasswdON_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(558, 381);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 36);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnBtnSave_Click);
            // 
            // UCBackboneInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.checkBoxDefaultPasswdON);
            this.Controls.Add(this.textBoxMACICL);
            this.Controls.Add(this.textBoxMACWLAN2);
            this.Controls.Add(this.textBoxMACWLAN1);
            this.Controls.Add(this.textBoxMACLAN);
            this.Controls.Add(this.textBoxPasswd);
            this.Controls.Add(this.textBoxDevTag);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCBackboneInterface";
            this.Size = new System.Drawing.Size(683, 431);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private bool isDataChanged = false;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxDevTag;
        private System.Windows.Forms.TextBox textBoxPasswd;
        private System.Windows.Forms.TextBox textBoxMACLAN;
        private System.Windows.Forms.TextBox textBoxMACWLAN1;
        private System.Windows.Forms.TextBox textBoxMACWLAN2;
        private System.Windows.Forms.TextBox textBoxMACICL;
        private System.Windows.Forms.CheckBox checkBoxDefaultPasswdON;
        private System.Windows.Forms.Button btnSave;
    }
}
