using System;
using System.IO;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using YFGW510Tool;
using Xunit;

namespace Tests
{
    public class ProgramStartTests
    {
        private static readonly string toolDir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void MessageTextsComeFromTheResource()
        {
            ErrorHandler.SetMessageList();
            Assert.Equal("The password is wrong.", ErrorHandler.GetErrorString(ErrorCode.Ret_LogInNG));
            Assert.Equal("The session with the YFGW510 has ended." + Environment.NewLine + "Please log in again.",
                ErrorHandler.GetErrorString(ErrorCode.Ret_NeedToReLogIn));
            foreach (int code in new[] { 1, 2, 3, 5, 6, 7, 9, 10, 11, 12, 13, 14, 15, 101, 102, 103, 104, 105, 106, 107, 108, 109 })
                Assert.DoesNotContain("Unknown", ErrorHandler.GetErrorString(code));
            Assert.Equal("FWMC_Unknown Message 999", ErrorHandler.GetErrorString(999));
        }

        [Fact]
        public void ConfigFileSetsLogLevelAndMissingFileGivesNull()
        {
            string saved = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(toolDir);
                InitData data = InitSetting.ReadConfigFile();
                Assert.Equal(LogLevel.ToolError, data.logLevel);

                string empty = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(empty);
                Directory.SetCurrentDirectory(empty);
                Assert.Null(InitSetting.ReadConfigFile());
            }
            finally
            {
                Directory.SetCurrentDirectory(saved);
            }
        }

        [Fact]
        public void LoginOnPortThatCannotOpenShows102AndStaysOpen()
        {
            ErrorHandler.SetMessageList();
            using (LogInWnd wnd = new LogInWnd())
            {
                wnd.Show();
                ComboBox port = Dialogs.Field<ComboBox>(wnd, "comboBoxPort");
                port.Items.Add("/dev/no-such-port");
                port.SelectedItem = "/dev/no-such-port";
                Dialogs.Field<TextBox>(wnd, "textBoxPasswd").Text = "user0001";

                var shown = Dialogs.Run(() => Dialogs.Field<Button>(wnd, "btnOK").PerformClick());

                Assert.Equal(new[] { ErrorHandler.GetErrorString(ErrorCode.Ret_OpenSerialPortNG) }, shown);
                Assert.Equal(DialogResult.None, wnd.DialogResult);
                Assert.True(wnd.Visible);
            }
        }
    }
}
