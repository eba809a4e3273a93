using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace YFGW510Tool
{
    /// <summary>
    /// Chooses the serial port and logs in to the YFGW510 with the password typed.
    /// </summary>
    public partial class LogInWnd : Form
    {
        /// <summary>
        /// Set when the gateway asks for a first-time password change after the login.
        /// </summary>
        public bool NeetToChangePwd = false;

        public LogInWnd()
        {
            InitializeComponent();

            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            if (comboBoxPort.Items.Count > 0)
            {
                comboBoxPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Opens the port and logs in; a wrong password is shown in the window's label, any other
        /// failure as a message, and the window stays open for another try.
        /// </summary>
        private void OnBtnOK_Click(object sender, EventArgs e)
        {
            string retValue = "";
            string passwd = textBoxPasswd.Text;
            labelError.Visible = false;

            GlobalSysData.accessor = new Accessor(comboBoxPort.Text);
            int ret = ErrorCode.Ret_OK;
            if (GlobalSysData.accessor.Open() == false)
            {
                ret = ErrorCode.Ret_OpenSerialPortNG;
            }

            if (ret == ErrorCode.Ret_OK)
            {
                ret = GlobalSysData.accessor.LogIn(passwd, ref retValue);
            }

            if (ret == ErrorCode.Ret_OK || ret == ErrorCode.Ret_NeedToChangePasswd)
            {
                NeetToChangePwd = (ret == ErrorCode.Ret_NeedToChangePasswd);
                GlobalSysData.passwd = passwd;
                DialogResult = DialogResult.OK;
            }
            else
            {
                ErrorHandler.Handle(ret, labelError);
            }
        }

        private void OnTextBoxPasswd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheck.UserPwdCheck(e) == true)
            {
                return;
            }

            e.Handled = true;
        }
    }
}
