/*
 * KeyPress filters that return true for a character their field accepts and false otherwise. The
 * caller marks rejected keys handled so they are dropped. Every filter lets backspace, Enter and
 * Escape through, so editing and dialog keys keep working.
 */
using System.Windows.Forms;

namespace YFGW510Tool
{
    public class InputCheck
    {
        /// <summary>
        /// ユーザーパスワードの文字列をチェックする
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool UserPwdCheck(KeyPressEventArgs e)
        {
            // Accepts printable ASCII from '!' to '~' except backslash, so space and all non-ASCII
            // characters are rejected.
            if ((e.KeyChar == '\b') ||
                (e.KeyChar == '\r') ||
                (e.KeyChar == '\x1b') ||
                ((e.KeyChar >= '!') &&
                  (e.KeyChar <= '~') &&
                  (e.KeyChar != '\\')))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// バックボーンIFパスワードの文字列をチェックする
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool BackboneIFPwdCheck(KeyPressEventArgs e)
        {
            // Accepts hexadecimal digits in either case, plus the three control keys.
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) ||
                ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) ||
                (e.KeyChar == '\b') ||
                (e.KeyChar == '\r') ||
                (e.KeyChar == '\x1b'))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// ワイヤレスアンテナの文字列をチェックする
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool AntennaCheck(KeyPressEventArgs e)
        {
            // Accepts only digits and a decimal point, so a minus sign cannot be typed, while the
            // point can still be entered more than once.
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                (e.KeyChar == '.') ||
                (e.KeyChar == '\b') ||
                (e.KeyChar == '\r') ||
                (e.KeyChar == '\x1b'))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// DevTagの文字列をチェックする
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool DevTagCheck(KeyPressEventArgs e)
        {
            // Accepts uppercase letters, digits, hyphen and underscore. Lowercase letters are
            // rejected rather than converted.
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) ||
                (e.KeyChar == '\b') ||
                (e.KeyChar == '\r') ||
                (e.KeyChar == '\x1b') ||
                (e.KeyChar == '-') ||
                (e.KeyChar == '_'))
            {
                return (true);
            }

            return (false);
        }
    }
}
