/*
 * Integer result codes shared by the serial layer, device accessor and pages: 0 is success, -1 an
 * unknown failure, 1 to 15 device or communication outcomes, and 101 to 109 local input checks and
 * confirmation prompts.
 */
namespace YFGW510Tool
{
    public class ErrorCode
    {
        public const int Ret_OK = 0;
        public const int Ret_UnknownErr = -1;
        public const int Ret_CommErr = 1;
        public const int Ret_LogInOverMaxTimes = 2;
        public const int Ret_510IsFirbidded = 3;
        public const int Ret_NeedToReLogIn = 4;
        public const int Ret_IsTelnetUsing = 5;
        public const int Ret_SaveNG = 6;
        public const int Ret_ChangePassedFailed = 7;
        public const int Ret_LogInNG = 8;
        public const int Ret_GetUserTypeNG = 9;
        public const int Ret_GetWorkModeNG = 10;
        public const int Ret_InitPwdNG = 11;
        public const int Ret_StartBOOTPNG = 12;
        public const int Ret_NeedToChangePasswd = 13;
        /// <summary>
        /// The shown callers test only for Ret_OK, so these positive codes act as message keys; the
        /// save handler passes Ret_SaveOK to ErrorHandler.GetErrorString for its confirmation text.
        /// </summary>
        public const int Ret_SaveOK = 14;
        public const int Ret_InitPwdOK = 15;

        public const int Ret_InputFormatErr = 101;
        public const int Ret_OpenSerialPortNG = 102;
        public const int Ret_NoSaveWhenChangeScreen = 103;
        public const int Ret_OldPwdIsNG = 104;
        public const int Ret_PwdIsNotMatch = 105;
        public const int Ret_WarinigBeforeStartBooTP = 106;
        public const int Ret_WarinigBeforeInitPwd = 107;
        public const int Ret_WarinigBeforeChangeMode = 108;
        public const int Ret_WarinigBeforeReset = 109;
    }
}
