using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public enum MessageType
    {
        ERROR,
        QUESTION,
        Infomation
    }

    /// <summary>
    /// Message box with the title and buttons that belong to each message type; a question offers
    /// OK and Cancel.
    /// </summary>
    public class YFGWMessageBox
    {
        public static DialogResult Show(MessageType type, string message)
        {
            switch (type)
            {
                case MessageType.ERROR:
                    return MessageBox.Show(message, AppConst.ErrorMessagboexTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                case MessageType.QUESTION:
                    return MessageBox.Show(message, AppConst.WarningMessageboxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                default:
                    return MessageBox.Show(message, AppConst.InformationMessageboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
