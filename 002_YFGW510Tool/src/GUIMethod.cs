/*
 * Stateless helpers that sit between device reply text and the UI. They map parsed strings to
 * UserType, WorkMode and WLANInfor, regroup EUI-64 and scale antenna values, turn enums into
 * display text, and set a control's colour or enabled state. Parse calls the string converters
 * while decoding replies, and ErrorHandler calls ReLogIn to restart the program.
 */
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    public class GUIMethod
    {
        /// <summary>
        /// 戻り値によって、文字列の表示を設定する
        /// </summary>
        /// <param name="retValue">戻り値</param>
        /// <param name="ctrl">対象コントロール</param>
        public static void SetControlForeColor(int retValue, Control ctrl)
        {
            switch (retValue)
            {
                // Only Ret_OK gets the normal colour; any other code, including an unknown one,
                // shows the warning colour.
                case ErrorCode.Ret_OK:
                    ctrl.ForeColor = ConstDefine.normalForeColor;
                    break;
                default:
                    ctrl.ForeColor = ConstDefine.warningForeColor;
                    break;
            }
        }

        /// <summary>
        /// ボタンのActive制御関数
        /// </summary>
        /// <param name="ctrl">対象Button</param>
        /// <param name="enabled"> true:Active false:Inactive</param>
        public static void SetBtnEnabled(Control ctrl, bool enabled)
        {
            ctrl.Enabled = enabled;
        }

        /// <summary>
        /// PathSwitchTypeからパス切り替え方法文字列を取得する
        /// </summary>
        /// <param name="pathSwitchType">PathSwitchType</param>
        /// <returns>パス切り替え方法文字列</returns>
        public static string GetStringFromPathSwitchType(PathSwitchType pathSwitchType)
        {
            return (pathSwitchType.ToString());
        }

        /// <summary>
        /// SecurityTypeからセキュリティ文字列を取得する
        /// </summary>
        /// <param name="secType">SecurityType</param>
        /// <returns>セキュリティ文字列</returns>
        public static string GetStringFromSecurityType(SecurityType secType)
        {
            string strSecurity = secType.ToString();

            // Only WPA1 and WPA2 get a -PSK suffix; every other value shows its plain enum name.
            switch (secType)
            {
                case SecurityType.WPA1:
                    strSecurity = "WPA1-PSK";
                    break;
                case SecurityType.WPA2:
                    strSecurity = "WPA2-PSK";
                    break;
            }
            return (strSecurity);
        }

        /// <summary>
        /// EncriptionTypeから暗号化文字列を取得する
        /// </summary>
        /// <param name="encriptionType"></param>
        /// <returns></returns>
        public static string GetStringFromEncriptionType(EncriptionType encriptionType)
        {
            return (encriptionType.ToString());
        }

        /// <summary>
        /// ユーザーのタイプの文字列から一致のEnumを取得する
        /// </summary>
        /// <param name="strUserType"></param>
        /// <returns></returns>
        public static UserType GetUserTypeFromString(string strUserType)
        {
            // A string containing Engineer anywhere maps to Engineer. Everything else, including
            // an empty string from a missing reply line, maps to User.
            if (strUserType.Contains("Engineer") == true)
            {
                return (UserType.Engineer);
            }
            else
            {
                return (UserType.User);
            }
        }

        /// <summary>
        /// 作業モードの文字列から一致のEnumを取得する
        /// </summary>
        /// <param name="strWorkMode"></param>
        /// <returns></returns>
        public static WorkMode GetWorkModeFromString(string strWorkMode)
        {
            // OfflineMode anywhere in the text maps to EditMode; anything else, including an empty
            // string, gives DisplayMode.
            if (strWorkMode.Contains("OfflineMode") == true)
            {
                return (WorkMode.EditMode);
            }
            else
            {
                return (WorkMode.DisplayMode);
            }
        }

        /// <summary>
        /// WLANの冗長性の文字列から一致のEnumを取得する
        /// </summary>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <returns></returns>
        public static WLANInfor GetWLANInforFromString(string c1, string c2, string mark_NoWLAN)
        {
            // A side counts as absent when its text contains the no-WLAN mark. Both absent gives
            // None, both present gives Redundant, and exactly one present gives that side. An
            // empty value does not contain a non-empty mark, so a missing line counts as present.
            if ((c1.Contains(mark_NoWLAN) == true) &&
                (c2.Contains(mark_NoWLAN) == true))
            {
                return (WLANInfor.None);
            }
            else if ((c1.Contains(mark_NoWLAN) == false) &&
                (c2.Contains(mark_NoWLAN) == false))
            {
                return (WLANInfor.Redundant);
            }
            else if (c1.Contains(mark_NoWLAN) == true)
            {
                // c1 is marked absent here, so only C2 is present.
                return (WLANInfor.C2);
            }
            else if (c2.Contains(mark_NoWLAN) == true)
            {
                return (WLANInfor.C1);
            }
            else
            {
                return (WLANInfor.None);
            }
        }

        /// <summary>
        /// 文字列からEUI64のデータを取得する
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetEUI64FromString(string str)
        {
            string ret = "";
            for (var i = 0; i < str.Length; i++)
            {
                ret += str[i];
                // A colon follows every fourth character except the last. Sixteen characters
                // 0011223344556677 become 0011:2233:4455:6677, and a length not divisible by four
                // leaves a shorter final group.
                if (((i % 4) == 3) && (i != str.Length - 1))
                {
                    ret += ":";
                }
            }

            return (ret);
        }

        /// <summary>
        /// 文字列からワイヤレスアンテナのデータを取得する
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string GetAntennaStringFromBBR(string strValue)
        {
            string ret = "";
            float value;
            // Both antenna converters use float.TryParse and ToString with the current culture,
            // and both return an empty string when parsing fails. Device values are ten times the
            // GUI values, so 25 becomes 2.5 here.
            bool parseRet = float.TryParse(strValue, out value);
            if (parseRet == true)
            {
                ret = (value / 10).ToString();
            }

            return (ret);
        }

        /// <summary>
        /// 文字列からワイヤレスアンテナのデータを取得する
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string GetAntennaStringFromGUI(string strValue)
        {
            string ret = "";
            float value;
            bool parseRet = float.TryParse(strValue, out value);
            if (parseRet == true)
            {
                // This is the inverse of GetAntennaStringFromBBR: 2.5 becomes 25 for sending back
                // to the device.
                ret = (value * 10).ToString();
            }

            return (ret);
        }

        /// <summary>
        /// 接続が切れた場合、このExeを再起動する
        /// </summary>
        public static void ReLogIn()
        {
            // The new instance must be started before Environment.Exit, which ends this process so
            // no code after the call runs.
            System.Diagnostics.Process.Start(Application.ExecutablePath);
            System.Environment.Exit(0);
        }
    }
}
