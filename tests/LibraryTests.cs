using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Welbetor;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class LoggerTests
    {
        [Fact]
        public void WritesAtOrBelowItsLevelOnly()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            LogLevel saved = Logger.CurrentLevel;
            Logger.StrLogPath = dir;
            Logger.StrLogName = "LoggerTest";
            Assert.StartsWith("LoggerTest_", Logger.StrLogName);
            try
            {
                Logger.CurrentLevel = LogLevel.Debug;
                Logger.Putlog("error line", LogLevel.Error);
                Logger.Putlog("debug line", LogLevel.Detail);
                Logger.Putlog("user line", LogLevel.UserOperation);
                string text = File.ReadAllText(Path.Combine(dir, Logger.StrLogName));
                Assert.Contains("<Error> error line", text);
                Assert.Contains("<Debug> debug line", text);
                Assert.DoesNotContain("user line", text);

                Assert.Throws<Exception>(() => Logger.CurrentLevel = LogLevel.UserOperation + 1);
            }
            finally
            {
                Logger.CurrentLevel = saved;
            }
        }
    }

    public class SampleData
    {
        public string name;
        public int count;
    }

    public class CommonFileIOTests
    {
        [Fact]
        public void BrokenFileGivesNull()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<not closed");
            Assert.Null(CommonFileIO.ImportValueFromXML(typeof(SampleData), path));
        }
    }

    public class CCMSecurityTests
    {
        [Fact]
        public void EncryptsAsAesCounterModeAndDecryptsBack()
        {
            byte[] plain = new byte[40];
            for (int i = 0; i < plain.Length; i++) plain[i] = (byte)i;
            byte[] data = (byte[])plain.Clone();

            CCM_Security ccm = new CCM_Security();
            ccm.EncryptPayload(data, (uint)data.Length);
            Assert.NotEqual(plain, data);

            // CCM* without a MAC is AES in counter mode: block i (from 1) is the flags byte
            // (15 - 13 - 1), the 13-byte nonce and the 2-byte counter, under the all-zero key.
            byte[] nonce = { 0xA6, 0xAB, 0xF7, 0x7E, 0x15, 0x16, 0x28, 0xAE, 0xD2, 0x15, 0x88, 0x09, 0x2B };
            byte[] expected = new byte[plain.Length];
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = new byte[16];
                ICryptoTransform enc = aes.CreateEncryptor();
                for (int block = 0; block * 16 < plain.Length; block++)
                {
                    byte[] ctr = new byte[16];
                    ctr[0] = 1;
                    Array.Copy(nonce, 0, ctr, 1, 13);
                    ctr[15] = (byte)(block + 1);
                    byte[] ks = new byte[16];
                    enc.TransformBlock(ctr, 0, 16, ks, 0);
                    for (int j = 0; j < 16 && block * 16 + j < plain.Length; j++)
                        expected[block * 16 + j] = (byte)(plain[block * 16 + j] ^ ks[j]);
                }
            }
            Assert.Equal(expected, data);

            ccm.DecryptPayload(data, (uint)data.Length);
            Assert.Equal(plain, data);
        }
    }

    public class YFGW410IFCommonlAlgorithmTests
    {
        [Fact]
        public void BytesToUintIsLittleEndianAndZeroPastTheEnd()
        {
            byte[] b = { 0xFF, 0x01, 0x02, 0x03, 0x04 };
            Assert.Equal(0x04030201u, YFGW410IFCommonlAlgorithm.BytesToUint(b, 1));
            Assert.Equal(0u, YFGW410IFCommonlAlgorithm.BytesToUint(b, 2));
        }

        [Fact]
        public void BitHelpersSetClearAndRead()
        {
            ushort v = YFGW410IFCommonlAlgorithm.SetUshortBitValue(0, 3, true);
            Assert.Equal(8, v);
            Assert.True(YFGW410IFCommonlAlgorithm.GetUShortBitValue(v, 3));
            Assert.False(YFGW410IFCommonlAlgorithm.GetUShortBitValue(v, 2));
            Assert.Equal(0, YFGW410IFCommonlAlgorithm.SetUshortBitValue(v, 3, false));
        }

        [Fact]
        public void StringBytesRoundTripAndTooLongIsIgnored()
        {
            byte[] dest = { 9, 9, 9, 9, 9, 9 };
            YFGW410IFCommonlAlgorithm.StringToBytes("GW1", ref dest);
            Assert.Equal(new byte[] { (byte)'G', (byte)'W', (byte)'1', 0, 0, 0 }, dest);
            string s = "";
            YFGW410IFCommonlAlgorithm.BytesToString(dest, ref s);
            Assert.Equal("GW1", s);

            byte[] small = { 7, 7 };
            YFGW410IFCommonlAlgorithm.StringToBytes("TOOLONG", ref small);
            Assert.Equal(new byte[] { 7, 7 }, small);

            Assert.True(YFGW410IFCommonlAlgorithm.BytesEqual(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            Assert.False(YFGW410IFCommonlAlgorithm.BytesEqual(new byte[] { 1, 2 }, new byte[] { 1 }));
        }

        [Fact]
        public void StructToBytesUsesPackedLayout()
        {
            UploadStart start = new UploadStart { fileSize = 0x01020304, blockSize = 5 };
            byte[] bytes = new byte[8];
            YFGW410IFCommonlAlgorithm.StructToBytes(start, ref bytes);
            Assert.Equal(new byte[] { 4, 3, 2, 1, 5, 0, 0, 0 }, bytes);
        }
    }

    public class TimeFuncTests
    {
        [Fact]
        public void ConvertsSecondsAndTaiTimes()
        {
            Assert.Equal(new DateTime(1970, 1, 2), TimeFunc.UTCSecondsToUTCTime(86400));
            Assert.Equal(AppConst.TimeSetting_Min, TimeFunc.UTCSecondsToUTCTime(253402300800));
            Assert.Equal(new DateTime(1958, 1, 1, 0, 4, 16), TimeFunc.SwitchToUTCTimeFromTAI(new byte[] { 0, 0, 1, 0 }));
            Assert.Equal(86400u, TimeFunc.GetUTCSecond(new DateTime(1970, 1, 2), false));
        }

        [Fact]
        public void ConvertTimeGivesUtcForAnyNonLocalKind()
        {
            DateTime t = new DateTime(2020, 5, 1, 12, 0, 0);
            DateTime utc = TimeFunc.ConvertTime(t, DateTimeKind.Utc, DateTimeKind.Unspecified);
            Assert.Equal(DateTimeKind.Utc, utc.Kind);
            Assert.Equal(t, new DateTime(utc.Ticks));
            Assert.Equal(DateTimeKind.Local, TimeFunc.ConvertTime(t, DateTimeKind.Utc, DateTimeKind.Local).Kind);
        }
    }

    public class CFFuncTests
    {
        [Fact]
        public void ObjectNamesAreBuiltAndParsedBack()
        {
            Assert.Equal("AI_05", CFFunc.GetObjNameFromType(0x63, 5, 1));
            Assert.Equal("CO", CFFunc.GetObjNameFromType(0x04, 5, 1));
            Assert.Equal("Custom_07", CFFunc.GetObjNameFromType(0x63, 7, 2));
            string merged = CFFunc.MergeObjNameAndBlockDesp("AO_127", "1_22");
            Assert.Equal("AO_127(\"1_22\")", merged);
            Assert.Equal(127, CFFunc.GetObjNumFromName(merged));
            Assert.Equal(0, CFFunc.GetObjNumFromName("AO_999"));
            Assert.Equal("AO", CFFunc.GetObjTypeFromName("AO_05"));
        }

        [Fact]
        public void AttributeNamesFollowStandardOrCustom()
        {
            Assert.Equal("PV", CFFunc.GetAttrName(0x63, 1));
            Assert.Equal("READBACK", CFFunc.GetAttrName(0x62, 4));
            Assert.Equal("Attribute16", CFFunc.GetAttrName(0x63, 0x10));
            Assert.Equal(CFGAttrType.NoAttr, CFFunc.GetAttrTypeByAttrName("ExtraObj Attribute1"));
            Assert.Equal(CFGAttrType.Custom, CFFunc.GetAttrTypeByAttrName("Attribute1"));
            Assert.Equal(CFGAttrType.Standard, CFFunc.GetAttrTypeByAttrName("PV"));
            Assert.True(CFFunc.IsExtraObj(0x02));
            Assert.False(CFFunc.IsExtraObj(0x63));
        }

        [Fact]
        public void FilesAndObjectsMatchOnAllFourFields()
        {
            cfFiles a = new cfFiles { vendor = "W", model = "M", nDevRev = 1, nCfRev = 2 };
            cfFiles b = a;
            Assert.True(CFFunc.CFCompare(a, b));
            b.nCfRev = 3;
            Assert.False(CFFunc.CFCompare(a, b));
            cfObjsForDB obj = new cfObjsForDB { CF_Vendor = "W", CF_Model = "M", nDevRev = 1, nCfRev = 2, rawObjName = "Custom_03", Attrname = "Attribute1" };
            Assert.True(CFFunc.IsObjBelongToCF(obj, a));
            Assert.False(CFFunc.IsObjBelongToCF(obj, b));
            var list = new System.Collections.Generic.List<cfObjsForDB> { obj };
            Assert.Equal(3, CFFunc.GetCustomObjNum(list));
            Assert.Equal(1, CFFunc.GetCustomAttrNum(list));
        }
    }

    public class ListViewAndGraphTests
    {
        private static string[] SortedFirstColumn(bool byDigit)
        {
            ListView lv = new ListView();
            lv.CreateControl();
            lv.Items.Add(ListViewFunc.CreateItem(new[] { "10", "a" }));
            lv.Items.Add(ListViewFunc.CreateItem(new[] { "9", "b" }));
            lv.Items.Add(ListViewFunc.CreateItem(new[] { "100", "c" }));
            ListViewFunc.SortByColumn(new[] { 0 }, lv, new[] { byDigit });
            string[] result = new string[3];
            for (int i = 0; i < 3; i++) result[i] = lv.Items[i].Text;
            return result;
        }

        [Fact]
        public void SortsByDigitValueOrByText()
        {
            Assert.Equal(new[] { "9", "10", "100" }, SortedFirstColumn(true));
            Assert.Equal(new[] { "10", "100", "9" }, SortedFirstColumn(false));
        }

        [Fact]
        public void EUI64IsGroupedInPairsOfBytes()
        {
            Assert.Equal("0011:2233", ListViewFunc.GetStringFromEUI64(new byte[] { 0x00, 0x11, 0x22, 0x33 }));
        }

        [Fact]
        public void FootPointIsNearestPointOnLine()
        {
            Assert.Equal(new PointF(5, 0), GraphAlgorithm.GetFootPoint(new PointF(5, 5), new PointF(0, 0), new PointF(10, 0)));
            Assert.Equal(new PointF(2, 2), GraphAlgorithm.GetFootPoint(new PointF(0, 4), new PointF(0, 0), new PointF(4, 4)));
            Assert.Equal(new PointF(1, 1), GraphAlgorithm.GetFootPoint(new PointF(5, 5), new PointF(1, 1), new PointF(1, 1)));
        }
    }

    public class WindowTests
    {
        [Fact]
        public void WaittingWndClosesOnceCommandSemaphoreIsFree()
        {
            YFGWLock.CommandSemaphore.WaitOne();
            WaittingWnd wnd = new WaittingWnd();
            try
            {
                wnd.Show();
                MapWindow.Pump(() => false, 600);
                Assert.False(wnd.IsDisposed);
            }
            finally
            {
                YFGWLock.CommandSemaphore.Release();
            }
            MapWindow.Pump(() => wnd.IsDisposed, 3000);
            Assert.True(wnd.IsDisposed);
        }

        [Fact]
        public void WarningIconTooltipCarriesMessageForItsCode()
        {
            YFGWErrorHandler.msgList.Add(new msgDef { MsgID = 201, Msg = "Device tag is empty" });
            WarningIcon icon = new WarningIcon();
            PictureBox box = (PictureBox)typeof(WarningIcon).GetField("pictureBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(icon);
            ToolTip hint = (ToolTip)typeof(WarningIcon).GetField("warningHint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(icon);

            icon.Set(201);
            Assert.Equal("Device tag is empty", hint.GetToolTip(box));
            icon.Set(9999);
            Assert.Equal("FWMC_Unknown Message 9999", hint.GetToolTip(box));
            YFGWErrorHandler.msgList.Clear();
        }
    }
}
