using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the YFGW410 stand-in (stubs/YFGW410Stub) on a free loopback port.
    /// </summary>
    public class YFGW410StubFixture : IDisposable
    {
        private readonly Process process;
        public readonly string Port;

        public YFGW410StubFixture()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YFGW410Stub.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string line = process.StandardOutput.ReadLine();
            Port = line.Substring(line.LastIndexOf(':') + 1);
        }

        public void Dispose()
        {
            process.Kill();
        }
    }

    /// <summary>
    /// Passes each request on to the YFGW410 stand-in and turns the answer to the first request of
    /// one operation into result 40 (a data error), as a gateway refusing one block would.
    /// </summary>
    public sealed class RefusingLink : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly CCM_Security ccm = new CCM_Security();

        public RefusingLink(string stubPort, byte opType, byte opCode)
        {
            listener.Start();
            new Thread(() =>
            {
                bool refused = false;
                try
                {
                    while (true)
                    {
                        using (TcpClient tool = listener.AcceptTcpClient())
                        using (TcpClient stub = new TcpClient("127.0.0.1", int.Parse(stubPort)))
                        {
                            byte[] request;
                            while ((request = ReadFrame(tool.GetStream())) != null)
                            {
                                stub.GetStream().Write(request, 0, request.Length);
                                byte[] answer = ReadFrame(stub.GetStream());
                                byte[] asked = Plain(request);
                                if (!refused && asked[1] == opType && asked[2] == opCode)
                                {
                                    refused = true;
                                    byte[] payload = Plain(answer);
                                    payload[1] = 40;
                                    ccm.EncryptPayload(payload, (uint)payload.Length);
                                    payload.CopyTo(answer, 4);
                                }
                                tool.GetStream().Write(answer, 0, answer.Length);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }) { IsBackground = true }.Start();
        }

        public string Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port.ToString(); }
        }

        /// <summary>
        /// One frame as CommunicationMgr sends it: 4-byte length, then the payload; null once closed.
        /// </summary>
        private static byte[] ReadFrame(NetworkStream stream)
        {
            byte[] frame = new byte[4];
            for (int got = 0, n; got < frame.Length; got += n)
            {
                if ((n = stream.Read(frame, got, frame.Length - got)) <= 0) return null;
                if (got + n == 4) Array.Resize(ref frame, 4 + (int)BitConverter.ToUInt32(frame, 0));
            }
            return frame;
        }

        private byte[] Plain(byte[] frame)
        {
            byte[] payload = new byte[frame.Length - 4];
            Array.Copy(frame, 4, payload, 0, payload.Length);
            ccm.DecryptPayload(payload, (uint)payload.Length);
            return payload;
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    public class MessageProcessorTests : IClassFixture<YFGW410StubFixture>
    {
        private readonly MessageProcessor processor = new MessageProcessor();
        private readonly string stubPort;

        public MessageProcessorTests(YFGW410StubFixture stub)
        {
            stubPort = stub.Port;
            Assert.Equal(0, processor.ConnectToYFGW410Server("127.0.0.1", stub.Port));
            Assert.Equal(0, processor.SendRecvPayloadToYFGW410((byte)OperationType.UserAccountManagement,
                (byte)OperationCodeWrite.UserLogin, new UserLogin(), ref processor.group));
            Assert.True(processor.isConnectionOK);
        }

        private static MessageProcessor Connected(string port)
        {
            MessageProcessor connected = new MessageProcessor();
            Assert.Equal(0, connected.ConnectToYFGW410Server("127.0.0.1", port));
            return connected;
        }

        private static byte[] RandomBytes(int size)
        {
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            return data;
        }

        [Fact]
        public void DownloadedFileUploadsBackEncrypted()
        {
            byte[] content = RandomBytes(250001);
            string down = Path.GetTempFileName();
            string up = Path.GetTempFileName();
            File.WriteAllBytes(down, content);

            Assert.Equal(0, processor.DownloadFile(down));
            Assert.Equal(0, processor.UploadFile(up));

            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.ASCII.GetBytes(AppConst.AESPublicKeyString);
                aes.IV = Encoding.ASCII.GetBytes(AppConst.AESIV);
                byte[] cipher = File.ReadAllBytes(up);
                Assert.NotEqual(content, cipher);
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length);
                Assert.Equal(content, plain);
            }

            // A refused block fails the whole transfer, and no partial file is written.
            using (RefusingLink link = new RefusingLink(stubPort, (byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadData))
                Assert.Equal(ErrCode.ErrCodeDataError908, Connected(link.Port).DownloadFile(down));
            File.Delete(up);
            using (RefusingLink link = new RefusingLink(stubPort, (byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileUploadData))
                Assert.Equal(GlobalVariables.OPRT_ERR_GUIIF, Connected(link.Port).UploadFile(up));
            Assert.False(File.Exists(up));
        }

        [Fact]
        public void WrittenImageReadsBackWithItsType()
        {
            byte[] image = RandomBytes(150000);
            Assert.Equal(0, processor.WriteImage(3, 2, image));

            byte type = 0;
            byte[] read = null;
            Assert.Equal(0, processor.ReadImage(3, ref type, ref read));
            Assert.Equal(2, type);
            Assert.Equal(image, read);

            // The first request of a new connection logs in and is then sent as well.
            read = null;
            Assert.Equal(0, Connected(stubPort).ReadImage(3, ref type, ref read));
            Assert.Equal(image, read);

            // A refused block fails the whole image.
            using (RefusingLink link = new RefusingLink(stubPort, (byte)OperationType.DataToYFGW410, (byte)OperationCodeWrite.WriteImageBinary))
                Assert.Equal(ErrCode.ErrCodeDataError908, Connected(link.Port).WriteImage(4, 2, image));
            using (RefusingLink link = new RefusingLink(stubPort, (byte)OperationType.DataFromYFGW410, 14))
                Assert.Equal(GlobalVariables.OPRT_ERR_GUIIF, Connected(link.Port).ReadImage(3, ref type, ref read));
        }

        [Fact]
        public void RefusedRequestGivesItsErrorCode()
        {
            // The stand-in answers an operation it does not serve with result 40: a data error.
            Assert.Equal(ErrCode.ErrCodeDataError908, processor.SendPayloadToYFGW410(9, 9, null));
        }
    }

    public class CommunicationMgrTests
    {
        [Fact]
        public void NothingListeningGivesSetUpConnectionError()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string port = ((IPEndPoint)probe.LocalEndpoint).Port.ToString();
            probe.Stop();
            Assert.Equal(ErrCode.Err_SetUpConnection, new MessageProcessor().ConnectToYFGW410Server("127.0.0.1", port));
            Assert.Equal(ErrCode.Err_SetUpConnection, new MessageProcessor().ConnectToYFGW410Server("not an ip", port));
        }

        [Fact]
        public void ReceiveNeedsWholePacketAndDecryptsPacketsThatCameTogether()
        {
            byte[] plain = Encoding.ASCII.GetBytes("\u0001\u0000reply!");
            byte[] cipher = (byte[])plain.Clone();
            new CCM_Security().EncryptPayload(cipher, (uint)cipher.Length);
            byte[] frame = new byte[4 + cipher.Length];
            BitConverter.GetBytes((uint)cipher.Length).CopyTo(frame, 0);
            cipher.CopyTo(frame, 4);

            TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
            peer.Start();
            string port = ((IPEndPoint)peer.LocalEndpoint).Port.ToString();
            try
            {
                CommunicationMgr together = new CommunicationMgr();
                Assert.Equal(0, together.ConnectToYF410("127.0.0.1", port));
                using (TcpClient client = peer.AcceptTcpClient())
                {
                    client.GetStream().Write(frame, 0, frame.Length);
                    client.GetStream().Write(frame, 0, frame.Length);
                    Assert.Equal(0, together.BlockingRecvDataFromYF410());
                    Assert.Equal(plain, together.Payload0);
                }

                // The gateway closes the connection after half a packet.
                CommunicationMgr cut = new CommunicationMgr();
                Assert.Equal(0, cut.ConnectToYF410("127.0.0.1", port));
                using (TcpClient client = peer.AcceptTcpClient())
                    client.GetStream().Write(frame, 0, frame.Length / 2);
                Assert.Equal(ErrCode.Err_RecvDataFromYFGW410, cut.BlockingRecvDataFromYF410());
            }
            finally
            {
                peer.Stop();
            }
        }
    }
}
