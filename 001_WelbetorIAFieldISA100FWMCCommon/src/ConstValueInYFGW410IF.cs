/*
 * Collects the fixed sizes shared by the gateway interface code: maximum text lengths and entry
 * counts for configuration, status, log and firmware data, byte counts for reserved fields, and
 * network timeouts and buffer sizes. Every member is a compile-time constant, so code built
 * against them takes the values at compile time and must be rebuilt when one changes. In the code
 * shown, CommunicationMgr reads the timeout and receive-buffer values.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class ConstValueInYFGW410IF
    {
        //Note: the structure of user define type are set to it's 4 bytes align by default if not specified
        public const int MemoryAlignControlPack = 1;
        #region common constants for solution manager
        /// <summary>
        /// Where a maxLenOf value sizes a byte array filled by StringToBytes, a longer string is
        /// not copied at all and leaves the array as it was, while BytesToString reads back only up
        /// to the first zero byte.
        /// </summary>
        public const int maxLenOfUserName = 17;
        public const int maxLenOfPassWord = 20;
        public const int maxLenOfGUID = 16;
        public const int maxLenOfUserDescription = 201;

        /// <summary>
        /// Byte counts for reserved fields; the series has no entries for 14, 20, 22 to 30 or 33 to
        /// 35, and the 32-byte entry is named rsserved32bytes.
        /// </summary>
        public const int reserved1byte = 1;
        public const int reserved2bytes = 2;
        public const int reserved3bytes = 3;
        public const int reserved4bytes = 4;
        public const int reserved5bytes = 5;
        public const int reserved6bytes = 6;
        public const int reserved7bytes = 7;
        public const int reserved8bytes = 8;
        public const int reserved9bytes = 9;
        public const int reserved10bytes = 10;
        public const int reserved11bytes = 11;
        public const int reserved12bytes = 12;
        public const int reserved13bytes = 13;
        public const int reserved15bytes = 15;
        public const int reserved16bytes = 16;
        public const int reserved17bytes = 17;
        public const int reserved18bytes = 18;
        public const int reserved19bytes = 19;
        public const int reserved21bytes = 21;
        public const int reserved31bytes = 31;
        public const int rsserved32bytes = 32;
        public const int reserved36bytes = 36;



        public const int maxLenOfDevTag = 20;
        /// <summary>
        /// The maxNumOf values count entries, not bytes; for example 30 user names of up to 17
        /// bytes each would take 30 × 17 = 510 bytes.
        /// </summary>
        public const int maxNumOfUser = 30;
        public const int maxNumOfAcl = 30;
        public const int maxLenOfHoppingPatternA = 11;
        public const int maxNumOfHoppingPattern = 8;
        public const int maxLenOfNetworkDescription = 201;
        public const int maxNumOfNetwork = 20;
        public const int maxLenOfAreaName = 17;
        public const int maxLenOfAreaDescription = 201;
        public const int maxNumOFArea = 20;
        public const int maxNumOfAreaBBRObject = 50;
        public const int maxNumOfAreaObject = 600;
        public const int maxLenOfComment = 17;
        public const int maxNumOfAreaComment = 100;
        public const int maxNumOfAreaGroup = 100;
        public const int maxNumOFAreaGroupMember = 500;
        public const int maxNumOfInputRegister = 6500;
        public const int maxNumOfHoldingRegister = 5000;
        public const int maxNumOfConcentrator = 1000;
        public const int maxNumOfDispersion = 500;
        public const int maxNumOfParameters = 34;
        public const int maxLenOfDevName = 33;
        public const int maxLenOfVenderID = 17;
        public const int maxLenOfModelID = 17;
        public const int maxLenOfSoftwareRev = 17;
        public const int maxNumOfCfFile = 100;
        public const int maxLenOfBlockDescription = 33;
        public const int maxNumOfCfObject = 1000;
        public const int maxNumOfConfig410 = 2;
        public const int maxLenOfConfigBBRPassword = 17;
        public const int maxNumOfConfigBBR = 40;
        public const int maxLenOfEui64 = 8;
        public const int maxLenOfJoinKey = 16;
        public const int maxLenOfProvisionName = 33;
        public const int maxNumOfConfigDevice = 500;
        public const int maxNumOfRestart_BBR = 80;
        public const int maxNumOfRestart_Device = 1000;
        public const int maxNumOfUpdatedEntityIndex = 100;
        public const int maxNumOfRestartDevTag = 50;
        public const int maxNumOfRestartNetworkID = 20;
        public const int maxNumOfRouterChangedNetworkID = 20;
        #endregion

        #region constants for device status log
        /// <summary>
        /// This maxNumOfDevTag is a count of tags, while maxLenOfDevTag above is the length of a
        /// single tag, 20.
        /// </summary>
        public const int maxNumOfDevTag = 50;
        public const int maxLenOfFileName = 20;
        public const int maxNumOfDevTagInDsLogget = 50;
        #endregion

        #region constants for firmware download
        /// <summary>
        /// Gateway and SM lists allow 100 unique entries, while the DS lists allow 50 tags.
        /// </summary>
        public const int maxNumOfDevUniqInGwApply = 100;
        public const int maxNumOfDevUniqInSmApply = 100;
        public const int maxNumOfDevTagInDsApply = 50;
        public const int maxNumOfDevUniqInGwDownload = 100;
        public const int maxNumOfDevUniqInSmDownload = 100;
        public const int maxNumOfDevTagInDsDownload = 50;

        public const int maxNumOfDevTagInDsVersionRead = 50;
        public const int maxLenOfReadObjectAttr = 100;
        #endregion

        #region constants for firmware update over the air/reset
        public const int maxNumOfDevUniqInSmOta = 100;
        public const int maxNumOfDevUniqInSmReset = 100;
        public const int maxNumOfDevTagInDsReset = 50;
        #endregion

        #region constants for YFGW410 log
        public const int maxLenOfLogMsgText = 20;
        public const int maxNumOfLogInOnePage = 1000;
        #endregion

        #region constants for process contol io and YFGW status tool
        public const int maxLenOfNlAddress = 16;
        /// <summary>
        /// Most status lists share the 550 limit; dispersion status allows 1200 and the YFGW510
        /// status list 40.
        /// </summary>
        public const int maxNumOfJoinDevStatus = 550;
        public const int maxNumOfDevStatus = 550;
        public const int maxNumOfNeighborStatus = 550;
        public const int maxNumOfEstbTopology = 550;
        public const int maxNumOfUapDownStatus = 550;

        public const int maxLenOfTAITime = 6;
        public const int maxLenOfUTCTime = 4;
        public const int maxLenOfIdentNum = 8;
        public const int maxLenOfManufacture = 17;
        public const int maxLenOfModel = 17;
        public const int maxLenOfRevision = 17;
        public const int maxLenOfSerialNo = 17;
        public const int maxNumOfDevDownStatus = 550;
        public const int maxNumOfDeliveryRecord = 50;
        public const int maxNumOfDispersionStatus = 1200;
        public const int maxLenOfWifiSSID = 33;
        public const int maxNumOfYfgw510Status = 40;
        public const int maxNumOfDevCandidate = 28;
        public const int maxNumOfCandidate = 550;
        public const int maxNumOfDevUapStatus = 550;
        public const int maxNumOfUapVersion = 64;
        #endregion

        #region constants for YFGW410 version setting
        public const int maxNumOfYFGW410Version = 16;
        #endregion

        //added for network communication 
        public const int maxOfSendTimeOut = 60 * 1000;
        /// <summary>
        /// All timeouts are milliseconds, assigned directly to Socket.SendTimeout and
        /// ReceiveTimeout in CommunicationMgr: sends get 60 * 1000 = 60000, receives 30000
        /// normally, 360000 long and 2700000 extreme.
        /// </summary>
        public const int maxOfRecvNormalTimeOut = 30 * 1000;
        public const int maxOfRecvLongTimeOut = 6 * 60 * 1000; // 6 min 
        public const int maxOfRecvExtemeLongTimeOut = 45 * 60 * 1000; //45 min for download firmware from cloud, add for debug
        public const int maxNumOfReconnection = 3;
        public const bool isNeedReconnect = true;
        /// <summary>
        /// In bytes; CommunicationMgr allocates its temporary receive buffer with this size, and
        /// its accumulation buffer uses the same 600000 as a literal.
        /// </summary>
        public const int maxSizeOfRecvBuffer = 600*1000; // 600 K
        /// <summary>
        /// 100 * 1000 = 100000 bytes, counted in decimal thousands rather than multiples of 1024,
        /// as with the receive buffer.
        /// </summary>
        public const int maxSizeOfUpDownFileBlock = 100 * 1000; // 100K

        public const int maxSizeOfReadWriteImage = 100 * 1000; // 100K

        /// <summary>
        /// 255 is the largest value one unsigned byte holds.
        /// </summary>
        public const int maxOfTransactionID = 255;
    }
}
