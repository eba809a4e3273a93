namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class GlobalVariables
    {
        /// <summary>
        /// Result byte of a YFGW410 response that completed.
        /// </summary>
        public const byte OPRT_CMPL_GUIIF = 0;
        /// <summary>
        /// A response that could not be taken apart: wrong transaction, size or length.
        /// </summary>
        public const int OPRT_ERR_GUIIF = -205;

        public enum ResultCode
        {
            OPRT_CMPL = 0
        }
    }

    public enum OperationType : byte
    {
        UserAccountManagement = 1,
        FileDownUpload = 2,
        DataFromYFGW410 = 3,
        DataToYFGW410 = 4,
        CommandExecToYFGW410 = 5
    }

    public enum OperationCodeRead : byte
    {
        UlMonOneDevInfoEnts = 1,
        UlMonAllDevsInfoEnts,
        UlCfgConcentratorObjects,
        UlCfgDispersionAndCFObjects,
        UlCfgCollectionEnts,
        UlCfgMonShareEntities,
        UlCfgUsrAcctsAndInputRegist,
        ReadYFGW410Status,
        ReadAllApplyExecStage,
        CFGReadRedundantAndIndex,
        CFGReadStageResults,
        MNTReadYFGW410Version,
        ReadImageStatus = 13,
        UlUserAccounts = 15,
        UlMonDownloadBFirmStatus,
        UlMonDownloadRFirmStatus,
        UlMonDownloadSFirmStatus,
        ReadYFGW410TimeOffset,
        READ_MON_DS_DEV_VERSION,
        LTReadKeyCode,
        LTReadMac,
        LTReadTypeCode,
        LTReadReserved
    }

    public enum OperationCodeWrite : byte
    {
        UserLogin = 1,
        WriteImageBinary = 7,
        WriteCandidate = 8
    }

    public enum OperationCodeFileDownUpload : byte
    {
        FileDownloadStart = 1,
        FileDownloadData,
        FileUploadStart,
        FileUploadData
    }

    public enum OperationCodeCommand : byte
    {
        ExecReadGwObject = 1
    }
}
