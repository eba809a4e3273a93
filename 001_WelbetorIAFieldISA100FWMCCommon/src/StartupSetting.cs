/*
 * Groups start-up settings into three public fields, each created with defaults so none is null
 * after construction: a gateway login record and separate option sets for CFG and MNT.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class StartupSetting
    {
        /// <summary>
        /// YFGW410にログインしている場合のみ
        /// </summary>
        public YFGW410ServerInfo YFGW410LoginSetting = new YFGW410ServerInfo();
       
        public CFGInitSetting CFGSetting = new CFGInitSetting();
        public MNTInitSetting MNTSetting = new MNTInitSetting();

        /// <summary>
        /// Because this is a struct held in a field, its members can be assigned in place through
        /// the field, but changes made to a copy in a local variable do not write back.
        /// </summary>
        public struct YFGW410ServerInfo
        {
            public string serverIP;
            public string serverPort;
            public string UserName;
            public string PassWd;
        }

        /// <summary>
        /// RDEnabled is the only field with an explicit default; the others start at their type
        /// defaults.
        /// </summary>
        public class CFGInitSetting
        {
            //RD更新機能を有効にするフラグ
            public bool RDEnabled = true;
            /// <summary>
            /// デバッグ出力レベル
            /// </summary>
            public LogLevel LogOutputLevel;
            /// <summary>
            /// オフラインモードでの単独動作
            /// </summary>
            public bool isLocalOnlineMode;
            /// <summary>
            /// FWMC側では未使用
            /// </summary>
            public bool isDebugMode;
        }
        /// <summary>
        /// Holds the same options as CFGInitSetting except RDEnabled, as a separate instance so the
        /// two log levels and modes are set independently.
        /// </summary>
        public class MNTInitSetting
        {
            /// <summary>
            /// デバッグ出力レベル
            /// </summary>
            public LogLevel LogOutputLevel;
            /// <summary>
            /// オフラインモードでの単独動作
            /// </summary>
            public bool isLocalOnlineMode;
            /// <summary>
            /// FWMC側では未使用
            /// </summary>
            public bool isDebugMode;
        }
    }
}
