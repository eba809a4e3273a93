/*
 * Wraps a serial port at 9600 baud for a text command dialogue with the device. Callers Open the
 * port, Write a command string, then Read, which polls until the accumulated reply contains one of
 * six known prompt or status strings or the poll budget runs out. Methods return bool or ErrorCode
 * values instead of throwing; exceptions are logged and turned into false or Ret_CommErr.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Text;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    public class SerialComm
    {
        private SerialPort sp;
        /// <summary>
        /// Changing PortName while the port is open makes SerialPort throw, so the setter closes it
        /// first; the caller must Open again afterwards.
        /// </summary>
        public string PortName
        {
            get { return sp.PortName; }
            set
            {
                if (sp.IsOpen == true)
                {
                    sp.Close();
                }
                sp.PortName = value;
            }
        }
        /// <summary>
        /// Any of these substrings in the accumulated reply ends Read with Ret_OK, including the
        /// login-failure and busy messages, so the caller must inspect the text itself to tell
        /// success from refusal.
        /// </summary>
        private const string endCharacter1_Read = ">>";
        private const string endCharacter2_Read = "Password:";
        private const string endCharacter3_Read = "Continuely three times login error, you are forbidded for 30 minutes!";
        private const string endCharacter4_Read = "Engineer login timeout, and this machine was firbidded!";
        private const string endCharacter5_Read = "the TELNET user is maintenacing this YFGW510! Please retry later";
        private const string endCharacter6_Read = "Send Bootp Request....";

        private const int baudRate = 9600;

        /// <summary>
        /// Only port name and baud rate are set; parity, data bits, stop bits and timeouts keep the
        /// SerialPort defaults.
        /// </summary>
        public SerialComm(string portName)
        {
            sp = new SerialPort(portName);
            sp.PortName = portName;
            sp.BaudRate = baudRate;
        }

        /// <summary>
        /// An already open port is closed and reopened rather than reused; returns false if opening
        /// throws, after logging the message.
        /// </summary>
        public bool Open()
        {
            try
            {
                if (sp != null)
                {
                    if (sp.IsOpen)
                    {
                        sp.Close();
                        sp.Open();
                    }
                    else
                    {
                        sp.Open();
                    }

                    return true;
                }

                return false;
            }
            catch (System.Exception E)
            {
                Logger.Putlog(E.Message, LogLevel.LOG_ERROR);
                return false;
            }
        }

        public bool Close()
        {
            try
            {
                if (sp != null)
                {
                    if (sp.IsOpen)
                    {
                        sp.Close();
                    }
                    return true;
                }
                return false;
            }
            catch (System.Exception E)
            {
                Logger.Putlog(E.Message, LogLevel.LOG_ERROR);
                return false;
            }
        }

        public int Read(ref string readData)
        {
            return Read(ref readData, ConstDefine.maxTimesForCommon);
        }

        /// <summary>
        /// Each pass sleeps 200 ms, then appends whatever arrived and tests the whole accumulated
        /// text, so a marker split across two chunks is still found. Example: with 15 passes and no
        /// marker the method gives up after about 3 s with Ret_CommErr, and readData keeps the
        /// partial text.
        /// </summary>
        public int Read(ref string readData, int maxTimesForRead)
        {
            try
            {
                // Cleared first, so a failed read never returns text from an earlier call.
                readData = "";

                if (sp != null)
                {
                    for (var i = 0; i < maxTimesForRead; i++)
                    {
                        Thread.Sleep(200);
                        // Mono's ReadExisting waits for data when none has arrived, so it is only
                        // called once bytes are there; with none the poll counts as empty.
                        var retValue = (sp.BytesToRead > 0) ? sp.ReadExisting() : "";
                        if (retValue == "")
                        {
                            continue;
                        }

                        readData += retValue;

                        if (CheckCommFinish(readData) == true)
                        {
                            return ErrorCode.Ret_OK;
                        }
                    }
                }

                return ErrorCode.Ret_CommErr;
            }
            catch (System.Exception E)
            {
                Logger.Putlog(E.Message, LogLevel.LOG_ERROR);
                return ErrorCode.Ret_CommErr;
            }
        }

        private bool CheckCommFinish(string retValue)
        {
            bool ret = false;
            if (retValue.Contains(endCharacter1_Read)
                || retValue.Contains(endCharacter2_Read)
                || retValue.Contains(endCharacter3_Read)
                || retValue.Contains(endCharacter4_Read)
                || retValue.Contains(endCharacter5_Read)
                || retValue.Contains(endCharacter6_Read))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// ASCII encoding turns any non-ASCII character into '?', so commands must be plain ASCII.
        /// </summary>
        public int Write(string wStr)
        {
            var data = Encoding.ASCII.GetBytes(wStr.ToCharArray());

            return Write(data);
        }

        /// <summary>
        /// Sends the whole buffer; returns Ret_OK after SerialPort.Write succeeds and Ret_CommErr
        /// if it throws, for instance when the port is not open.
        /// </summary>
        public int Write(byte[] wBytes)
        {
            try
            {
                if (sp != null)
                {
                    sp.Write(wBytes, 0, wBytes.Length);
                    return ErrorCode.Ret_OK;
                }

                return ErrorCode.Ret_CommErr;
            }
            catch (System.Exception E)
            {
                Logger.Putlog(E.Message, LogLevel.LOG_ERROR);
                return ErrorCode.Ret_CommErr;
            }
        }
    }
}
