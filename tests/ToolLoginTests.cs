using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using YFGW510Tool;
using Xunit;

namespace Tests
{
    public class ToolLoginTests
    {
        public ToolLoginTests()
        {
            ErrorHandler.SetMessageList();
        }

        [Fact]
        public void UserAndEngineerLogInOverTheSerialPort()
        {
            using (var device = new YFGW510Device())
            {
                LogInWnd wnd = device.LogIn("user0001");
                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.False(wnd.NeetToChangePwd);
                Assert.Equal("user0001", GlobalSysData.passwd);
                UserType type = UserType.Engineer;
                string reply = "";
                Assert.Equal(ErrorCode.Ret_OK, GlobalSysData.accessor.GetUserType(ref type, ref reply));
                Assert.Equal(UserType.User, type);

                wnd = device.LogIn("engineer00000001");
                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal(ErrorCode.Ret_OK, GlobalSysData.accessor.GetUserType(ref type, ref reply));
                Assert.Equal(UserType.Engineer, type);
            }
        }
    
        [Fact]
        public void WrongPasswordShowsInLabelAndThirdLocks()
        {
            using (var device = new YFGW510Device())
            {
                for (int i = 0; i < 3; i++)
                {
                    var shown = new List<string>();
                    LogInWnd wnd = device.LogIn("wrong", shown);
                    Assert.Empty(shown);
                    Assert.Equal(DialogResult.None, wnd.DialogResult);
                    Label error = Dialogs.Field<Label>(wnd, "labelError");
                    Assert.True(error.Visible);
                    Assert.Equal(ErrorHandler.GetErrorString(ErrorCode.Ret_LogInNG), error.Text);
                }

                var locked = new List<string>();
                LogInWnd after = device.LogIn("user0001", locked);
                Assert.Equal(DialogResult.None, after.DialogResult);
                Assert.Equal(new[] { ErrorHandler.GetErrorString(ErrorCode.Ret_LogInOverMaxTimes) }, locked);
            }
        }

        private static ChangePasswdWnd FillPasswordChange(string oldPwd, string newPwd, string retype, List<string> shown)
        {
            ChangePasswdWnd wnd = new ChangePasswdWnd(true);
            wnd.Show();
            Dialogs.Field<TextBox>(wnd, "textBoxOldPwd").Text = oldPwd;
            Dialogs.Field<TextBox>(wnd, "textBoxNewPwd").Text = newPwd;
            Dialogs.Field<TextBox>(wnd, "textBoxRetypePwd").Text = retype;
            shown.AddRange(Dialogs.Run(() => Dialogs.Field<Button>(wnd, "btnOK").PerformClick()));
            return wnd;
        }

        [Fact]
        public void FirstLoginAsksForChangeThenSavesNewPassword()
        {
            using (var device = new YFGW510Device("userfirstlogin=yes"))
            {
                LogInWnd wnd = device.LogIn("user0001");
                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.True(wnd.NeetToChangePwd);

                var shown = new List<string>();
                ChangePasswdWnd change = FillPasswordChange("user0001", "newpass1", "newpass1", shown);
                Assert.Empty(shown);
                Assert.Equal(DialogResult.OK, change.DialogResult);
                Assert.Equal("newpass1", GlobalSysData.passwd);

                LogInWnd again = device.LogIn("newpass1");
                Assert.Equal(DialogResult.OK, again.DialogResult);
                Assert.False(again.NeetToChangePwd);
            }
        }

        [Fact]
        public void PasswordChangeChecksOldLengthAndRetype()
        {
            GlobalSysData.passwd = "user0001";
            var shown = new List<string>();
            Assert.Equal(DialogResult.None, FillPasswordChange("other", "newpass1", "newpass1", shown).DialogResult);
            Assert.Equal(DialogResult.None, FillPasswordChange("user0001", "123456789", "123456789", shown).DialogResult);
            Assert.Equal(DialogResult.None, FillPasswordChange("user0001", "newpass1", "newpass2", shown).DialogResult);
            Assert.Equal(new[] { ErrorCode.Ret_OldPwdIsNG, ErrorCode.Ret_InputFormatErr, ErrorCode.Ret_PwdIsNotMatch },
                shown.ConvertAll(m => m == ErrorHandler.GetErrorString(104) ? 104 : m == ErrorHandler.GetErrorString(101) ? 101 : m == ErrorHandler.GetErrorString(105) ? 105 : 0));

            // An engineer's password has 16 characters; each box takes them as they are typed.
            using (ChangePasswdWnd typed = new ChangePasswdWnd(false))
            {
                typed.Show();
                MapWindow.Pump(() => false, 500);
                foreach (string name in new[] { "textBoxOldPwd", "textBoxNewPwd", "textBoxRetypePwd" })
                {
                    TextBox box = Dialogs.Field<TextBox>(typed, name);
                    Point at = box.PointToScreen(new Point(box.Width / 2, box.Height / 2));
                    Process.Start("xdotool", string.Format("mousemove {0} {1} click 1 sleep 0.3 type engineer00000002", at.X, at.Y)).WaitForExit();
                    MapWindow.Pump(() => box.Text.Length == 16, 3000);
                    Assert.Equal("engineer00000002", box.Text);
                }
            }
        }
    }
}
