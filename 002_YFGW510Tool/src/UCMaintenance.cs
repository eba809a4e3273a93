using System;
using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    /// <summary>
    /// Work mode switch, restart, user password initialisation, firmware download start and the
    /// login password change. Each gateway action asks first.
    /// </summary>
    public partial class UCMaintenance : UserControl, IUCPage
    {
        public UCMaintenance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the current work mode; nothing is read from the device here.
        /// </summary>
        public int UpdateGUI()
        {
            switch (GlobalSysData.workMode)
            {
                case WorkMode.DisplayMode:
                    textBoxWorkMode.Text = "Display Mode";
                    btnChangeMode.Text = "Change to Edit Mode";
                    break;
                case WorkMode.EditMode:
                    textBoxWorkMode.Text = "Edit Mode";
                    btnChangeMode.Text = "Change to Display Mode";
                    break;
            }
            return ErrorCode.Ret_OK;
        }

        /// <summary>
        /// The page holds no edits of its own.
        /// </summary>
        public bool CheckAllDataSaved()
        {
            return true;
        }

        private static bool Confirm(int warningCode)
        {
            string message = ErrorHandler.GetErrorString(warningCode);
            return YFGWMessageBox.Show(MessageType.QUESTION, message) == DialogResult.OK;
        }

        private void OnBtnChangeMode_Click(object sender, EventArgs e)
        {
            if (!Confirm(ErrorCode.Ret_WarinigBeforeChangeMode))
            {
                return;
            }

            string retValue = "";
            WorkMode newMode = (GlobalSysData.workMode == WorkMode.DisplayMode) ? WorkMode.EditMode : WorkMode.DisplayMode;
            int ret = GlobalSysData.accessor.ChangeMode(newMode, ref retValue);
            if (ret == ErrorCode.Ret_OK)
            {
                GlobalSysData.workMode = newMode;
                UpdateGUI();
            }
            ErrorHandler.Handle(ret);
        }

        /// <summary>
        /// The gateway restarts and ends the session, so the tool starts again at the login window.
        /// </summary>
        private void OnBtnReset_Click(object sender, EventArgs e)
        {
            if (!Confirm(ErrorCode.Ret_WarinigBeforeReset))
            {
                return;
            }

            string retValue = "";
            int ret = GlobalSysData.accessor.Restart(ref retValue);
            if (ret == ErrorCode.Ret_OK)
            {
                GUIMethod.ReLogIn();
            }
            ErrorHandler.Handle(ret);
        }

        private void OnBtnInitPasswd_Click(object sender, EventArgs e)
        {
            if (!Confirm(ErrorCode.Ret_WarinigBeforeInitPwd))
            {
                return;
            }

            string retValue = "";
            int ret = GlobalSysData.accessor.InitPasswd(ref retValue);
            if (ret == ErrorCode.Ret_OK)
            {
                YFGWMessageBox.Show(MessageType.Infomation, ErrorHandler.GetErrorString(ErrorCode.Ret_InitPwdOK));
            }
            else
            {
                ErrorHandler.Handle(ret);
            }
        }

        private void OnBtnStartBOOTP_Click(object sender, EventArgs e)
        {
            if (!Confirm(ErrorCode.Ret_WarinigBeforeStartBooTP))
            {
                return;
            }

            string retValue = "";
            int ret = GlobalSysData.accessor.StartBOOTP(ref retValue);
            ErrorHandler.Handle(ret);
        }

        private void OnBtnChangePasswd_Click(object sender, EventArgs e)
        {
            ChangePasswdWnd changePasswdWnd = new ChangePasswdWnd(false);
            changePasswdWnd.ShowDialog();
        }
    }
}
