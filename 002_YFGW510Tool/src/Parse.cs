/*
 * Turns text replies from the gateway console into error codes and data structures. Status parsers
 * test a reply for fixed message texts with Contains. Each either defaults to success or defaults
 * to a failure code that only a success text clears. Field parsers split a reply into lines, take
 * the text after key markers through GetStringFromValue, and fill a caller's struct passed by ref,
 * converting numbers to enums with byte.Parse and to display form with GUIMethod. The class holds
 * no state beyond its constant markers, so the parsers can be called in any order.
 */
using System;

namespace YFGW510Tool
{
    /// <summary>
    /// YFGW510からデータを解析するクラス
    /// </summary>
    public class Parse
    {
        /// <summary>
        /// Status markers are matched with Contains anywhere in a reply, so each must match the
        /// device's message character for character. Otherwise the check falls to its default
        /// result.
        /// </summary>
        private const string mark_NeedToLogIn = "Welcome to YFGW510";
        private const string mark_LogInOverMaxTimes = "Continuely three times login error, you are forbidded for 30 minutes!";
        private const string mark_510IsFirbidded = "Engineer login timeout, and this machine was firbidded!";
        private const string mark_IsTelnetUsing = "the TELNET user is maintenacing this YFGW510! Please retry later";
        private const string mark_LogInFaied = "Your password is error!";
        private const string mark_NeedToChangePasswd = "First time login, Please change your password!";
        private const string mark_ChangePwdOK = "Password changed successfully";
        /// <summary>
        /// Field markers include the trailing " : ", so the separator is not part of the extracted
        /// value.
        /// </summary>
        private const string mark_DevTag = "devtag : ";
        private const string mark_Passwd = "pwd : ";
        private const string mark_LANMac = "LAN MAC address is : ";
        private const string mark_WLANC1Mac = "WLAN C1 MAC address is : ";
        private const string mark_WLANC2Mac = "WLAN C2 MAC address is : ";
        private const string mark_ICLMac = "Instrument MAC address is : ";
        private const string mark_WLANC1_SSID = "c1_apssid : ";
        private const string mark_WLANC1_Security = "c1_sectype : ";
        private const string mark_WLANC1_Encription = "c1_enctype : ";
        private const string mark_WLANC1_NetworkKey = "c1_netkey : ";
        private const string mark_WLANC1_Band = "c1_band : ";
        private const string mark_WLANC1_Channel = "c1_channel : ";
        private const string mark_WLANC1_DataRate = "c1_datarate : ";
        private const string mark_WLANC2_SSID = "c2_apssid : ";
        private const string mark_WLANC2_Security = "c2_sectype : ";
        private const string mark_WLANC2_Encription = "c2_enctype : ";
        private const string mark_WLANC2_NetworkKey = "c2_netkey : ";
        private const string mark_WLANC2_Band = "c2_band : ";
        private const string mark_WLANC2_Channel = "c2_channel : ";
        private const string mark_WLANC2_DataRate = "c2_datarate : ";
        private const string mark_Iniport = "iniport : ";
        private const string mark_PathSwitch = "pathswitch : ";
        private const string mark_Hysteresis = "wlan hysteresis : ";
        private const string mark_ISA_Gain = "isaatngain : ";
        private const string mark_ISA_Loss = "isacblloss : ";
        private const string mark_ISA_EIRP = "isamaxeirp : ";
        /// <summary>
        /// Antenna gain, cable loss and max EIRP are read for ISA100 and for each WLAN module on
        /// both bands, then scaled by GetAntennaStringFromBBR.
        /// </summary>
        private const string mark_WLANC1_2_4_Gain = "c1_atngain_2p4g : ";
        private const string mark_WLANC1_2_4_Loss = "c1_cblloss_2p4g : ";
        private const string mark_WLANC1_2_4_EIRP = "c1_maxeirp_2p4g : ";
        private const string mark_WLANC1_5_Gain = "c1_atngain_5g : ";
        private const string mark_WLANC1_5_Loss = "c1_cblloss_5g : ";
        private const string mark_WLANC1_5_EIRP = "c1_maxeirp_5g : ";
        private const string mark_WLANC2_2_4_Gain = "c2_atngain_2p4g : ";
        private const string mark_WLANC2_2_4_Loss = "c2_cblloss_2p4g : ";
        private const string mark_WLANC2_2_4_EIRP = "c2_maxeirp_2p4g : ";
        private const string mark_WLANC2_5_Gain = "c2_atngain_5g : ";
        private const string mark_WLANC2_5_Loss = "c2_cblloss_5g : ";
        private const string mark_WLANC2_5_EIRP = "c2_maxeirp_5g : ";
        private const string mark_Vendor = "vendorid : ";
        private const string mark_Model = "modelid : ";
        private const string mark_EUI64 = "serialNo : ";
        private const string mark_FwVer = "Firmware Main Rev : ";
        private const string mark_CPUFwVer = "CPU Firmware Rev : ";
        private const string mark_ISAFwVer = "ISA100 Firmware Rev : ";
        /// <summary>
        /// The WLANC1 and WLANC2 firmware markers are read for version display and also by
        /// ParseWLANInfor to decide which WLAN modules exist.
        /// </summary>
        private const string mark_WLANC1FwVer = "WLANC1 Firmware Rev : ";
        private const string mark_WLANC2FwVer = "WLANC2 Firmware Rev : ";
        private const string mark_FPGAVer = "FPGA Rev : ";
        private const string mark_HwVer = "Hardware Rev : ";
        private const string mark_CPLDVer = "CPLD Rev : ";
        private const string mark_SetInitOK = "Set init successfully";
        private const string mark_SetInitNG = "Failed to set init";
        private const string mark_GetUserTypeNG = "Can't get current user type";
        private const string mark_UserType = "Current user type is : ";
        private const string mark_GetWorkModeNG = "Can't get current work mode";
        private const string mark_WorkMode = "Current work mode is : ";
        private const string mark_InitPwdOK = "Password initialized successfully.";
        private const string mark_StartBOOTPOK = "Waiting for firmware download";
        private const string mark_SaveOK = "Successfully saved the new configuration to flash";
        private const string mark_LogOutOK = "Logged out";
        /// <summary>
        /// Firmware revision text containing this mark means that WLAN module is absent.
        /// </summary>
        private const string mark_NoWLAN = "-";
        /// <summary>
        /// Replies are split on carriage return and line feed with empty entries removed, so a CRLF
        /// pair yields no blank line.
        /// </summary>
        private static readonly char[] SepCharacters = { '\x0d', '\r', '\n' };

        /// <summary>
        /// 値から指定のマーク文字列の文字列を取得する
        /// </summary>
        /// <param name="value">検索対象の値</param>
        /// <param name="mark">マーク文字列</param>
        /// <returns>検索結果</returns>
        private static string GetStringFromValue(string value, string mark)
        {
            // Returns an empty string when no line contains the mark; otherwise only the first
            // such line is used.
            string ret = "";
            // Splitting first means a mark is matched only within one line, never across a line
            // break.
            string[] strlist = value.Split(SepCharacters,
                StringSplitOptions.RemoveEmptyEntries);

            foreach (string str in strlist)
            {
                if (str.Contains(mark) == true)
                {
                    // Takes everything from index mark.Length, which is the text after the mark
                    // when the line starts with it. For example, "devtag : GW01" with "devtag : "
                    // gives "GW01".
                    ret = str.Substring(mark.Length);
                    break;
                }
            }

            return (ret);
        }

        /// <summary>
        /// YFGW510にログインする時の返信文字列を解析します
        /// </summary>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseLogIn(string value)
        {
            int ret = ErrorCode.Ret_OK;

            // Checked before the change-password text, so a reply holding both returns
            // Ret_LogInNG, a rejected password; Ret_NeedToChangePasswd is a forced first-time
            // change, and any other reply counts as logged in.
            if (value.Contains(mark_LogInFaied) == true)
            {
                ret = ErrorCode.Ret_LogInNG;
            }
            else if (value.Contains(mark_NeedToChangePasswd) == true)
            {
                ret = ErrorCode.Ret_NeedToChangePasswd;
            }
            return (ret);
        }

        /// <summary>
        /// YFGW510のログインパスワードを変更する時の返信文字列を解析します
        /// </summary>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseChangePwd(string value)
        {
            // Failure is the default; only the exact success text gives Ret_OK.
            int ret = ErrorCode.Ret_ChangePassedFailed;

            if (value.Contains(mark_ChangePwdOK) == true)
            {
                ret = ErrorCode.Ret_OK;
            }

            return (ret);
        }

        /// <summary>
        /// YFGW510のバックボーンIFの情報を解析します
        /// </summary>
        /// <param name="data">返信の解析されたデータ</param>
        /// <param name="value_getInit">返信のInitの文字列</param>
        /// <param name="value_getLANMac">返信のLAN MACの文字列</param>
        /// <param name="value_getWLANMac">返信のWLAN MACの文字列</param>
        /// <param name="value_getICLMac">返信のInstrument MACの文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseBackboneIF(ref BackboneIFData data, string value_getInit,
            string value_getLANMac, string value_getWLANMac, string value_getICLMac)
        {
            // The result code is never changed here; a missing field leaves its member as an empty
            // string.
            int ret = ErrorCode.Ret_OK;

            // The device tag and password both come from the init reply.
            data.devTag = GetStringFromValue(value_getInit, mark_DevTag);
            data.passwd = GetStringFromValue(value_getInit, mark_Passwd);
            // An empty pwd value, whether reported empty or absent from the reply, sets
            // defaultPasswdOn.
            if (data.passwd == "")
            {
                data.defaultPasswdOn = true;
            }
            else
            {
                data.defaultPasswdOn = false;
            }
            data.macAddr_LAN = GetStringFromValue(value_getLANMac, mark_LANMac);
            // Both WLAN MAC addresses come from the same reply, told apart by their C1 and C2
            // markers.
            data.macAddr_WLAN1 = GetStringFromValue(value_getWLANMac, mark_WLANC1Mac);
            data.macAddr_WLAN2 = GetStringFromValue(value_getWLANMac, mark_WLANC2Mac);
            data.macAddr_ICL = GetStringFromValue(value_getICLMac, mark_ICLMac);

            return (ret);
        }

        /// <summary>
        /// YFGW510Initコマンドを実行する時の返信文字列を解析します
        /// </summary>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseSetInit(string value)
        {
            int ret = ErrorCode.Ret_OK;

            // Only the explicit failure text gives Ret_SaveNG; any other reply, including an empty
            // one, counts as success.
            if (value.Contains(mark_SetInitNG) == true)
            {
                ret = ErrorCode.Ret_SaveNG;
            }

            return (ret);
        }

        /// <summary>
        /// YFGW510のバックボーンIFのWLANC1の情報を解析します
        /// </summary>
        /// <param name="data">返信の解析されたデータ</param>
        /// <param name="retValue">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseWLANC1(ref WLANData data, string retValue)
        {
            // Each numeric field is parsed as a byte and cast to its enum. A missing field gives
            // byte.Parse an empty string, which throws FormatException, and a value above 255
            // throws OverflowException instead of returning an error code.
            int ret = ErrorCode.Ret_OK;

            data.SSID = GetStringFromValue(retValue, mark_WLANC1_SSID);
            // The enum cast accepts any byte, so a number with no named member still becomes a
            // value of the enum.
            data.security = (SecurityType)byte.Parse(GetStringFromValue(retValue, mark_WLANC1_Security));
            data.encription = (EncriptionType)byte.Parse(GetStringFromValue(retValue, mark_WLANC1_Encription));
            data.networkKey = GetStringFromValue(retValue, mark_WLANC1_NetworkKey);
            data.band = (BandType)byte.Parse(GetStringFromValue(retValue, mark_WLANC1_Band));
            data.channel = (ChannelType)byte.Parse(GetStringFromValue(retValue, mark_WLANC1_Channel));
            data.dataRate = (DataRateType)byte.Parse(GetStringFromValue(retValue, mark_WLANC1_DataRate));
            return (ret);
        }

        /// <summary>
        /// YFGW510のバックボーンIFのWLANC2の情報を解析します
        /// </summary>
        /// <param name="data">返信の解析されたデータ</param>
        /// <param name="retValue">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseWLANC2(ref WLANData data, string retValue)
        {
            // Mirrors ParseWLANC1 field for field using the c2_ markers.
            int ret = ErrorCode.Ret_OK;

            data.SSID = GetStringFromValue(retValue, mark_WLANC2_SSID);
            data.security = (SecurityType)byte.Parse(GetStringFromValue(retValue, mark_WLANC2_Security));
            data.encription = (EncriptionType)byte.Parse(GetStringFromValue(retValue, mark_WLANC2_Encription));
            data.networkKey = GetStringFromValue(retValue, mark_WLANC2_NetworkKey);
            data.band = (BandType)byte.Parse(GetStringFromValue(retValue, mark_WLANC2_Band));
            data.channel = (ChannelType)byte.Parse(GetStringFromValue(retValue, mark_WLANC2_Channel));
            data.dataRate = (DataRateType)byte.Parse(GetStringFromValue(retValue, mark_WLANC2_DataRate));
            return (ret);
        }

        /// <summary>
        /// YFGW510のバックボーンIFのWLAN冗長性の情報を解析します
        /// </summary>
        /// <param name="data">返信の解析されたデータ</param>
        /// <param name="retValue">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseWLANRedundancy(ref WLANRedundancyData data, string retValue)
        {
            int ret = ErrorCode.Ret_OK;

            // The initial port and path-switch fields follow the same byte-to-enum rule as the
            // WLAN parsers and throw the same way when missing.
            data.initialPort = (WLANPortType)byte.Parse(GetStringFromValue(retValue, mark_Iniport));
            data.pathSwitch = (PathSwitchType)byte.Parse(GetStringFromValue(retValue, mark_PathSwitch));
            // Hysteresis is kept as raw text with no conversion.
            data.hysteresis = GetStringFromValue(retValue, mark_Hysteresis);
            return (ret);
        }

        /// <summary>
        /// YFGW510のバックボーンIFのアンテナの情報を解析します
        /// </summary>
        /// <param name="data">返信の解析されたデータ</param>
        /// <param name="retValue">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseAntenna(ref AntennaData data, string retValue)
        {
            int ret = ErrorCode.Ret_OK;

            // Unlike the WLAN parsers, a missing or non-numeric field here becomes an empty string
            // instead of throwing, because GetAntennaStringFromBBR uses TryParse.
            data.ISA100.antennaGain = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_ISA_Gain));
            data.ISA100.cableLoss = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_ISA_Loss));
            data.ISA100.maxEIRP = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_ISA_EIRP));

            // Each WLAN module has separate 2.4 GHz and 5 GHz sets of the same three values.
            data.WLANC1_2_4.antennaGain = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC1_2_4_Gain));
            data.WLANC1_2_4.cableLoss = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC1_2_4_Loss));
            data.WLANC1_2_4.maxEIRP = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC1_2_4_EIRP));

            data.WLANC1_5.antennaGain = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC1_5_Gain));
            data.WLANC1_5.cableLoss = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC1_5_Loss));
            data.WLANC1_5.maxEIRP = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC1_5_EIRP));

            data.WLANC2_2_4.antennaGain = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC2_2_4_Gain));
            data.WLANC2_2_4.cableLoss = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC2_2_4_Loss));
            data.WLANC2_2_4.maxEIRP = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC2_2_4_EIRP));

            data.WLANC2_5.antennaGain = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC2_5_Gain));
            data.WLANC2_5.cableLoss = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC2_5_Loss));
            data.WLANC2_5.maxEIRP = GUIMethod.GetAntennaStringFromBBR(GetStringFromValue(retValue, mark_WLANC2_5_EIRP));
            return (ret);
        }

        /// <summary>
        /// YFGW510のバージョン情報を解析します
        /// </summary>
        /// <param name="data">返信の解析されたデータ</param>
        /// <param name="value_getoptinfo">返信のgetoptinfoの文字列</param>
        /// <param name="value_getrevinfo">返信のgetrevinfoの文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseVersionInfor(ref VersionInforData data, string value_getoptinfo, string value_getrevinfo)
        {
            int ret = ErrorCode.Ret_OK;

            // Vendor, model and serial come from the option-info reply; the firmware revisions
            // come from the revision-info reply.
            data.vendor = GetStringFromValue(value_getoptinfo, mark_Vendor);
            data.model = GetStringFromValue(value_getoptinfo, mark_Model);
            // The serial number is regrouped with a colon after every four characters by
            // GUIMethod.GetEUI64FromString.
            data.EUI64 = GUIMethod.GetEUI64FromString(GetStringFromValue(value_getoptinfo, mark_EUI64));
            data.fwVersion = GetStringFromValue(value_getrevinfo, mark_FwVer);
            data.CPUFwVersion = GetStringFromValue(value_getrevinfo, mark_CPUFwVer);
            data.ISAFwVersion = GetStringFromValue(value_getrevinfo, mark_ISAFwVer);
            data.WLANC1FwVersion = GetStringFromValue(value_getrevinfo, mark_WLANC1FwVer);
            data.WLANC2FwVersion = GetStringFromValue(value_getrevinfo, mark_WLANC2FwVer);

            return (ret);
        }

        /// <summary>
        /// YFGW510のバックボーンIFの現在のユーザーのタイプを解析します
        /// </summary>
        /// <param name="userType">返信の解析されたデータ</param>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseUserType(ref UserType userType, string value)
        {
            int ret = ErrorCode.Ret_OK;

            // The failure text takes precedence over parsing. On failure the caller's userType is
            // left untouched.
            if (value.Contains(mark_GetUserTypeNG) == true)
            {
                ret = ErrorCode.Ret_GetUserTypeNG;
            }
            else
            {
                string retValue = GetStringFromValue(value, mark_UserType);
                // A missing user-type line gives an empty string, which maps to UserType.User.
                userType = GUIMethod.GetUserTypeFromString(retValue);
            }

            return (ret);
        }

        /// <summary>
        /// YFGW510のバックボーンIFの現在の作業モードを解析します
        /// </summary>
        /// <param name="workMode">返信の解析されたデータ</param>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseWorkMode(ref WorkMode workMode, string value)
        {
            int ret = ErrorCode.Ret_OK;

            // On the failure text the ref value keeps what the caller passed in.
            if (value.Contains(mark_GetWorkModeNG) == true)
            {
                ret = ErrorCode.Ret_GetWorkModeNG;
            }
            else
            {
                string retValue = GetStringFromValue(value, mark_WorkMode);
                // A missing work-mode line gives an empty string, which maps to
                // WorkMode.DisplayMode.
                workMode = GUIMethod.GetWorkModeFromString(retValue);
            }

            return (ret);
        }

        /// <summary>
        /// YFGW510のバックボーンIFのWLANの構成の情報を解析します
        /// </summary>
        /// <param name="wlanInfor">返信の解析されたデータ</param>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseWLANInfor(ref WLANInfor wlanInfor, string value)
        {
            int ret = ErrorCode.Ret_OK;
            // Reads the WLANC1 and WLANC2 firmware revisions. For example, c1 "-" with a revision
            // number for c2 gives WLANInfor.C2. A reply lacking both lines gives Redundant,
            // because empty values do not contain the mark.
            string c1_value = GetStringFromValue(value, mark_WLANC1FwVer);
            string c2_value = GetStringFromValue(value, mark_WLANC2FwVer);
            wlanInfor = GUIMethod.GetWLANInforFromString(c1_value, c2_value, mark_NoWLAN);

            return (ret);
        }

        /// <summary>
        /// YFGW510の初期パスワードの情報を解析します
        /// </summary>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseInitPwd(string value)
        {
            // Failure is the default; only the success text gives Ret_OK.
            int ret = ErrorCode.Ret_InitPwdNG;

            if (value.Contains(mark_InitPwdOK) == true)
            {
                ret = ErrorCode.Ret_OK;
            }

            return (ret);
        }

        /// <summary>
        /// YFGW510のBootP待機の情報を解析します
        /// </summary>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseStartBOOTP(string value)
        {
            // Failure is the default; only the firmware-download wait text gives Ret_OK.
            int ret = ErrorCode.Ret_StartBOOTPNG;

            if (value.Contains(mark_StartBOOTPOK) == true)
            {
                ret = ErrorCode.Ret_OK;
            }

            return (ret);
        }

        /// <summary>
        /// Classifies a console banner: Ret_NeedToReLogIn login prompt, Ret_LogInOverMaxTimes
        /// locked after repeated login failures, Ret_510IsFirbidded locked after engineer timeout,
        /// Ret_IsTelnetUsing busy with a Telnet session, Ret_OK none of these. The first match in
        /// this order wins.
        /// </summary>
        public static int Parse510Status(string value)
        {
            int ret = ErrorCode.Ret_OK;

            if (value.Contains(mark_NeedToLogIn) == true)
            {
                ret = ErrorCode.Ret_NeedToReLogIn;
            }
            else if (value.Contains(mark_LogInOverMaxTimes) == true)
            {
                ret = ErrorCode.Ret_LogInOverMaxTimes;
            }
            else if (value.Contains(mark_510IsFirbidded) == true)
            {
                ret = ErrorCode.Ret_510IsFirbidded;
            }
            else if (value.Contains(mark_IsTelnetUsing) == true)
            {
                ret = ErrorCode.Ret_IsTelnetUsing;
            }

            return (ret);
        }

        /// <summary>
        /// YFGW510の保存情報を解析します
        /// </summary>
        /// <param name="value">返信の文字列</param>
        /// <returns>解析の結果(0:成功 !0:エラーコード)</returns>
        public static int ParseSave(string value)
        {
            // Shares Ret_SaveNG with a failed set-init. Only the saved-to-flash text gives Ret_OK.
            int ret = ErrorCode.Ret_SaveNG;

            if (value.Contains(mark_SaveOK) == true)
            {
                ret = ErrorCode.Ret_OK;
            }

            return (ret);
        }
    }
}
