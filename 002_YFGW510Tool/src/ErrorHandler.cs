using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    public class MessageTextData
    {
        public List<msgDef> msgList = new List<msgDef>();
    }

    public class ErrorHandler
    {
        private static List<msgDef> msgList = new List<msgDef>();

        public static void SetMessageList()
        {
            // メッセージ設定ファイル
            // Encoding.Default is the system ANSI code page, and the message resource is decoded
            // through it.
            Stream strm = new MemoryStream(Encoding.Default.GetBytes(Properties.Resources.MessageText));
            // メッセージ情報の取得
            MessageTextData msgData = (MessageTextData)CommonFileIO.ImportValueFromStream(typeof(MessageTextData), strm);

            for (int i = 0; i < msgData.msgList.Count; i++)
            {
                // Each entry is copied out, changed and stored back, so the update holds even if
                // msgDef is a value type.
                msgDef def = msgData.msgList[i];
                def.Msg = CommonAlgorithm.InsertReturnInString(def.Msg);
                msgData.msgList[i] = def;
            }

            msgList = msgData.msgList;
        }

        public static string GetErrorString(int errorCode)
        {
            // Returned when no list is loaded or no entry has this code.
            string ret = "FWMC_Unknown Message " + errorCode.ToString();

            if (msgList != null)
            {
                foreach (msgDef msg in msgList)
                {
                    if (msg.MsgID == errorCode)
                    {
                        ret = msg.Msg;
                        break;
                    }
                }
            }

            return (ret);
        }

        public static void Handle(int errCode, Label label)
        {
            string msg = GetErrorString(errCode);

            switch (errCode)
            {
                // Ret_OK and Ret_NeedToChangePasswd show nothing. Ret_NeedToReLogIn shows the
                // message and then restarts the application, so code after this call does not
                // run. Ret_LogInNG goes only to the label and is not shown when the label is null.
                case ErrorCode.Ret_OK:
                    break;
                case ErrorCode.Ret_NeedToReLogIn:
                    YFGWMessageBox.Show(MessageType.ERROR, msg);
                    GUIMethod.ReLogIn();
                    break;
                case ErrorCode.Ret_NeedToChangePasswd:
                    break;
                case ErrorCode.Ret_LogInNG:
                    if (label != null)
                    {
                        label.Text = msg;
                        label.Visible = true;
                    }
                    break;
                default:
                    YFGWMessageBox.Show(MessageType.ERROR, msg);
                    break;
            }
        }

        public static void Handle(int errCode)
        {
            Handle(errCode, null);
        }
    }
}
