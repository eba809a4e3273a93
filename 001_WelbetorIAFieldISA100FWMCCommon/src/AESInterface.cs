using System;
using System.Security.Cryptography;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public enum AES_TYPE
    {
        AES_128
    }

    /// <summary>
    /// AES block cipher: encrypts one 16-byte block with the key set by AESInit, through the
    /// framework's AES. Input and output may be the same array.
    /// </summary>
    public class AESInterface
    {
        private ICryptoTransform encryptor;

        public void AESInit(AES_TYPE type, byte[] key)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.None;
            aes.Key = key;
            encryptor = aes.CreateEncryptor();
        }

        public void Cipher(byte[] input, byte[] output)
        {
            byte[] block = new byte[16];
            Array.Copy(input, block, 16);
            encryptor.TransformBlock(block, 0, 16, output, 0);
        }
    }
}
