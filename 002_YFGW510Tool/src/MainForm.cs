/*
 * Builds the tabbed main window. It first reads the user type, the work mode and the WLAN
 * information into GlobalSysData, then shows the Backbone Interface page as the current page. Tab
 * changes go through two steps. OnTabControl_Selecting refuses tabs that the user type or WLAN
 * setup does not allow, and asks for confirmation when currentPage reports unsaved data.
 * OnTabControl_Selected then makes the new tab's IUCPage current and refreshes it. If the initial
 * reads fail, GUIMethod.ReLogIn is called and no page is set as current.
 */
using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Set to the Backbone Interface page at startup and replaced in OnTabControl_Selected;
        /// OnTabControl_Selecting asks it whether its data is saved before letting the tab change.
        /// </summary>
        private IUCPage currentPage;

        public mainForm()
        {
            InitializeComponent();

            // GlobalSysData is filled before any page is refreshed, because CheckTabPageAvailable
            // reads userType and wlanInfor from it.
            int result = SetGlobalSysData();
            ErrorHandler.Handle(result);
            if (result == ErrorCode.Ret_OK)
            {
                currentPage = ucBackboneInterface;
                result = ucBackboneInterface.UpdateGUI();
                InitUCPage();
                ErrorHandler.Handle(result);
            }
            else
            {
                GUIMethod.ReLogIn();
            }
        }

        private void InitUCPage()
        {
            ucWLANC1.PortType = WLANPortType.WLANC1;
            ucWLANC2.PortType = WLANPortType.WLANC2;
        }

        private void OnTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // An unavailable tab is refused without a message and before the unsaved-data check,
            // so no question is shown for a tab that cannot open.
            if (!CheckTabPageAvailable(e.TabPage))
            {
                e.Cancel = true;
                return;
            }
            if (currentPage.CheckAllDataSaved() == false)
            {
                string message = ErrorHandler.GetErrorString(ErrorCode.Ret_NoSaveWhenChangeScreen);
                // Only a Cancel answer keeps the current tab; any other answer lets the switch go
                // ahead.
                if (System.Windows.Forms.DialogResult.Cancel == YFGWMessageBox.Show(MessageType.QUESTION, message))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Antenna needs an Engineer user; WLAN C1 opens for C1 or Redundant; WLAN C2 opens for C2
        /// or Redundant; WLAN Redundancy opens only for Redundant; every other tab is always open.
        /// For example, with wlanInfor C1, the C1 tab opens while C2 and Redundancy are refused.
        /// </summary>
        private bool CheckTabPageAvailable(TabPage tabPage)
        {
            bool isAvailable = false;
            if (tabPage == tabPageAntenna)
            {
                if (GlobalSysData.userType == UserType.Engineer)
                {
                    isAvailable = true;
                }
            }
            else if (tabPage == tabPageWLANC1)
            {
                if ((GlobalSysData.wlanInfor == WLANInfor.C1) || (GlobalSysData.wlanInfor == WLANInfor.Redundant))
                {
                    isAvailable = true;
                }
            }
            else if (tabPage == tabPageWLANC2)
            {
                if ((GlobalSysData.wlanInfor == WLANInfor.C2) || (GlobalSysData.wlanInfor == WLANInfor.Redundant))
                {
                    isAvailable = true;
                }
            }
            else if (tabPage == tabPageWLANRed)
            {
                if ((GlobalSysData.wlanInfor == WLANInfor.Redundant))
                {
                    isAvailable = true;
                }
            }
            else
            {
                isAvailable = true;
            }
            return isAvailable;
        }

        private void OnTabControl_Selected(object sender, TabControlEventArgs e)
        {
            TabPage tabPage = e.TabPage;
            // The first child that implements IUCPage becomes current and is refreshed, and the
            // loop stops there.
            foreach (Control control in tabPage.Controls)
            {
                IUCPage ucPage = control as IUCPage;
                if (ucPage != null)
                {
                    currentPage = ucPage;
                    int result = ucPage.UpdateGUI();
                    ErrorHandler.Handle(result);
                    break;
                }
            }
        }

        private int SetGlobalSysData()
        {
            string message = "";
            // Each read runs only if the previous one returned Ret_OK, so the first error code is
            // returned.
            int result = GlobalSysData.accessor.GetUserType(ref GlobalSysData.userType, ref message);
            if (result == ErrorCode.Ret_OK)
            {
                result = GlobalSysData.accessor.GetWorkMode(ref GlobalSysData.workMode, ref message);
            }
            if (result == ErrorCode.Ret_OK)
            {
                result = GlobalSysData.accessor.GetWLANInfor(ref GlobalSysData.wlanInfor, ref message);
            }

            return result;

        }
    }
}
