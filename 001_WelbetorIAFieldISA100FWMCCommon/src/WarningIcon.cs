/*
 * Flashes a small warning picture and attaches an error text as its tooltip. Set(int) starts
 * warningTimer, which every 300 ms toggles the picture's visibility for flickMaxTimes ticks and
 * then stops. Clear hides the picture and lets the next Set flash again.
 */
using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public partial class WarningIcon : UserControl
    {
        private Timer warningTimer;
        private int flickInterval = 300;
        private int flickMaxTimes = 7;
        private int flickTimes;
        private bool isInWarning;
        private string warningMsg = "";

        public WarningIcon()
        {
            InitializeComponent();
            
            warningTimer = new Timer();
            warningTimer.Tick += new EventHandler(warningTimer_Tick);
            warningTimer.Interval = flickInterval;
            warningTimer.Enabled = false;
            isInWarning = false;
            pictureBox.Visible = false;
        }

        private void warningTimer_Tick(object sender, EventArgs e)
        {
            if (flickTimes < flickMaxTimes)
            {
                if (pictureBox.Visible)
                {
                    pictureBox.Visible = false;
                }
                else
                {
                    pictureBox.Visible = true;
                }
                // Starting hidden, seven toggles end on visible: ticks 1, 3, 5 and 7 show the
                // picture, and the eighth tick resets flickTimes and stops the timer.
                ++flickTimes;
            }
            else
            {
                flickTimes = 0;
                warningTimer.Enabled = false;
            }
        }

        public void Clear() //clear/reset warning
        {
            // flickTimes is not reset here, so clearing mid-flash keeps its count, and the next
            // flash makes fewer toggles.
            isInWarning = false;
            warningTimer.Enabled = false;
            pictureBox.Visible = false;
        }

        private void Set() //ready for set warning
        {
            // While a warning is active a second Set does not restart the flash; Set(int) still
            // replaces the tooltip text.
            if (isInWarning)
            {
                return;
            }
            else
            {
                isInWarning = true;
                pictureBox.Visible = false;
                warningTimer.Enabled = true;
            }
        }

        public void Set(int errorCode)
        {
            Set();
            warningMsg = YFGWErrorHandler.GetErrorStringFromCode(errorCode);
            warningHint.SetToolTip(this.pictureBox, warningMsg);
        }
    }
}
