using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using YFGW510Tool;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main form and its pages against the YFGW510 stand-in, as the program joins them.
    /// </summary>
    public class ToolPageTests
    {
        public ToolPageTests()
        {
            ErrorHandler.SetMessageList();
        }

        private static mainForm Open(YFGW510Device device, string passwd)
        {
            Assert.Equal(DialogResult.OK, device.LogIn(passwd).DialogResult);
            mainForm form = null;
            Assert.Empty(Dialogs.Run(() => form = new mainForm()));
            form.Show();
            return form;
        }

        private static List<string> Select(mainForm form, string tabPage, DialogResult answer = DialogResult.OK)
        {
            TabControl tabs = Dialogs.Field<TabControl>(form, "tabControl");
            return Dialogs.Run(() => tabs.SelectedTab = Dialogs.Field<TabPage>(form, tabPage), answer);
        }

        private static string Selected(mainForm form)
        {
            return Dialogs.Field<TabControl>(form, "tabControl").SelectedTab.Name;
        }

        private static List<string> Click(object page, string button, DialogResult answer = DialogResult.OK, Action<Form> onForm = null)
        {
            return Dialogs.Run(() => Dialogs.Field<Button>(page, button).PerformClick(), answer, onForm);
        }

        private static void SwitchToEditMode(mainForm form)
        {
            Select(form, "tabPageMaintenance");
            var shown = Click(Dialogs.Field<UCMaintenance>(form, "ucMaintenance"), "btnChangeMode");
            Assert.Equal(new[] { ErrorHandler.GetErrorString(ErrorCode.Ret_WarinigBeforeChangeMode) }, shown);
            Assert.Equal(WorkMode.EditMode, GlobalSysData.workMode);
        }

        private static string Saved()
        {
            return ErrorHandler.GetErrorString(ErrorCode.Ret_SaveOK);
        }

        private static string GetInit()
        {
            string reply = "";
            WLANRedundancyData data = new WLANRedundancyData();
            Assert.Equal(ErrorCode.Ret_OK, GlobalSysData.accessor.GetInfor_WLANRedundancy(ref data, ref reply));
            return reply;
        }

        [Fact]
        public void MainFormReadsRoleModeAndWlanAndRefusesTabs()
        {
            using (var device = new YFGW510Device("wlanc2=no"))
            using (mainForm form = Open(device, "user0001"))
            {
                Assert.Equal(UserType.User, GlobalSysData.userType);
                Assert.Equal(WorkMode.DisplayMode, GlobalSysData.workMode);
                Assert.Equal(WLANInfor.C1, GlobalSysData.wlanInfor);

                foreach (string refused in new[] { "tabPageAntenna", "tabPageWLANC2", "tabPageWLANRed" })
                {
                    Assert.Empty(Select(form, refused));
                    Assert.Equal("tabPageBackboneIF", Selected(form));
                }
                Assert.Empty(Select(form, "tabPageWLANC1"));
                Assert.Equal("tabPageWLANC1", Selected(form));
            }
        }

        [Fact]
        public void LeavingUnsavedPageAsksFirst()
        {
            using (var device = new YFGW510Device())
            using (mainForm form = Open(device, "engineer00000001"))
            {
                UCBackboneInterface page = Dialogs.Field<UCBackboneInterface>(form, "ucBackboneInterface");
                typeof(UCBackboneInterface).GetMethod("OnTextBoxDevTag_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(page, new object[] { null, new KeyPressEventArgs('A') });

                string ask = ErrorHandler.GetErrorString(ErrorCode.Ret_NoSaveWhenChangeScreen);
                Assert.Equal(new[] { ask }, Select(form, "tabPageVersion", DialogResult.Cancel));
                Assert.Equal("tabPageBackboneIF", Selected(form));
                Assert.Equal(new[] { ask }, Select(form, "tabPageVersion", DialogResult.OK));
                Assert.Equal("tabPageVersion", Selected(form));
            }
        }

        [Fact]
        public void DisplayModeDisablesSavingAndDeviceRefusesSettings()
        {
            using (var device = new YFGW510Device())
            using (mainForm form = Open(device, "engineer00000001"))
            {
                Assert.False(Dialogs.Field<Button>(Dialogs.Field<UCBackboneInterface>(form, "ucBackboneInterface"), "btnSave").Enabled);
                Assert.False(Dialogs.Field<TextBox>(Dialogs.Field<UCBackboneInterface>(form, "ucBackboneInterface"), "textBoxDevTag").Enabled);
                Select(form, "tabPageAntenna");
                Assert.False(Dialogs.Field<Button>(Dialogs.Field<UCAntenna>(form, "ucAntenna"), "btnSave").Enabled);

                string reply = "";
                Assert.Equal(ErrorCode.Ret_SaveNG, GlobalSysData.accessor.SetDevTag("GW-X", ref reply));
            }
        }

        [Fact]
        public void BackboneInterfaceReadsAndSavesTagAndPassword()
        {
            using (var device = new YFGW510Device())
            using (mainForm form = Open(device, "engineer00000001"))
            {
                UCBackboneInterface page = Dialogs.Field<UCBackboneInterface>(form, "ucBackboneInterface");
                Assert.Equal("YFGW510-01", Dialogs.Field<TextBox>(page, "textBoxDevTag").Text);
                Assert.True(Dialogs.Field<CheckBox>(page, "checkBoxDefaultPasswdON").Checked);
                Assert.Equal("00:00:64:01:02:03", Dialogs.Field<TextBox>(page, "textBoxMACLAN").Text);
                Assert.Equal("00:00:64:01:02:05", Dialogs.Field<TextBox>(page, "textBoxMACWLAN2").Text);
                Assert.Equal("00:00:64:01:02:06", Dialogs.Field<TextBox>(page, "textBoxMACICL").Text);

                SwitchToEditMode(form);
                Select(form, "tabPageBackboneIF");
                Dialogs.Field<TextBox>(page, "textBoxDevTag").Text = "GW-NEW";
                Dialogs.Field<CheckBox>(page, "checkBoxDefaultPasswdON").Checked = false;
                Dialogs.Field<TextBox>(page, "textBoxPasswd").Text = "0123ABCD";
                Assert.Equal(new[] { Saved() }, Click(page, "btnSave"));

                string init = GetInit();
                Assert.Contains("devtag : GW-NEW\r", init);
                Assert.Contains("pwd : 0123ABCD\r", init);
            }
        }

        [Fact]
        public void MaintenanceInitialisesPasswordStartsDownloadAndChangesPassword()
        {
            using (var device = new YFGW510Device())
            using (mainForm form = Open(device, "user0001"))
            {
                Select(form, "tabPageMaintenance");
                UCMaintenance page = Dialogs.Field<UCMaintenance>(form, "ucMaintenance");
                Assert.Equal("Display Mode", Dialogs.Field<TextBox>(page, "textBoxWorkMode").Text);

                Assert.Single(Click(page, "btnInitPasswd", DialogResult.Cancel));
                Assert.Equal(new[] { ErrorHandler.GetErrorString(ErrorCode.Ret_WarinigBeforeInitPwd), ErrorHandler.GetErrorString(ErrorCode.Ret_InitPwdOK) },
                    Click(page, "btnInitPasswd"));
                Assert.Equal(new[] { ErrorHandler.GetErrorString(ErrorCode.Ret_WarinigBeforeStartBooTP) }, Click(page, "btnStartBOOTP"));

                var shown = Click(page, "btnChangePasswd", DialogResult.OK, dialog =>
                {
                    Dialogs.Field<TextBox>(dialog, "textBoxOldPwd").Text = "user0001";
                    Dialogs.Field<TextBox>(dialog, "textBoxNewPwd").Text = "later002";
                    Dialogs.Field<TextBox>(dialog, "textBoxRetypePwd").Text = "later002";
                    Dialogs.Field<Button>(dialog, "btnOK").PerformClick();
                });
                Assert.Empty(shown);
                Assert.Equal("later002", GlobalSysData.passwd);

                SwitchToEditMode(form);
                Assert.Equal("Edit Mode", Dialogs.Field<TextBox>(page, "textBoxWorkMode").Text);
            }
        }

        [Fact]
        public void RestartEndsTheSession()
        {
            using (var device = new YFGW510Device())
            {
                device.LogIn("user0001");
                string reply = "";
                Assert.Equal(ErrorCode.Ret_OK, GlobalSysData.accessor.Restart(ref reply));
                Assert.Equal(ErrorCode.Ret_NeedToReLogIn, GlobalSysData.accessor.Get510Status(ref reply));
            }
        }

        [Fact]
        public void WlanPagesReadAndSaveTheirPort()
        {
            using (var device = new YFGW510Device())
            using (mainForm form = Open(device, "user0001"))
            {
                SwitchToEditMode(form);
                Select(form, "tabPageWLANC1");
                UCWLAN c1 = Dialogs.Field<UCWLAN>(form, "ucWLANC1");
                Assert.Equal("plant-c1", Dialogs.Field<TextBox>(c1, "textBoxSSID").Text);
                Assert.Equal("WPA2-PSK", Dialogs.Field<TextBox>(c1, "textBoxSecurity").Text);
                Assert.Equal(0, Dialogs.Field<ComboBox>(c1, "comboBoxBand").SelectedIndex);
                Assert.Equal(6, Dialogs.Field<ComboBox>(c1, "comboBoxChannel").SelectedIndex);

                Dialogs.Field<TextBox>(c1, "textBoxSSID").Text = "line-7";
                Dialogs.Field<TextBox>(c1, "textBoxNetworkKey").Text = "k3y-new";
                Dialogs.Field<ComboBox>(c1, "comboBoxBand").SelectedIndex = 1;
                Assert.Equal(25, Dialogs.Field<ComboBox>(c1, "comboBoxChannel").Items.Count);
                Dialogs.Field<ComboBox>(c1, "comboBoxChannel").SelectedIndex = 9;
                Dialogs.Field<ComboBox>(c1, "comboBoxDataRate").SelectedIndex = 3;
                Assert.Equal(new[] { Saved() }, Click(c1, "btnSave"));

                string init = GetInit();
                foreach (string line in new[] { "c1_apssid : line-7", "c1_netkey : k3y-new", "c1_band : 1", "c1_channel : 9", "c1_datarate : 3", "c2_apssid : plant-c2" })
                    Assert.Contains(line + "\r", init);

                Select(form, "tabPageWLANC2");
                UCWLAN c2 = Dialogs.Field<UCWLAN>(form, "ucWLANC2");
                Assert.Equal("plant-c2", Dialogs.Field<TextBox>(c2, "textBoxSSID").Text);
                Assert.Equal(1, Dialogs.Field<ComboBox>(c2, "comboBoxBand").SelectedIndex);
                Dialogs.Field<TextBox>(c2, "textBoxSSID").Text = "line-8";
                Assert.Equal(new[] { Saved() }, Click(c2, "btnSave"));
                Assert.Contains("c2_apssid : line-8\r", GetInit());
            }
        }

        [Fact]
        public void RedundancyPageReadsAndSavesPortAndHysteresis()
        {
            using (var device = new YFGW510Device("pathswitch=1"))
            using (mainForm form = Open(device, "user0001"))
            {
                SwitchToEditMode(form);
                Select(form, "tabPageWLANRed");
                UCWLANRedundancy page = Dialogs.Field<UCWLANRedundancy>(form, "ucWLANRedundancy");
                Assert.Equal("LQI", Dialogs.Field<TextBox>(page, "textBoxPathSwitch").Text);
                Assert.Equal("50", Dialogs.Field<ComboBox>(page, "comboBoxHysteresis").Text);
                Assert.Equal(0, Dialogs.Field<ComboBox>(page, "comboBoxInitPort").SelectedIndex);

                Dialogs.Field<ComboBox>(page, "comboBoxInitPort").SelectedIndex = 2;
                Dialogs.Field<ComboBox>(page, "comboBoxHysteresis").SelectedItem = "30";
                Assert.Equal(new[] { Saved() }, Click(page, "btnSave"));
                string init = GetInit();
                Assert.Contains("iniport : 2\r", init);
                Assert.Contains("wlan hysteresis : 30\r", init);
            }
        }

        [Fact]
        public void AntennaPageReadsAndSavesScaledValues()
        {
            using (var device = new YFGW510Device())
            using (mainForm form = Open(device, "engineer00000001"))
            {
                SwitchToEditMode(form);
                Select(form, "tabPageAntenna");
                UCAntenna page = Dialogs.Field<UCAntenna>(form, "ucAntenna");
                Assert.Equal("2", Dialogs.Field<TextBox>(page, "textBoxISA100Gain").Text);
                Assert.Equal("0.5", Dialogs.Field<TextBox>(page, "textBoxISA100Loss").Text);
                Assert.Equal("20", Dialogs.Field<TextBox>(page, "textBoxWLANC2_5EIRP").Text);

                Dialogs.Field<TextBox>(page, "textBoxISA100Gain").Text = "3.5";
                Dialogs.Field<TextBox>(page, "textBoxWLANC2_5EIRP").Text = "18";
                Assert.Equal(new[] { Saved() }, Click(page, "btnSave"));
                string init = GetInit();
                Assert.Contains("isaatngain : 35\r", init);
                Assert.Contains("c2_maxeirp_5g : 180\r", init);
            }
        }

        [Fact]
        public void AntennaSaveStopsAtFirstValuePastItsLimit()
        {
            using (var device = new YFGW510Device())
            using (mainForm form = Open(device, "engineer00000001"))
            {
                SwitchToEditMode(form);
                Select(form, "tabPageAntenna");
                UCAntenna page = Dialogs.Field<UCAntenna>(form, "ucAntenna");
                Dialogs.Field<TextBox>(page, "textBoxISA100Gain").Text = "4";
                Dialogs.Field<TextBox>(page, "textBoxWLANC1_2_4Loss").Text = "10.5";
                Dialogs.Field<TextBox>(page, "textBoxWLANC2_5Gain").Text = "6";
                Dialogs.Field<TextBox>(page, "textBoxWLANC2_2_4Gain").Text = "1.25";

                Assert.Equal(new[] { ErrorHandler.GetErrorString(ErrorCode.Ret_InputFormatErr) }, Click(page, "btnSave"));
                Assert.Equal(ConstDefine.warningForeColor, Dialogs.Field<TextBox>(page, "textBoxWLANC1_2_4Loss").ForeColor);
                Assert.Equal(ConstDefine.normalForeColor, Dialogs.Field<TextBox>(page, "textBoxISA100Gain").ForeColor);
                string init = GetInit();
                Assert.Contains("isaatngain : 40\r", init);
                Assert.Contains("c2_atngain_5g : 20\r", init);

                Dialogs.Field<TextBox>(page, "textBoxWLANC1_2_4Loss").Text = "1";
                Assert.Equal(new[] { ErrorHandler.GetErrorString(ErrorCode.Ret_InputFormatErr) }, Click(page, "btnSave"));
                Assert.Equal(ConstDefine.warningForeColor, Dialogs.Field<TextBox>(page, "textBoxWLANC2_2_4Gain").ForeColor);
            }
        }

        [Fact]
        public void VersionPageShowsDeviceAndToolVersions()
        {
            using (var device = new YFGW510Device("wlanc1=no"))
            using (mainForm form = Open(device, "user0001"))
            {
                Select(form, "tabPageVersion");
                UCVersionInformation page = Dialogs.Field<UCVersionInformation>(form, "ucVersionInformation");
                Assert.Equal("WELBETOR", Dialogs.Field<TextBox>(page, "textBoxVendor").Text);
                Assert.Equal("YFGW510", Dialogs.Field<TextBox>(page, "textBoxModel").Text);
                Assert.Equal("0000:6401:0203:0405", Dialogs.Field<TextBox>(page, "textBoxEUI64").Text);
                Assert.Equal("R1.02.03", Dialogs.Field<TextBox>(page, "textBoxFwVersion").Text);
                Assert.Equal("-", Dialogs.Field<TextBox>(page, "textBoxWLANC1FwVersion").Text);
                Assert.Equal("R1.01.01", Dialogs.Field<TextBox>(page, "textBoxWLANC2FwVersion").Text);
                Assert.Equal(ConstDefine.versionInfor, Dialogs.Field<TextBox>(page, "textBoxToolVersion").Text);
            }
        }
    }
}
