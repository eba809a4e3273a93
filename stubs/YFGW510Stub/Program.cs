// Stand-in for a YFGW510 gateway's serial console, which these machines lack. socat joins its
// standard input and output to a pseudo-terminal the tool opens as a serial port. It answers the
// texts the tool's Accessor sends and Parse looks for, from the state it keeps: passwords, the
// logged-in role, work mode, fitted WLAN controllers and the getinit settings.
// Usage: mono YFGW510Stub.exe [key=value ...]  (after the settings in yfgw510.conf beside it)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace YFGW510Stub
{
    public class Program
    {
        private const string Prompt = "\r\n>>";
        private const string LoginPrompt = "Welcome to YFGW510\r\nPassword:";
        private const string LockText = "Continuely three times login error, you are forbidded for 30 minutes!";

        // getinit keys in the order they are listed; "hysteresis" is shown as "wlan hysteresis".
        private static readonly string[] InitKeys = {
            "devtag", "pwd",
            "c1_apssid", "c1_sectype", "c1_enctype", "c1_netkey", "c1_band", "c1_channel", "c1_datarate",
            "c2_apssid", "c2_sectype", "c2_enctype", "c2_netkey", "c2_band", "c2_channel", "c2_datarate",
            "iniport", "pathswitch", "hysteresis",
            "isaatngain", "isacblloss", "isamaxeirp",
            "c1_atngain_2p4g", "c1_cblloss_2p4g", "c1_maxeirp_2p4g", "c1_atngain_5g", "c1_cblloss_5g", "c1_maxeirp_5g",
            "c2_atngain_2p4g", "c2_cblloss_2p4g", "c2_maxeirp_2p4g", "c2_atngain_5g", "c2_cblloss_5g", "c2_maxeirp_5g" };

        private static readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        private static string initialUserPwd;
        private static string role;             // "User" or "Engineer" while logged in, else null
        private static bool changingFirstPwd;   // logged in, waiting for the first new password
        private static bool editMode;
        private static int wrongPasswords;
        private static DateTime lockedUntil = DateTime.MinValue;

        public static void Main(string[] args)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "yfgw510.conf");
            foreach (string line in File.ReadAllLines(file).Concat(args.Where(a => a.Contains("="))))
            {
                int eq = line.IndexOf('=');
                if (!line.StartsWith("#") && eq > 0)
                    settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            initialUserPwd = settings["userpwd"];

            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            StringBuilder line2 = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b == '\n')
                    continue;
                if (b != '\r')
                {
                    line2.Append((char)b);
                    continue;
                }
                string reply = Answer(line2.ToString());
                line2.Clear();
                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
        }

        private static string Answer(string line)
        {
            if (line == "\x03")
            {
                if (DateTime.Now < lockedUntil) return LockText;
                return role != null ? Prompt : LoginPrompt;
            }
            if (line == "\x02")
            {
                role = null;
                changingFirstPwd = false;
                return "Logged out\r\n" + LoginPrompt;
            }
            if (role == null)
                return LogIn(line);
            if (changingFirstPwd)
            {
                changingFirstPwd = false;
                SetPassword(line);
                return "Password changed successfully" + Prompt;
            }
            return Command(line);
        }

        private static string LogIn(string passwd)
        {
            if (DateTime.Now < lockedUntil) return LockText;
            string found = passwd == settings["engineerpwd"] ? "Engineer" : passwd == settings["userpwd"] ? "User" : null;
            if (found == null)
            {
                if (++wrongPasswords >= 3)
                {
                    wrongPasswords = 0;
                    lockedUntil = DateTime.Now.AddSeconds(int.Parse(settings["lockseconds"]));
                    return "Your password is error!\r\n" + LockText;
                }
                return "Your password is error!\r\nPassword:";
            }
            wrongPasswords = 0;
            role = found;
            string first = found == "Engineer" ? "engineerfirstlogin" : "userfirstlogin";
            if (settings[first] == "yes")
            {
                settings[first] = "no";
                changingFirstPwd = true;
                return "First time login, Please change your password!" + Prompt;
            }
            return Prompt;
        }

        private static void SetPassword(string pwd)
        {
            settings[role == "Engineer" ? "engineerpwd" : "userpwd"] = pwd;
        }

        private static string Fitted(string port)
        {
            return settings[port] == "yes" ? "R1.01.01" : "-";
        }

        private static string Command(string line)
        {
            string[] words = line.Split(new[] { ' ' }, 3);
            switch (words[0])
            {
                case "getinit":
                    return string.Join("\r\n", InitKeys.Select(k => (k == "hysteresis" ? "wlan hysteresis" : k) + " : " + settings[k])) + Prompt;
                case "getlanmac":
                    return "LAN MAC address is : 00:00:64:01:02:03" + Prompt;
                case "getwlanmac":
                    return "WLAN C1 MAC address is : 00:00:64:01:02:04\r\nWLAN C2 MAC address is : 00:00:64:01:02:05" + Prompt;
                case "geticlmac":
                    return "Instrument MAC address is : 00:00:64:01:02:06" + Prompt;
                case "getoptinfo":
                    return "vendorid : WELBETOR\r\nmodelid : YFGW510\r\nserialNo : 0000640102030405" + Prompt;
                case "getrevinfo":
                    return "Firmware Main Rev : R1.02.03\r\nCPU Firmware Rev : R1.02.01\r\nISA100 Firmware Rev : R1.01.05\r\n"
                        + "WLANC1 Firmware Rev : " + Fitted("wlanc1") + "\r\nWLANC2 Firmware Rev : " + Fitted("wlanc2")
                        + "\r\nFPGA Rev : R1.00.00\r\nHardware Rev : R1.00.00\r\nCPLD Rev : R1.00.00" + Prompt;
                case "getusertype":
                    return "Current user type is : " + role + Prompt;
                case "getworkmode":
                    return "Current work mode is : " + (editMode ? "OfflineMode" : "OnlineMode") + Prompt;
                case "offline":
                    editMode = true;
                    return "Changed to OfflineMode" + Prompt;
                case "online":
                    editMode = false;
                    return "Changed to OnlineMode" + Prompt;
                case "setinit":
                    if (!editMode || words.Length < 2 || !InitKeys.Contains(words[1]))
                        return "Failed to set init" + Prompt;
                    settings[words[1]] = words.Length > 2 ? words[2] : "";
                    return "Set init successfully" + Prompt;
                case "save":
                    return "Successfully saved the new configuration to flash" + Prompt;
                case "changeuserpwd":
                    settings["userpwd"] = words.Length > 1 ? line.Substring(words[0].Length + 1) : "";
                    return "Password changed successfully" + Prompt;
                case "inituserpwd":
                    settings["userpwd"] = initialUserPwd;
                    return "Password initialized successfully." + Prompt;
                case "updatesoft":
                    return "Waiting for firmware download\r\nSend Bootp Request....";
                case "reset":
                    role = null;
                    editMode = false;
                    return "Restarting\r\n" + LoginPrompt;
                default:
                    return "Unknown command: " + words[0] + Prompt;
            }
        }
    }
}
