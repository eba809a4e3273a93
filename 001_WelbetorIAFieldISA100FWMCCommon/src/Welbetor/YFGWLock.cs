using System.Threading;

namespace Welbetor
{
    /// <summary>
    /// YFGWのコマンドに対するロック
    /// </summary>
    public class YFGWLock
    {
        /// <summary>
        /// 工場GWコマンド送信セマフォ
        /// </summary>
        public static Semaphore CommandSemaphore = new Semaphore(1, 1);

        /// <summary>
        /// 画面データアクセス用排他制御セマフォ
        /// </summary>
        public static Semaphore UIDataSemaphore = new Semaphore(1, 1);
        /// <summary>
        /// ファームウェアデータアクセス用排他制御セマフォ
        /// </summary>
        public static Semaphore FirmwareDataSemaphore = new Semaphore(1, 1);
    }
}
