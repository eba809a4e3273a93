/*
 * Static helpers for data exchanged with the gateway: reading a little-endian 32-bit value,
 * testing and setting single bits of a ushort, moving ASCII text in and out of zero-padded byte
 * buffers, comparing byte arrays and copying a marshaled struct into a byte array. They hold no
 * state. BytesToUint and BytesToString log and absorb exceptions; the rest have no catch.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class YFGW410IFCommonlAlgorithm
    {
        public static UInt32 BytesToUint( byte[] temp, int offset )
        {
            try
            {
                // Needs four bytes from offset onward; for a 4-byte array only offset 0 passes,
                // since 0 + 3 <= 3.
                if ((offset + 3) <= (temp.Length-1))
                {
                    // Little-endian: bytes 0A 00 00 00 give 10, and 00 01 00 00 give 256.
                    return (UInt32)temp[0 + offset] | ((UInt32)temp[1 + offset]) << 8 | ((UInt32)temp[2 + offset]) << 16 | ((UInt32)temp[3 + offset]) << 24;
                }
                else
                {
                    Logger.Putlog("BytesToUint function parameter not suitable in GeneralAlgorithm.cs", LogLevel.ToolError);
                    // 0 is also a valid value, so callers cannot tell a short buffer from a real
                    // zero by the result alone.
                    return 0;
                }
            }
            catch (Exception ca_e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(ca_e.Message, LogLevel.ToolError);
                Logger.Putlog(ca_e.StackTrace, LogLevel.ToolError);
                return 0;
            }

        }

        public static bool GetUShortBitValue(ushort resource, int index)
        {
            // Index 0 is the least significant bit: resource 5 (binary 101) gives true for indexes
            // 0 and 2 and false for 1.
            if (((( resource >> index ) & 1) == 1))
            {
                return true;
            }

            return false;

        }

        //set 1 when flag is true while set 0 when flag is false
        public static ushort SetUshortBitValue(ushort resource, ushort index, bool flag)
        {
            // The ushort is passed by value, so the caller must use the returned value: setting
            // index 1 of 5 returns 7, clearing index 0 of 5 returns 4.
            if (flag == true)
            {
                resource |= (ushort)(1 << index);
            }
            else
            {
                resource &= (ushort)(~(ushort)(1<<index));
            }
            return resource;

        }

        //added for string and byte to transaction with gateway
        public static void StringToBytes(string source, ref byte[] destination)
        {
            // A null source, or one longer than destination, leaves destination untouched.
            if ((source != null) && (source.Length <= destination.Length) && (source.Length >= 0))
            {
                // Clearing first zero-fills the bytes after the text, which is where BytesToString
                // stops reading back; characters outside ASCII are encoded as '?'.
                Array.Clear(destination, 0, destination.Length);
                Array.Copy(Encoding.ASCII.GetBytes(source), destination, source.Length);
            }

        }

        public static void BytesToString(byte[] source, ref string destination)
        {
            try
            {
                // A null source leaves destination as it was.
                if (source != null)
                {
                    string origin = Encoding.ASCII.GetString(source);

                    // Text is cut at the first zero byte: {0x41, 0x42, 0x00, 0x43} gives "AB".
                    int postion = origin.IndexOf('\0');
                    if (postion != -1)
                    {
                        destination = origin.Substring(0, postion);
                    }
                    else
                    {
                        destination = origin;
                    }
                }
            }
            catch (Exception ca_e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(ca_e.Message, LogLevel.ToolError);
                Logger.Putlog(ca_e.StackTrace, LogLevel.ToolError);
            }

        }

        public static bool BytesEqual(byte[] sourceOne, byte[] sourceTwo)
        {
            // Arrays of different length are unequal without comparing contents; two empty arrays
            // are equal.
            if (sourceOne.Length != sourceTwo.Length)
            {
                return false;
            }

            for (int i = 0; i < sourceOne.Length; i++)
            {
                if (sourceOne[i] != sourceTwo[i])
                {
                    return false;
                }
            }

            return true;
        }

        public static void StructToBytes(object srcStruct, ref byte[] destination)
        {
            // Marshal.SizeOf gives the unmanaged size, which can differ from the managed layout;
            // destination must hold at least that many bytes, and only its first lenOfStruct bytes
            // are written.
            int lenOfStruct = Marshal.SizeOf(srcStruct);
            IntPtr ptrOfStruct = Marshal.AllocHGlobal(lenOfStruct);
            Marshal.StructureToPtr(srcStruct, ptrOfStruct, true);
            Marshal.Copy(ptrOfStruct, destination, 0, lenOfStruct);
            Marshal.FreeHGlobal(ptrOfStruct);
        }
    }
}
