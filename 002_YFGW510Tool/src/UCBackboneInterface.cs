/*
 * Page that shows and edits the device's backbone interface settings. UpdateGUI sets editability
 * from the global work mode, reads the settings through the shared accessor and fills the
 * controls; key and checkbox handlers mark the page dirty. The Save button writes tag and
 * password, then commits, clearing the dirty flag only when every step succeeds, and
 * CheckAllDataSaved reports that flag to the hosting screen.
 */
namespace YFGW510Tool
{
    using Welbetor.IA.Field.ISA100.FWMC.Common;

    public partial class UCBackboneInterface : System.Windows.Forms.UserControl, IUCPage
    {
        public UCBackboneInterface()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Controls are filled even when the read fails; the accessor's result code is returned for
        /// the caller to handle.
        /// </summary>
        public int UpdateGUI()
        {
            switch (GlobalSysData.workMode)
            {
                case WorkMode.DisplayMode:
                    GUIMethod.SetBtnEnabled(btnSave, false);
                    SetCtrlEditable(false);
                    break;
                case WorkMode.EditMode:
                    GUIMethod.SetBtnEnabled(btnSave, true);
                    SetCtrlEditable(true);
                    break;
            }

            // Exact type comparison, so only plain TextBox controls get the warning color cleared;
            // subclasses would keep theirs.
            foreach (var myCtrl in this.Controls)
            {
                if (typeof(System.Windows.Forms.TextBox) == myCtrl.GetType())
                {
                    ((System.Windows.Forms.TextBox)myCtrl).ForeColor = ConstDefine.normalForeColor;
                }
            }

            int ret = this.ReadData(ref backboneIFData);
            textBoxDevTag.Text = backboneIFData.devTag;
            // Setting Checked raises CheckedChanged when the value differs, which sets
            // isDataChanged, so the reset at the end must stay after all fills.
            this.checkBoxDefaultPasswdON.Checked = backboneIFData.defaultPasswdOn;
            this.textBoxPasswd.Text = backboneIFData.passwd;

            this.textBoxMACLAN.Text = backboneIFData.macAddr_LAN;
            this.textBoxMACWLAN1.Text = backboneIFData.macAddr_WLAN1;
            this.textBoxMACWLAN2.Text = backboneIFData.macAddr_WLAN2;
            this.textBoxMACICL.Text = backboneIFData.macAddr_ICL;

            this.isDataChanged = false;

            return ret;
        }

        /// <summary>
        /// The MAC address boxes are not touched here; the designer leaves them disabled in both
        /// modes.
        /// </summary>
        private void SetCtrlEditable(bool editable)
        {
            this.textBoxDevTag.Enabled = editable;
            this.checkBoxDefaultPasswdON.Enabled = editable;
            this.textBoxPasswd.Enabled = editable;
        }

        /// <summary>
        /// The accessor's log text is discarded.
        /// </summary>
        private int ReadData(ref BackboneIFData data)
        {
            string strLog = "";
            return GlobalSysData.accessor.GetInfor_BackboneIF(ref data, ref strLog);
        }

        private BackboneIFData backboneIFData = new BackboneIFData();

        public bool CheckAllDataSaved()
        {
            return !this.isDataChanged;
        }

        /// <summary>
        /// Each step runs only if the previous one returned Ret_OK: device tag, then password, then
        /// Save, so the first failure skips the rest and goes to ErrorHandler.Handle. A checked
        /// default-password box sends an empty password.
        /// </summary>
        private void OnBtnSave_Click(object sender, System.EventArgs e)
        {
            string logInfor = "";
            string devTag = this.textBoxDevTag.Text;
            string passwd = "";
            if (this.checkBoxDefaultPasswdON.Checked == false)
            {
                passwd = this.textBoxPasswd.Text;
            }

            int ret = GlobalSysData.accessor.SetDevTag(devTag, ref logInfor);
            GUIMethod.SetControlForeColor(ret, this.textBoxDevTag);

            if (ret == ErrorCode.Ret_OK)
            {
                ret = GlobalSysData.accessor.SetPasswd(passwd, ref logInfor);
                GUIMethod.SetControlForeColor(ret, textBoxPasswd);
            }

            if (ret == ErrorCode.Ret_OK)
            {
                ret = GlobalSysData.accessor.Save(ref logInfor);
            }

            if (ret == ErrorCode.Ret_OK)
            {
                this.isDataChanged = false;
            }

            if (ret == ErrorCode.Ret_OK)
            {
                string retInfor = ErrorHandler.GetErrorString(ErrorCode.Ret_SaveOK);
                YFGWMessageBox.Show(MessageType.Infomation, retInfor);
            }
            else
            {
                ErrorHandler.Handle(ret);
            }
        }

        private void UpdateData()
        {
            this.backboneIFData.devTag = this.textBoxDevTag.Text;
            this.backboneIFData.passwd = this.textBoxPasswd.Text;
            this.backboneIFData.defaultPasswdOn = this.checkBoxDefaultPasswdON.Checked;
        }

        /// <summary>
        /// Makes the password box read-only while the factory default is chosen; the typed text
        /// stays but Save sends an empty password instead.
        /// </summary>
        private void OnCheckBoxDefaultPasswdON_CheckedChanged(object sender, System.EventArgs e)
        {
            isDataChanged = true;
            this.textBoxPasswd.ReadOnly = this.checkBoxDefaultPasswdON.Checked;
        }

        /// <summary>
        /// Rejected keys are swallowed by setting Handled; accepted ones mark the page dirty and
        /// restore the normal color after a warning.
        /// </summary>
        private void OnTextBoxPasswd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (InputCheck.BackboneIFPwdCheck(e))
            {
                isDataChanged = true;
                System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
                if (textBox != null)
                {
                    textBox.ForeColor = ConstDefine.normalForeColor;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same pattern as the password box, with InputCheck.DevTagCheck deciding which keys reach
        /// the device tag.
        /// </summary>
        private void OnTextBoxDevTag_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (InputCheck.DevTagCheck(e))
            {
                isDataChanged = true;
                System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
                if (textBox != null)
                {
                    textBox.ForeColor = ConstDefine.normalForeColor;
                }
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
