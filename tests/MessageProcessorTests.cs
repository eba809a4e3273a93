using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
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

    public class MessageProcessorTests : IClassFixture<YFGW410StubFixture>
    {
        private readonly MessageProcessor processor = new MessageProcessor();

        public MessageProcessorTests(YFGW410StubFixture stub)
        {
            Assert.Equal(0, processor.ConnectToYFGW410Server("127.0.0.1", stub.Port));
            Assert.Equal(0, processor.SendRecvPayloadToYFGW410((byte)OperationType.UserAccountManagement,
                (byte)OperationCodeWrite.UserLogin, new UserLogin(), ref processor.group));
            Assert.True(processor.isConnectionOK);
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
    }
}
