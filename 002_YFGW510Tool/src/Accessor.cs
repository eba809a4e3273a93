/*
 * Drives a gateway device over one serial connection, using carriage-return-terminated text
 * commands plus two-byte binary status and logout requests. Each public method builds a command,
 * sends it through a SendCommand overload, and passes the reply to a matching Parse method. Each
 * step runs only while the previous one returned ErrorCode.Ret_OK, so the first failure code is
 * what the caller gets back. Most commands first send a binary status request, so a device whose
 * status does not parse as Ret_OK stops the command before its text is written. Every method
 * returns an int code and leaves the last raw reply in retValue.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    /// <summary>
    /// ゲートウェイ510を操作するためのクラスです。
    /// </summary>
    public class Accessor
    {
        #region Constant

        #region Status

        /// <summary>
        /// Binary logout request. LogOut writes it through the byte-array Write overload, so
        /// endCharacter_Send is not appended here, and only its first byte is logged.
        /// </summary>
        private static readonly byte[] command_logOut = new byte[] { 0x02, 0x0D };
        /// <summary>
        /// Binary status request sent by Get510Status before most text commands. Like the logout
        /// bytes, it goes through the byte-array Write, not the string path that appends
        /// endCharacter_Send.
        /// </summary>
        private static readonly byte[] command_get510Status = new byte[] { 0x03, 0x0D };

        #endregion Status

        /// <summary>
        /// SendCommand appends this to every text command and to the logged copy of it. The binary
        /// requests above do not get it in this class.
        /// </summary>
        private const char endCharacter_Send = '\r';

        #region Command

        /// <summary>
        /// Read-only commands. The getinit reply feeds the BackboneIF, WLAN, WLANRedundancy and
        /// Antenna getters. Each getter sends getinit again and has a different Parse method read
        /// its own part.
        /// </summary>
        private const string command_getInit = "getinit";
        private const string command_getLANMac = "getlanmac";
        private const string command_getWLANMac = "getwlanmac";
        private const string command_getICLMac = "geticlmac";
        private const string command_getoptinfo = "getoptinfo";
        private const string command_getlanmac = "getlanmac";
        private const string command_getrevinfo = "getrevinfo";
        /// <summary>
        /// Each format string has a single {0} that string.Format fills with the caller's text or
        /// number as given. A value containing spaces therefore becomes several words on the
        /// command line, since nothing here quotes or checks it.
        /// </summary>
        private const string command_setDevTag = "setinit devtag {0}";
        private const string command_setPasswd = "setinit pwd {0}";
        private const string command_setWLANC1_SSID = "setinit c1_apssid {0}";
        private const string command_setWLANC1_NetworkKey = "setinit c1_netkey {0}";
        private const string command_setWLANC1_Band = "setinit c1_band {0}";
        private const string command_setWLANC1_Channel = "setinit c1_channel {0}";
        private const string command_setWLANC1_DataRate = "setinit c1_datarate {0}";
        private const string command_setWLANC2_SSID = "setinit c2_apssid {0}";
        private const string command_setWLANC2_NetworkKey = "setinit c2_netkey {0}";
        private const string command_setWLANC2_Band = "setinit c2_band {0}";
        private const string command_setWLANC2_Channel = "setinit c2_channel {0}";
        private const string command_setWLANC2_DataRate = "setinit c2_datarate {0}";
        private const string command_setInitPort = "setinit iniport {0}";
        private const string command_setHysteresis = "setinit hysteresis {0}";
        private const string command_setISA_Gain = "setinit isaatngain {0}";
        private const string command_setISA_Loss = "setinit isacblloss {0}";
        private const string command_setISA_EIRP = "setinit isamaxeirp {0}";
        /// <summary>
        /// Antenna settings for each link and band. The SetAntenna methods pick one of these by
        /// AntennaType, and the ISA entries above cover the AntennaType.ISA100 case.
        /// </summary>
        private const string command_setWLANC1_2_4_Gain = "setinit c1_atngain_2p4g {0}";
        private const string command_setWLANC1_2_4_Loss = "setinit c1_cblloss_2p4g {0}";
        private const string command_setWLANC1_2_4_EIRP = "setinit c1_maxeirp_2p4g {0}";
        private const string command_setWLANC1_5_Gain = "setinit c1_atngain_5g {0}";
        private const string command_setWLANC1_5_Loss = "setinit c1_cblloss_5g {0}";
        private const string command_setWLANC1_5_EIRP = "setinit c1_maxeirp_5g {0}";
        private const string command_setWLANC2_2_4_Gain = "setinit c2_atngain_2p4g {0}";
        private const string command_setWLANC2_2_4_Loss = "setinit c2_cblloss_2p4g {0}";
        private const string command_setWLANC2_2_4_EIRP = "setinit c2_maxeirp_2p4g {0}";
        private const string command_setWLANC2_5_Gain = "setinit c2_atngain_5g {0}";
        private const string command_setWLANC2_5_Loss = "setinit c2_cblloss_5g {0}";
        private const string command_setWLANC2_5_EIRP = "setinit c2_maxeirp_5g {0}";
        /// <summary>
        /// ChangePasswd uses this only when isFirstChange is false. On a first change the bare
        /// password is sent instead.
        /// </summary>
        private const string command_changePasswd = "changeuserpwd {0}";
        private const string command_getUsetType = "getusertype";
        private const string command_getWorkMode = "getworkmode";
        /// <summary>
        /// ChangeMode maps WorkMode.EditMode to offline and WorkMode.DisplayMode to online.
        /// </summary>
        private const string command_changeToEditMode = "offline";
        private const string command_changeToDisplayMode = "online";
        private const string command_restart = "reset";
        private const string command_initPwd = "inituserpwd";
        private const string command_startBOOTP = "updatesoft";
        private const string command_save = "save";
        private const string command_logout = "logout";

        #endregion Command

        #endregion Constant

        #region Makers

        /// <summary>
        /// The single connection shared by every command method. It is created in the constructor
        /// and retargeted through PortName.
        /// </summary>
        private SerialComm serialComm;

        #region Constructor

        /// <summary>
        /// Only constructs the SerialComm for the given port name. No I/O happens until Open is
        /// called.
        /// </summary>
        public Accessor(string portName)
        {
            serialComm = new SerialComm(portName);
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Both accessors pass straight through to serialComm, so the port name lives only there.
        /// </summary>
        public string PortName
        {
            get
            {
                return serialComm.PortName;
            }
            set
            {
                serialComm.PortName = value;
            }
        }

        #endregion Properties

        #region Public Method

        /// <summary>
        /// Returns SerialComm.Open's result unchanged. All command methods then write and read
        /// through this same serialComm.
        /// </summary>
        public bool Open()
        {
            return serialComm.Open();
        }

        #region SendCommand

        /// <summary>
        /// Default shorthand used by most getters. It uses ConstDefine.maxTimesForCommon as the
        /// read count, turns the status probe on, and logs the command in clear.
        /// </summary>
        private int SendCommand(string command, ref string retValue)
        {
            int retCode = this.SendCommand(command, ConstDefine.maxTimesForCommon, ref retValue, true);
            return (retCode);
        }

        /// <summary>
        /// Same as the shorthand but with a caller-chosen read count. ChangeMode and Restart use it
        /// to pass their larger ConstDefine counts.
        /// </summary>
        private int SendCommand(string command, int maxReadTimes, ref string retValue)
        {
            int retCode = this.SendCommand(command, maxReadTimes, ref retValue, true);
            return (retCode);
        }

        /// <summary>
        /// Core send path: optional status probe, then write, then read. Each step runs only if the
        /// previous one returned Ret_OK, so the returned code is the first failure and retValue
        /// holds the last reply received before it.
        /// </summary>
        private int SendCommand(string command, int maxReadTimes, ref string retValue,
            bool needToGet510Status, bool isSecret = false)
        {
            // Starts at Ret_OK so that, when the probe is skipped (as in LogIn), the write still
            // happens.
            int retCode = ErrorCode.Ret_OK;

            if (needToGet510Status)
            {
                // The probe's reply lands in retValue. If the probe fails, the caller therefore
                // sees the status reply, not a reply to the command.
                retCode = this.Get510Status(ref retValue);
            }

            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = serialComm.Write(command + endCharacter_Send);
                // When isSecret is true the log shows a fixed "********" in place of the command,
                // so neither the password nor its length is logged. This line runs whether or not
                // the write succeeded.
                Logger.Putlog("GUI send:" + (isSecret ? "********" : command) + endCharacter_Send, LogLevel.Detail);
            }

            if (retCode == ErrorCode.Ret_OK)
            {
                // maxReadTimes goes through to SerialComm.Read unchanged. The reply replaces
                // whatever the probe left in retValue.
                retCode = serialComm.Read(ref retValue, maxReadTimes);
                Logger.Putlog("GUI receive:" + retValue, LogLevel.Detail);
            }

            return (retCode);
        }

        #endregion SendCommand

        #region Status

        /// <summary>
        /// Sends the two-byte binary status request and returns the code from Parse510Status, so a
        /// reply that parses as anything other than Ret_OK stops any command that asked for the
        /// probe.
        /// </summary>
        public int Get510Status(ref string retValue)
        {
            // This initial value is overwritten by the write result on the next step.
            int retCode = ErrorCode.Ret_OK;

            byte[] sendData = command_get510Status;
            retCode = serialComm.Write(sendData);
            // Logs only the first byte, formatted as a decimal number by byte.ToString. For this
            // request sendData[0] is 0x03, so the log reads "GUI send:3".
            Logger.Putlog("GUI send:" + sendData[0].ToString(), LogLevel.Detail);
            if (retCode == ErrorCode.Ret_OK)
            {
                // Uses the Read overload without a count, unlike SendCommand, so SerialComm's own
                // default applies here.
                retCode = serialComm.Read(ref retValue);
                Logger.Putlog("GUI receive:" + retValue, LogLevel.Detail);

                if (retCode == ErrorCode.Ret_OK)
                {
                    // The parse result replaces Ret_OK. Codes other than Ret_OK stop the calling
                    // command, though LogOut also accepts Ret_NeedToReLogIn.
                    retCode = Parse.Parse510Status(retValue);
                }
            }

            return (retCode);
        }

        #endregion Status

        #region LogIn/LogOut

        /// <summary>
        /// Ends any current session, then sends the password as a bare line with no command word.
        /// It skips the status probe and masks the password in the log, and ParseLogIn judges the
        /// reply. Example: if the status parses as Ret_NeedToReLogIn, LogOut still sends the logout
        /// bytes and, if that read succeeds, the password goes out next.
        /// </summary>
        public int LogIn(string passwd, ref string retValue)
        {
            // LogOut's result gates everything after it. A status code other than Ret_OK or
            // Ret_NeedToReLogIn is returned as is, and no password is sent.
            int retCode = this.LogOut(ref retValue);

            if (retCode == ErrorCode.Ret_OK)
            {
                // false skips Get510Status, because LogOut has just probed and logged out. true
                // masks the password in the log.
                retCode = this.SendCommand(passwd, ConstDefine.maxTimesForCommon, ref retValue, false, true);
            }

            if (retCode == ErrorCode.Ret_OK)
            {
                // Only ParseLogIn's verdict tells a caller whether the password was accepted. A
                // Ret_OK from SendCommand only means a reply was read.
                retCode = Parse.ParseLogIn(retValue);
            }

            return (retCode);
        }

        /// <summary>
        /// The logout bytes are sent when the status is Ret_OK or Ret_NeedToReLogIn. Any other
        /// status code is returned unchanged, the write and read are skipped, and LogIn then stops.
        /// </summary>
        private int LogOut(ref string retValue)
        {
            // Runs the same status probe as other commands but acts on more of its codes, as
            // described above.
            int retCode = this.Get510Status(ref retValue);

            if (retCode == ErrorCode.Ret_OK ||
                retCode == ErrorCode.Ret_NeedToReLogIn)
            {
                byte[] sendData = command_logOut;
                retCode = serialComm.Write(sendData);
                Logger.Putlog("GUI send:" + sendData[0].ToString(), LogLevel.Detail);
            }

            // Skipped when the write failed or when the status was neither accepted code. In both
            // cases retCode is already not Ret_OK here.
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = serialComm.Read(ref retValue);
                Logger.Putlog("GUI receive:" + retValue, LogLevel.Detail);
            }
            return (retCode);
        }

        #endregion LogIn/LogOut

        #region Common for method

        /// <summary>
        /// setinitコマンド
        /// </summary>
        private int SetInit(string commandText, ref string retValue, bool isSecret = false)
        {
            // Shared by every setinit-based setter. It probes status, sends the formatted line,
            // and lets ParseSetInit turn the reply into the returned code. isSecret is set by the
            // password and network-key setters.
            int retCode = ErrorCode.Ret_OK;

            retCode = this.SendCommand(commandText, ConstDefine.maxTimesForCommon, ref retValue, true, isSecret);
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseSetInit(retValue);
            }

            return (retCode);
        }
        #endregion Common for method

        #region RS232

        #region Settings

        #region BackboneIF

        /// <summary>
        /// Sends getinit, getlanmac, getwlanmac and geticlmac in that order, each only after the
        /// previous one succeeded. Each reply is kept in its own local because the parser needs all
        /// four.
        /// </summary>
        public int GetInfor_BackboneIF(ref BackboneIFData data, ref string retValue)
        {
            string initReply = "", lanMacReply = "", wlanMacReply = "", iclMacReply = "";
            
            // コマンド送信
            int retCode = this.SendCommand(command_getInit, ref initReply);
            // retValue is overwritten after each step. On failure it therefore holds the reply of
            // the step that stopped, or the status reply if the probe failed.
            retValue = initReply;

            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = this.SendCommand(command_getLANMac, ref lanMacReply);
                retValue = lanMacReply;
            }
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = this.SendCommand(command_getWLANMac, ref wlanMacReply);
                retValue = wlanMacReply;
            }
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = this.SendCommand(command_getICLMac, ref iclMacReply);
                retValue = iclMacReply;
            }

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                // Runs only when all four sends succeeded. Replies are passed in the order the
                // commands were sent.
                retCode = Parse.ParseBackboneIF(ref data, initReply, lanMacReply, wlanMacReply, iclMacReply);
            }

            return (retCode);
        }

        /// <summary>
        /// devTag is inserted unchanged, with no length or character check in this method.
        /// </summary>
        public int SetDevTag(string devTag, ref string retValue)
        {
            // setinitコマンド
            string commandText = string.Format(command_setDevTag, devTag);
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }

        /// <summary>
        /// Passes isSecret so the new password is masked in the log.
        /// </summary>
        public int SetPasswd(string pwd, ref string retValue)
        {
            // setinitコマンド
            string commandText = string.Format(command_setPasswd, pwd);
            int retCode = SetInit(commandText, ref retValue, true);

            return (retCode);
        }

        /// <summary>
        /// Both forms run with the status probe on and the log masked, and ParseChangePwd judges
        /// the reply. The first-change form sends the password alone, as LogIn does.
        /// </summary>
        public int ChangePasswd(bool isFirstChange, string pwd, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            if (isFirstChange == true)
            {
                commandText = pwd;
            }
            else
            {
                commandText = string.Format(command_changePasswd, pwd);
            }

            // コマンド送信
            int retCode = this.SendCommand(commandText, ConstDefine.maxTimesForCommon, ref retValue, true, true);

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseChangePwd(retValue);
            }

            return (retCode);
        }
        #endregion BackboneIF
        #region WLAN

        /// <summary>
        /// One getinit reply holds the settings for both links, and portType only selects which
        /// part gets parsed. Any other port value returns Ret_OK without touching data.
        /// </summary>
        public int GetInfor_WLAN(ref WLANData data, WLANPortType portType, ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_getInit, ref retValue);

            // パース
            if(retCode == ErrorCode.Ret_OK)
            {
                switch (portType)
                {
                    case WLANPortType.WLANC1:
                        // Parses the same getinit reply, reading only the WLANC1 part into data.
                        retCode = Parse.ParseWLANC1(ref data, retValue);
                        break;
                    case WLANPortType.WLANC2:
                        retCode = Parse.ParseWLANC2(ref data, retValue);
                        break;
                    default:
                        break;
                }
            }

            return (retCode);
        }

        /// <summary>
        /// If portType is neither WLANC1 nor WLANC2, commandText stays empty and an empty line is still
        /// sent through SetInit; the same holds for the other per-port and per-antenna setters
        /// below.
        /// </summary>
        public int SetWLAN_SSID(WLANPortType portType, string SSID, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            switch (portType)
            {
                case WLANPortType.WLANC1:
                    commandText = string.Format(command_setWLANC1_SSID, SSID);
                    break;
                case WLANPortType.WLANC2:
                    commandText = string.Format(command_setWLANC2_SSID, SSID);
                    break;
            }
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }

        /// <summary>
        /// Passes isSecret to SetInit so the network key is masked in the log.
        /// </summary>
        public int SetWLAN_NetworkKey(WLANPortType portType, string networkKey, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            switch (portType)
            {
                case WLANPortType.WLANC1:
                    commandText = string.Format(command_setWLANC1_NetworkKey, networkKey);
                    break;
                case WLANPortType.WLANC2:
                    commandText = string.Format(command_setWLANC2_NetworkKey, networkKey);
                    break;
            }
            int retCode = SetInit(commandText, ref retValue, true);

            return (retCode);
        }

        public int SetWLAN_Band(WLANPortType portType, BandType band, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            switch (portType)
            {
                case WLANPortType.WLANC1:
                    // The enum is cast to byte and written as decimal text. For example, a band
                    // whose value is 1 on the WLANC1 port is sent as "setinit c1_band 1".
                    commandText = string.Format(command_setWLANC1_Band, ((byte)band).ToString());
                    break;
                case WLANPortType.WLANC2:
                    commandText = string.Format(command_setWLANC2_Band, ((byte)band).ToString());
                    break;
            }
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }

        public int SetWLAN_Channel(WLANPortType portType, ChannelType channel, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            switch (portType)
            {
                case WLANPortType.WLANC1:
                    // Same byte-cast-to-text conversion as SetWLAN_Band, applied to the channel
                    // value.
                    commandText = string.Format(command_setWLANC1_Channel, ((byte)channel).ToString());
                    break;
                case WLANPortType.WLANC2:
                    commandText = string.Format(command_setWLANC2_Channel, ((byte)channel).ToString());
                    break;
            }
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }

        public int SetWLAN_DataRate(WLANPortType portType, DataRateType dataRate, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            switch (portType)
            {
                case WLANPortType.WLANC1:
                    // Same byte-cast-to-text conversion, applied to the data rate value.
                    commandText = string.Format(command_setWLANC1_DataRate, ((byte)dataRate).ToString());
                    break;
                case WLANPortType.WLANC2:
                    commandText = string.Format(command_setWLANC2_DataRate, ((byte)dataRate).ToString());
                    break;
            }
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }

        #endregion WLAN

        #region WLANRedundancy

        /// <summary>
        /// Sends getinit with the status probe on and hands the reply to ParseWLANRedundancy, which
        /// fills data.
        /// </summary>
        public int GetInfor_WLANRedundancy(ref WLANRedundancyData data,
            ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_getInit, ref retValue);

            // パース
            if(retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseWLANRedundancy(ref data, retValue);
            }

            return (retCode);

        }

        /// <summary>
        /// There is no switch here, so any WLANPortType value is sent as its byte value in decimal.
        /// </summary>
        public int SetInitPort(WLANPortType portType, ref string retValue)
        {
            // コマンド生成
            string commandText = string.Format(command_setInitPort, ((byte)portType).ToString());
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }

        /// <summary>
        /// The hysteresis text is sent as given; no range or format check happens in this method.
        /// </summary>
        public int SetHysteresis(string hysteresis, ref string retValue)
        {
            // コマンド生成
            string commandText = string.Format(command_setHysteresis, hysteresis);
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }
        #endregion WLANRedundancy

        #region Antenna

        /// <summary>
        /// Sends getinit and lets ParseAntenna read the antenna values for every AntennaType into
        /// data.
        /// </summary>
        public int GetInfor_Antenna(ref AntennaData data, ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_getInit, ref retValue);

            // パース
            if(retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseAntenna(ref data, retValue);
            }

            return (retCode);
        }

        /// <summary>
        /// antennaGain is inserted as given. The AntennaType picks which of the five gain commands
        /// is used.
        /// </summary>
        public int SetAntenna_AntennaGain(AntennaType antennaType, string antennaGain, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            switch (antennaType)
            {
                case AntennaType.ISA100:
                    commandText = string.Format(command_setISA_Gain, antennaGain);
                    break;
                case AntennaType.WLANC1_2_4:
                    commandText = string.Format(command_setWLANC1_2_4_Gain, antennaGain);
                    break;
                case AntennaType.WLANC1_5:
                    commandText = string.Format(command_setWLANC1_5_Gain, antennaGain);
                    break;
                case AntennaType.WLANC2_2_4:
                    commandText = string.Format(command_setWLANC2_2_4_Gain, antennaGain);
                    break;
                case AntennaType.WLANC2_5:
                    commandText = string.Format(command_setWLANC2_5_Gain, antennaGain);
                    break;
            }
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }

        /// <summary>
        /// Same selection as SetAntenna_AntennaGain, using the cable-loss commands.
        /// </summary>
        public int SetAntenna_CableLoss(AntennaType antennaType, string cableLoss, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            switch (antennaType)
            {
                case AntennaType.ISA100:
                    commandText = string.Format(command_setISA_Loss, cableLoss);
                    break;
                case AntennaType.WLANC1_2_4:
                    commandText = string.Format(command_setWLANC1_2_4_Loss, cableLoss);
                    break;
                case AntennaType.WLANC1_5:
                    commandText = string.Format(command_setWLANC1_5_Loss, cableLoss);
                    break;
                case AntennaType.WLANC2_2_4:
                    commandText = string.Format(command_setWLANC2_2_4_Loss, cableLoss);
                    break;
                case AntennaType.WLANC2_5:
                    commandText = string.Format(command_setWLANC2_5_Loss, cableLoss);
                    break;
            }
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }

        /// <summary>
        /// Same selection as SetAntenna_AntennaGain, using the maximum-EIRP commands.
        /// </summary>
        public int SetAntenna_MaxEIRP(AntennaType antennaType, string maxEIRP, ref string retValue)
        {
            // コマンド生成
            string commandText = "";
            switch (antennaType)
            {
                case AntennaType.ISA100:
                    commandText = string.Format(command_setISA_EIRP, maxEIRP);
                    break;
                case AntennaType.WLANC1_2_4:
                    commandText = string.Format(command_setWLANC1_2_4_EIRP, maxEIRP);
                    break;
                case AntennaType.WLANC1_5:
                    commandText = string.Format(command_setWLANC1_5_EIRP, maxEIRP);
                    break;
                case AntennaType.WLANC2_2_4:
                    commandText = string.Format(command_setWLANC2_2_4_EIRP, maxEIRP);
                    break;
                case AntennaType.WLANC2_5:
                    commandText = string.Format(command_setWLANC2_5_EIRP, maxEIRP);
                    break;
            }
            int retCode = SetInit(commandText, ref retValue);

            return (retCode);
        }
        #endregion Antenna

        #endregion Settings
                
        /// <summary>
        /// Sends getoptinfo, then getrevinfo only if the first succeeded. Both replies are kept
        /// apart for ParseVersionInfor, and retValue holds the latest one, as in
        /// GetInfor_BackboneIF.
        /// </summary>
        public int GetInfor_VersionInfor(ref VersionInforData data, ref string retValue)
        {
            // コマンド送信
            string optInfoReply = "";
            string revInfoReply = "";
            
            int retCode = this.SendCommand(command_getoptinfo, ref optInfoReply);
            retValue = optInfoReply;
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = this.SendCommand(command_getrevinfo, ref revInfoReply);
                retValue = revInfoReply;
            }

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                // Runs only when both replies were read. They are passed in send order.
                retCode = Parse.ParseVersionInfor(ref data, optInfoReply, revInfoReply);
            }

            return (retCode);
        }

        /// <summary>
        /// Sends getusertype with the status probe on. ParseUserType sets userType and returns the
        /// final code.
        /// </summary>
        public int GetUserType(ref UserType userType, ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_getUsetType, ref retValue);

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseUserType(ref userType, retValue);
            }
            return (retCode);
        }

        /// <summary>
        /// Sends getworkmode. ParseWorkMode fills workMode, whose values ChangeMode also accepts.
        /// </summary>
        public int GetWorkMode(ref WorkMode workMode, ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_getWorkMode, ref retValue);

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseWorkMode(ref workMode, retValue);
            }
            return (retCode);
        }

        /// <summary>
        /// The mode switch to edit mode allows 100 reads and the switch to display mode allows 30,
        /// more than the default 15. Any other mode sends nothing and returns Ret_OK. No reply
        /// parsing is done here.
        /// </summary>
        public int ChangeMode(WorkMode workMode, ref string retValue)
        {
            int retCode = ErrorCode.Ret_OK;
            switch (workMode)
            {
                case WorkMode.DisplayMode:
                    // Uses ConstDefine.maxTimesForOnlineAndReset, the same read count Restart
                    // uses.
                    retCode = this.SendCommand(command_changeToDisplayMode, 
                        ConstDefine.maxTimesForOnlineAndReset, ref retValue);
                    break;
                case WorkMode.EditMode:
                    // Uses ConstDefine.maxTimesForOffline for the read count.
                    retCode = this.SendCommand(command_changeToEditMode,
                        ConstDefine.maxTimesForOffline, ref retValue);
                    break;
            }
            return (retCode);
        }

        /// <summary>
        /// Sends getrevinfo, the same command GetInfor_VersionInfor sends second. ParseWLANInfor
        /// reads a different part of the reply into wlanInfor.
        /// </summary>
        public int GetWLANInfor(ref WLANInfor wlanInfor, ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_getrevinfo, ref retValue);

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseWLANInfor(ref wlanInfor, retValue);
            }
            return (retCode);
        }

        /// <summary>
        /// Allows 30 reads for the reply and does not parse it, so Ret_OK only means that some
        /// reply arrived.
        /// </summary>
        public int Restart(ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_restart, ConstDefine.maxTimesForOnlineAndReset, ref retValue);
            return (retCode);
        }

        /// <summary>
        /// Sends inituserpwd with the status probe on and the default read count. ParseInitPwd
        /// decides the returned code.
        /// </summary>
        public int InitPasswd(ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_initPwd, ref retValue);

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseInitPwd(retValue);
            }
            return (retCode);
        }

        /// <summary>
        /// Sends updatesoft with the default read count. ParseStartBOOTP decides the returned code
        /// from the reply.
        /// </summary>
        public int StartBOOTP(ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_startBOOTP, ref retValue);

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseStartBOOTP(retValue);
            }

            return (retCode);
        }

        /// <summary>
        /// Sends save with the status probe on. ParseSave turns the reply into the returned code,
        /// and a failed probe or read stops it before parsing.
        /// </summary>
        public int Save(ref string retValue)
        {
            // コマンド送信
            int retCode = this.SendCommand(command_save, ref retValue);

            // パース
            if (retCode == ErrorCode.Ret_OK)
            {
                retCode = Parse.ParseSave(retValue);
            }

            return (retCode);
        }

        #endregion RS232

        #endregion Public Method

        #endregion Makers
    }
}
