/*
 * Shows a wait dialog that stays open until YFGWLock.CommandSemaphore can be taken. The designer's
 * timerGetSemaphore fires every 200 ms and tries the semaphore for up to 100 ms; on success it
 * releases it straight away, sets isFinished and closes the form. Until then
 * WaittingWnd_FormClosing cancels every close. In marquee mode the bar cycles, while in percent
 * mode it fills by a fixed step and the form closes one tick after the semaphore is seen free.
 */
using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public partial class WaittingWnd : Form
    {
        private bool isNeedToShowPercent;
        private bool isFinished;
        /// <summary>
        /// Step added per tick on a bar whose Maximum is 10000; the default 2000 fills it in five
        /// ticks.
        /// </summary>
        private int percentValueEvery200ms = 2000;

        public WaittingWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When isNeedToShowPercent is false the passed step is ignored and 2000 is kept.
        /// </summary>
        public WaittingWnd(bool isNeedToShowPercent, int percentValueEvery200ms)
        {
            InitializeComponent();
            this.isNeedToShowPercent = isNeedToShowPercent;
            if (isNeedToShowPercent)
            {
                this.progressBar1.Style = ProgressBarStyle.Blocks;
                this.percentValueEvery200ms = percentValueEvery200ms;
            }
            else
            {
                this.progressBar1.Style = ProgressBarStyle.Marquee;
            }
        }

        private void OnTimerGetSemaphore_Tick(object sender, EventArgs e)
        {
            if (isNeedToShowPercent)
            {
                UpdateGUIForDownload410Firmware();
            }
            else
            {
                // Taking and at once releasing the semaphore only tests that its holder has let it
                // go; the semaphore is left as it was.
                if (YFGWLock.CommandSemaphore.WaitOne(100, true))
                {
                    this.isFinished = true;
                    YFGWLock.CommandSemaphore.Release();
                    this.Close();
                }
                else
                {
                    // With step 2000 the cycle runs 0, 2000, ... 10000, then back to 0 on the next
                    // tick.
                    if (this.progressBar1.Value >= this.progressBar1.Maximum)
                    {
                        this.progressBar1.Value = 0;
                    }
                    else
                    {
                        this.progressBar1.Value += percentValueEvery200ms;
                    }
                }
            }
        }

        private void UpdateGUIForDownload410Firmware()
        {
            if (!this.isFinished)
            {
                if (YFGWLock.CommandSemaphore.WaitOne(100, true))
                {
                    this.isFinished = true;
                    YFGWLock.CommandSemaphore.Release();
                }
                else
                {
                    // While waiting, the bar never passes Maximum - 200 = 9800: with step 500 it
                    // stops at 9500, because 9500 + 500 = 10000 is not below 9800.
                    if ((this.progressBar1.Value + percentValueEvery200ms) >= (this.progressBar1.Maximum - 200))
                    {
                        return;
                    }
                    else
                    {
                        this.progressBar1.Value += percentValueEvery200ms;
                    }
                }
            }
            else
            {
                // Closing happens one tick after isFinished is set, so the bar's last state stays
                // visible for one more interval.
                this.Close();
            }
        }

        private void WaittingWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close, including the user's, until the semaphore check has succeeded.
            if (this.isFinished == false)
            {
                e.Cancel = true;
            }
        }
    }
}
