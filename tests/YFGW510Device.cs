using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using YFGW510Tool;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the YFGW510 stand-in (stubs/YFGW510Stub) behind a socat pseudo-terminal, with the
    /// settings given as key=value overrides, and gives the path the tool opens as its serial port.
    /// </summary>
    public sealed class YFGW510Device : IDisposable
    {
        private readonly Process socat;
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly string PortName;

        public YFGW510Device(params string[] overrides)
        {
            Directory.CreateDirectory(dir);
            PortName = Path.Combine(dir, "tty");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YFGW510Stub.exe");
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + PortName + " \"EXEC:mono " + exe + " " + string.Join(" ", overrides) + "\"")
            { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(PortName); i++)
                Thread.Sleep(50);
            Assert.True(File.Exists(PortName), "socat did not link the pseudo-terminal");
        }

        /// <summary>
        /// Logs in through the login window as the program does, and gives the window.
        /// </summary>
        public LogInWnd LogIn(string passwd, System.Collections.Generic.List<string> shown = null)
        {
            LogInWnd wnd = new LogInWnd();
            wnd.Show();
            ComboBox port = Dialogs.Field<ComboBox>(wnd, "comboBoxPort");
            port.Items.Add(PortName);
            port.SelectedItem = PortName;
            Dialogs.Field<TextBox>(wnd, "textBoxPasswd").Text = passwd;
            var messages = Dialogs.Run(() => Dialogs.Field<Button>(wnd, "btnOK").PerformClick());
            if (shown != null) shown.AddRange(messages);
            return wnd;
        }

        public void Dispose()
        {
            if (GlobalSysData.accessor != null)
            {
                GlobalSysData.accessor.PortName = "closed";
                GlobalSysData.accessor = null;
            }
            if (!socat.HasExited) socat.Kill();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
