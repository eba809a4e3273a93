// Stand-in for a YFGW410 gateway, which these machines lack: a TCP server on 127.0.0.1 that speaks
// CommunicationMgr's framing (4-byte little-endian length, then a CCM* payload) and answers the
// operations MessageProcessor sends from the files and images it is given.
// Usage: mono YFGW410Stub.exe [port]   (port 0 or none: a free port; the port is printed)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW410Stub
{
    public class Program
    {
        // Result byte for a request this stand-in does not serve (GetResponseSatus: data error).
        private const byte ResultNotServed = 40;
        private const uint UploadBlockSize = 100000;

        private static readonly CCM_Security ccm = new CCM_Security();
        private static byte[] file = new byte[0];
        private static uint downloadBlockSize = UploadBlockSize;
        private static readonly Dictionary<ushort, byte> imageTypes = new Dictionary<ushort, byte>();
        private static readonly Dictionary<ushort, byte[]> images = new Dictionary<ushort, byte[]>();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("YFGW410 stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new System.Threading.Thread(() =>
                {
                    using (client)
                    {
                        Serve(client.GetStream());
                    }
                }) { IsBackground = true }.Start();
            }
        }

        private static bool ReadFull(Stream s, byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = s.Read(buf, got, buf.Length - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        private static void Serve(NetworkStream stream)
        {
            byte[] lenBytes = new byte[4];
            try
            {
                while (ReadFull(stream, lenBytes))
                {
                    byte[] payload = new byte[BitConverter.ToUInt32(lenBytes, 0)];
                    if (!ReadFull(stream, payload)) return;
                    byte[] response;
                    // One connection at a time works on the kept files and images.
                    lock (ccm)
                    {
                        ccm.DecryptPayload(payload, (uint)payload.Length);

                        byte[] data = new byte[payload.Length - 3];
                        Array.Copy(payload, 3, data, 0, data.Length);
                        byte result = 0;
                        byte[] reply = Handle(payload[1], payload[2], data, ref result);

                        response = new byte[6 + reply.Length];
                        response[0] = payload[0];
                        response[1] = result;
                        BitConverter.GetBytes((uint)reply.Length).CopyTo(response, 2);
                        reply.CopyTo(response, 6);
                        ccm.EncryptPayload(response, (uint)response.Length);
                    }
                    stream.Write(BitConverter.GetBytes((uint)response.Length), 0, 4);
                    stream.Write(response, 0, response.Length);
                }
            }
            catch (IOException)
            {
                // The tool closed the connection.
            }
        }

        private static byte[] Handle(byte opType, byte opCode, byte[] data, ref byte result)
        {
            switch ((OperationType)opType)
            {
                case OperationType.UserAccountManagement:
                    if (opCode == (byte)OperationCodeWrite.UserLogin)
                        return new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(Group))];
                    break;
                case OperationType.FileDownUpload:
                    switch ((OperationCodeFileDownUpload)opCode)
                    {
                        case OperationCodeFileDownUpload.FileDownloadStart:
                            // DownloadStart: 20-byte file name, file size, block size.
                            file = new byte[BitConverter.ToUInt32(data, 20)];
                            downloadBlockSize = BitConverter.ToUInt32(data, 24);
                            return new byte[0];
                        case OperationCodeFileDownUpload.FileDownloadData:
                            // 1-based block index, then the block.
                            long at = (BitConverter.ToUInt32(data, 0) - 1) * (long)downloadBlockSize;
                            Array.Copy(data, 4, file, at, data.Length - 4);
                            return new byte[0];
                        case OperationCodeFileDownUpload.FileUploadStart:
                            byte[] start = new byte[8];
                            BitConverter.GetBytes((uint)file.Length).CopyTo(start, 0);
                            BitConverter.GetBytes(UploadBlockSize).CopyTo(start, 4);
                            return start;
                        case OperationCodeFileDownUpload.FileUploadData:
                            // UploadData: 1-based block number, size.
                            return Slice(file, (BitConverter.ToUInt32(data, 0) - 1) * UploadBlockSize, BitConverter.ToUInt32(data, 4));
                    }
                    break;
                case OperationType.DataToYFGW410:
                    if (opCode == 6)
                    {
                        // WriteImageStatusPara: table head (2), entity id (2), type (1), size (4).
                        ushort id = BitConverter.ToUInt16(data, 2);
                        imageTypes[id] = data[4];
                        images[id] = new byte[BitConverter.ToUInt32(data, 5)];
                        return new byte[0];
                    }
                    if (opCode == (byte)OperationCodeWrite.WriteImageBinary)
                    {
                        // WriteImageBinaryPara: entity id (2), offset (4), size (4), then the bytes.
                        ushort id = BitConverter.ToUInt16(data, 0);
                        Array.Copy(data, 10, images[id], BitConverter.ToUInt32(data, 2), BitConverter.ToUInt32(data, 6));
                        return new byte[0];
                    }
                    break;
                case OperationType.DataFromYFGW410:
                    if (opCode == (byte)OperationCodeRead.ReadImageStatus)
                    {
                        // ReadImageStatusResponse: type (1), size (4).
                        ushort id = BitConverter.ToUInt16(data, 0);
                        byte[] status = new byte[5];
                        if (images.ContainsKey(id))
                        {
                            status[0] = imageTypes[id];
                            BitConverter.GetBytes((uint)images[id].Length).CopyTo(status, 1);
                        }
                        return status;
                    }
                    if (opCode == 14)
                    {
                        // ReadImageBinaryPara: entity id (2), offset (4), size (4).
                        return Slice(images[BitConverter.ToUInt16(data, 0)], BitConverter.ToUInt32(data, 2), BitConverter.ToUInt32(data, 6));
                    }
                    break;
            }
            result = ResultNotServed;
            return new byte[0];
        }

        private static byte[] Slice(byte[] source, long offset, uint size)
        {
            byte[] part = new byte[size];
            Array.Copy(source, offset, part, 0, size);
            return part;
        }
    }
}
