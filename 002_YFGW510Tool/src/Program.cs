/*
 * Starts the tool. It loads the message list, names the log file and applies the configured log
 * level, then shows the login dialog. mainForm runs only after an OK login and, when a password
 * change is required, only after that change also returns OK.
 */
using System;
using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ErrorHandler.SetMessageList();

            //Set log file name.
            Logger.StrLogName = "FWMC(YFGW510Tool)Log";

            InitData initData = InitSetting.ReadConfigFile();
            // When the config file cannot be read, Logger.CurrentLevel is left unchanged.
            if (initData != null)
            {
                Logger.CurrentLevel = initData.logLevel;
            }

            LogInWnd logInWnd = new LogInWnd();

            if (logInWnd.ShowDialog() == DialogResult.OK)
            {
                if (logInWnd.NeetToChangePwd)
                {
                    ChangePasswdWnd changePasswdWnd = new ChangePasswdWnd(true);
                    if (changePasswdWnd.ShowDialog() == DialogResult.OK)
                    {
                        Application.Run(new mainForm());
                    }
                }
                else
                {
                    Application.Run(new mainForm());
                }
            }
        }
    }
}
