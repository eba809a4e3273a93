using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class YFGWErrorHandler
    {
        /// <summary>
        /// Message texts for ErrCode codes, in the external-file form; the program using the library
        /// fills it.
        /// </summary>
        public static List<msgDef> msgList = new List<msgDef>();

        public static string GetErrorStringFromCode(int errorCode)
        {
            foreach (msgDef msg in msgList)
            {
                if (msg.MsgID == errorCode)
                {
                    return msg.Msg;
                }
            }
            return AppConst.Err_CommonErrMsg + errorCode.ToString();
        }
    }
}
