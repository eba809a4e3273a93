/*
 * Modal dialog that changes the login password. On OK it runs local checks, then asks
 * GlobalSysData.accessor to change the password and then to save it, stopping at the first step
 * that does not return Ret_OK. The cached GlobalSysData.passwd is replaced and the dialog closed
 * with OK only after both device steps succeed. Every result, success included, is passed to
 * ErrorHandler.Handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    public class ChangePasswdWnd : Form
    {
        /// <summary>
        /// Passed unchanged to Accessor.ChangePasswd and set by whoever opens the dialog.
        /// </summary>
        private bool isFirstChange;
        private IContainer components = null;
        private Label label3;
        private Label label1;
        private Label label2;
        private Label label4;
        private TextBox textBoxOldPwd;
        private Button btnOK;
        private Button btnCancel;
        private TextBox textBoxNewPwd;
        private TextBox textBoxRetypePwd;

        public ChangePasswdWnd(bool isFirstChange)
        {
            InitializeComponent();
            this.isFirstChange = isFirstChange;
        }

        private void OnBtnOK_Click(object sender, EventArgs e)
        {
            string retStr = "";

            string newPwd = textBoxNewPwd.Text;

            int ret = ErrorCheck();

            if (ret == ErrorCode.Ret_OK)
            {
                ret = GlobalSysData.accessor.ChangePasswd(isFirstChange, newPwd, ref retStr);
            }
            if (ret == ErrorCode.Ret_OK)
            {
                ret = GlobalSysData.accessor.Save(ref retStr);
            }

            if (ret == ErrorCode.Ret_OK)
            {
                // Updated last, so a failed change or save leaves the old value in place for the
                // next ErrorCheck comparison.
                GlobalSysData.passwd = newPwd;
                DialogResult = DialogResult.OK;
            }

            // Also called on success, where ErrorHandler shows nothing for Ret_OK.
            ErrorHandler.Handle(ret);
        }

        private int ErrorCheck()
        {
            int ret = ErrorCode.Ret_OK;

            // Checks run in the order old password, length, retype match, and only the first
            // failure is reported.
            if (textBoxOldPwd.Text != GlobalSysData.passwd)
            {
                ret = ErrorCode.Ret_OldPwdIsNG;
            }

            if (ret == ErrorCode.Ret_OK)
            {
                int len = textBoxNewPwd.Text.Length;
                // Accepted lengths are 1 to userPwdMaxLength, or exactly engineerPwdLength. An
                // empty entry, any length between the two limits, or any length above
                // engineerPwdLength is a format error.
                if ((len == 0) || ((len > ConstDefine.userPwdMaxLength) && (len < ConstDefine.engineerPwdLength)) ||
                    (len > ConstDefine.engineerPwdLength))
                {
                    ret = ErrorCode.Ret_InputFormatErr;
                }
            }

            if ((ret == ErrorCode.Ret_OK) && (textBoxNewPwd.Text != textBoxRetypePwd.Text))
            {
                ret = ErrorCode.Ret_PwdIsNotMatch;
            }

            return (ret);
        }

        private void OnTextBoxPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheck.UserPwdCheck(e) == true)
            {
                return;
            }

            // Marking the event handled drops the key, so a rejected character never reaches the
            // text box.
            e.Handled = true;
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangePasswdWnd));
            this.label3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.textBoxOldPwd = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.textBoxNewPwd = new TextBox();
            this.textBoxRetypePwd = new TextBox();
            this.SuspendLayout();
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(51, 18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(234, 30);
            this.label3.TabIndex = 2;
            this.label3.Text = "Change Login Password";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(23, 87);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Old  Password";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(23, 123);
            this.label2.Name = "label2";
            this.label2.Size = new Size(87, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "New  Password";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(23, 159);
            this.label4.Name = "label4";
            this.label4.Size = new Size(99, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "Retype  Password";
            //
            // textBoxOldPwd
            //
            this.textBoxOldPwd.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxOldPwd.ImeMode = ImeMode.Disable;
            this.textBoxOldPwd.Location = new Point(130, 83);
            this.textBoxOldPwd.MaxLength = ConstDefine.engineerPwdLength;
            this.textBoxOldPwd.Name = "textBoxOldPwd";
            this.textBoxOldPwd.PasswordChar = '*';
            this.textBoxOldPwd.ShortcutsEnabled = false;
            this.textBoxOldPwd.Size = new Size(191, 23);
            this.textBoxOldPwd.TabIndex = 0;
            this.textBoxOldPwd.KeyPress += new KeyPressEventHandler(this.OnTextBoxPwd_KeyPress);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(38, 211);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(91, 36);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.OnBtnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(222, 211);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(91, 36);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // textBoxNewPwd
            //
            this.textBoxNewPwd.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxNewPwd.ImeMode = ImeMode.Disable;
            this.textBoxNewPwd.Location = new Point(130, 119);
            this.textBoxNewPwd.MaxLength = ConstDefine.engineerPwdLength;
            this.textBoxNewPwd.Name = "textBoxNewPwd";
            this.textBoxNewPwd.PasswordChar = '*';
            this.textBoxNewPwd.ShortcutsEnabled = false;
            this.textBoxNewPwd.Size = new Size(191, 23);
            this.textBoxNewPwd.TabIndex = 1;
            this.textBoxNewPwd.KeyPress += new KeyPressEventHandler(this.OnTextBoxPwd_KeyPress);
            //
            // textBoxRetypePwd
            //
            this.textBoxRetypePwd.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxRetypePwd.ImeMode = ImeMode.Disable;
            this.textBoxRetypePwd.Location = new Point(130, 155);
            this.textBoxRetypePwd.MaxLength = ConstDefine.engineerPwdLength;
            this.textBoxRetypePwd.Name = "textBoxRetypePwd";
            this.textBoxRetypePwd.PasswordChar = '*';
            this.textBoxRetypePwd.ShortcutsEnabled = false;
            this.textBoxRetypePwd.Size = new Size(191, 23);
            this.textBoxRetypePwd.TabIndex = 2;
            this.textBoxRetypePwd.KeyPress += new KeyPressEventHandler(this.OnTextBoxPwd_KeyPress);
            //
            // ChangePasswdWnd
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(356, 268);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textBoxRetypePwd);
            this.Controls.Add(this.textBoxNewPwd);
            this.Controls.Add(this.textBoxOldPwd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswdWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
