/*
 * Shared constants: text colors, version text, input limits and the poll counts passed to
 * SerialComm.Read.
 */
using System;

namespace YFGW510Tool
{
    public class ConstDefine
    {
        public static readonly System.Drawing.Color warningForeColor = System.Drawing.Color.Red;
        public static readonly System.Drawing.Color normalForeColor = System.Drawing.Color.Black;
        public static readonly System.Drawing.Color secnodaryTextColor = System.Drawing.Color.FromArgb(45, 70, 80);
        public const string versionInfor = "Version 1.01.01";
        public const int userPwdMaxLength = 8;
        public const int engineerPwdLength = 16;
        public const int AntennaStep = 1;

        public const float AntennaGainMaxValue = 30.0f;
        public const float CableLossMaxValue = 10.0f;
        public const float ISA100EIRPMaxValue = 40.0f;

        /// <summary>
        /// Each count is a number of 200 ms polls in SerialComm.Read, so 15 waits about 3 s, 30
        /// about 6 s and 100 about 20 s.
        /// </summary>
        public const int maxTimesForCommon = 15;
        public const int maxTimesForOnlineAndReset = 30;
        public const int maxTimesForOffline = 100;
    }
}
