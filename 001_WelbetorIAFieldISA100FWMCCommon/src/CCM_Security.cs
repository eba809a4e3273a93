namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// AES CCM* helper. All instances share one static AES object, key and nonce.
    /// </summary>
    public class CCM_Security
    {
        /// <summary>
        /// Static, so constructing any instance or calling CCMInit re-keys every instance.
        /// </summary>
        private static AESInterface aes_obj = new AESInterface();

        private static byte[] ccm_key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// 13 bytes is the longest nonce, leaving q = 2 bytes. Payload length in B0 and the block
        /// counter in Ai keep only their low 16 bits.
        /// </summary>
        private static byte[] ccm_nonce = { 0xA6, 0xAB, 0xF7, 0x7E, 0x15, 0x16, 0x28, 0xAE, 0xD2, 0x15, 0x88, 0x09, 0x2B};

        public CCM_Security()
        {
            CCMInit(ccm_key);
        }

        /// <summary>Gen B0 block.</summary>
        /// <param name="nMAC">MAC (0, 4, 6, 8, 10, 12, 14, 16)</param>
        /// <param name="nAdata">length of additional authentication data block</param>
        /// <param name="nPayload">length of plaintext/ciphertext block</param>
        /// <param name="Nonce">nounce</param>
        /// <param name="nNonce">length of nounce (7 to 13)</param>
        /// <param name="Block">work buffer: min length=16</param>
        /// <returns>N/A</returns>
        private void GetB0(uint nMAC, uint nAdata, uint nPayload, byte[] Nonce, uint nNonce, byte[] Block)
        {
            // Flags: bit 6 = Adata present, bits 5-3 = (nMAC-2)/2, bits 2-0 = q-1. Example:
            // nMAC=8, Adata present, nNonce=13 gives 0x40|0x18|0x01 = 0x59.
            int i;
            uint q;
            byte Flags = 0x00;
            uint Index = 0;

            if (nAdata > 0)
                Flags |= 0x40;

            // Unsigned arithmetic, so nMAC must be at least 2. Callers only build B0 when nMAC >
            // 0.
            i = (int)((nMAC - 2) / 2);
            Flags |= (byte)((i & 0x07) << 3);

            q = 15 - nNonce;
            Flags |= (byte)((q - 1) & 0x07);
            Block[Index++] = Flags;

            for (i = 0; i < nNonce; i++)
                Block[Index++] = Nonce[i];

            // Writes nPayload big-endian into the last 15-nNonce bytes, filling Block[0..15].
            for (i = 15 - (int)nNonce; i > 0; i--)
                Block[Index++] = (byte)((nPayload >> (((i - 1) * 8)) & 0xFF));

            return;
        }

        /// <summary>Calc number of Ai.</summary>
        /// <param name="nAdata">length of additional authentication data block</param>
        /// <returns>number of Ai</returns>
        private uint GetAdataBlocksNum(uint nAdata)
        {
            // The first Adata block also carries a length prefix: 2 bytes below 0xFEFF, else 0xFF
            // 0xFE plus 4 bytes. Example: nAdata=20 gives 22 bytes, so (22+15)/16 = 2 blocks.
            uint i = nAdata;

            if (nAdata == 0)
                return 0;

            if (nAdata < 0xFEFF)
                i += 2;
            else
                i += 6;

            return ((i + 15) / 16);
        }

        /// <summary>Calc number of Ci.</summary>
        /// <param name="nPayload">length of plaintext/ciphertext block</param>
        /// <returns>number of Ci</returns>
        private uint GetPayloadBlocksNum(uint nPayload)
        {
            return ((nPayload + 15) / 16);
        }

        /// <summary>Gen Ai block.</summary>
        /// <param name="i">block index(0~(m-1))</param>
        /// <param name="Adata">Additional authentication data</param>
        /// <param name="nAdata">length of additional authentication data block</param>
        /// <param name="Block">work buffer: min length=16</param>
        /// <returns>N/A</returns>
        private void GetAdataBi(uint i, byte[] Adata, uint nAdata, byte[] Block)
        {
            uint Len;
            uint j;
            uint Index = 0;

            if (nAdata < 0xFEFF)
                Len = 2;
            else
                Len = 6;

            if (i == 0)
            {
                if (nAdata < 0xFEFF)
                {
                    Block[Index++] = (byte)((nAdata >> 8) & 0xFF);
                    Block[Index++] = (byte)(nAdata & 0xFF);
                }
                else
                {
                    Block[Index++] = 0xFF;
                    Block[Index++] = 0xFE;
                    Block[Index++] = (byte)((nAdata >> 24) & 0xFF);
                    Block[Index++] = (byte)((nAdata >> 16) & 0xFF);
                    Block[Index++] = (byte)((nAdata >> 8) & 0xFF);
                    Block[Index++] = (byte)(nAdata & 0xFF);
                }

                // i is reused as the byte index once block 0 is chosen. Bytes past nAdata are zero
                // padding.
                for (i = 0; i < (16 - Len); i++)
                {
                    if (i < nAdata)
                        Block[Index++] = Adata[i];
                    else
                        Block[Index++] = 0;
                }
            }
            else
            {
                // Block 0 held only 16-Len data bytes, so later blocks are shifted back by Len.
                // Example: Len=2, i=1 gives j=14.
                j = i * 16 - Len;

                for (i = 0; i < 16; i++)
                {
                    if ((i + j) < nAdata)
                        Block[Index++] = Adata[i + j];
                    else
                        Block[Index++] = 0;
                }
            }

            return;
        }

        /// <summary>Gen Ci block.</summary>
        /// <param name="i">block index(0~(m-1))(i=0 is only for testing, actual i from 1~m)</param>
        /// <param name="Payload">Additional authentication data</param>
        /// <param name="nPayload">length of plaintext/ciphertext block</param>
        /// <param name="Block">work buffer: min length=16</param>
        /// <returns>N/A</returns>
        private void GetPayloadBi(uint i, byte[] Payload, uint nPayload, byte[] Block)
        {
            uint j;
            uint Index = 0;

            // Block i covers bytes 16i..16i+15. The tail of the last block is zero-padded.
            j = i * 16;

            for (i = 0; i < 16; i++)
            {
                if ((i + j) < nPayload)
                    Block[Index++] = Payload[i + j];
                else
                    Block[Index++] = 0;
            }

            return;
        }

        /// <summary>Gen Ai block clock mode nonce for counting.</summary>
        /// <param name="Nonce">nounce</param>
        /// <param name="nNonce">length of nounce (7 to 13)</param>
        /// <param name="Counter">block counter 0 to 2^(8 * lenNonce) - 1</param>
        /// <param name="Ai">gen Ai block result (16)</param>
        /// <returns>N/A</returns>
        private void GetAi(byte[] Nonce, uint nNonce, uint Counter, byte[] Ai)
        {
            int i;
            uint q;
            byte Flags = 0x00;
            uint Index = 0;

            // Ai flags hold only q-1. The counter goes big-endian into the last 15-nNonce bytes.
            // Example: nNonce=13, Counter=1 gives bytes 14,15 = 0x00,0x01.
            q = 15 - nNonce;
            Flags |= (byte)((q - 1) & 0x07);
            Ai[Index++] = Flags;

            for (i = 0; i < nNonce; i++)
                Ai[Index++] = Nonce[i];

            for (i = (int)nNonce; i < 15; i++)
                Ai[Index++] = (byte)((Counter >> (((15 - i - 1) * 8)) & 0xFF));

            return;
        }

        /// <summary>XOR 2 block and result.</summary>
        /// <param name="blocksA">blocks A</param>
        /// <param name="blocksB">blocks B</param>
        /// <param name="result">Result block</param>
        /// <returns>N/A</returns>
        private void XORBlock(byte[] blocksA, byte[] blocksB, byte[] result)
        {
            uint i;

            // Each byte is read before it is written at the same index, so result may be the same
            // array as blocksA or blocksB.
            for (i = 0; i < 16; i++)
            {
                result[i] = (byte)(blocksA[i] ^ blocksB[i]);
            }

            return;
        }

        /// <summary>CCM* encyrption according to IEEE802.15.4.</summary>
        /// <param name="Adata">Additional authentication data</param>
        /// <param name="nAdata">length of additional authentication data block</param>
        /// <param name="Payload">plaintext block</param>
        /// <param name="nPayload">length of plaintext/ciphertext block</param>
        /// <param name="Nonce">nounce</param>
        /// <param name="nNonce">length of nounce (7 to 13)</param>
        /// <param name="Counter">Count start from "Counter + 1"</param>
        /// <param name="nMAC">MAC (0, 4, 6, 8, 10, 12, 14, 16)</param>
        /// <param name="CipherText">ciphertext block</param>
        /// <param name="MAC">message authentication code</param>
        /// <returns>N/A</returns>
        private void CCMEncrypt(byte[] Adata, uint nAdata,
                            byte[] Payload, uint nPayload,
                            byte[] Nonce, uint nNonce, uint Counter, uint nMAC,
                            byte[] CipherText, byte[] MAC)
        {
            uint i, j, Index;
            uint m, l;

            // MACBlock is reused as the keystream buffer in step 2, so the tag must be copied out
            // first.
            byte[] MACBlock = new byte[16];
            byte[] TempBlock = new byte[16];

            m = GetAdataBlocksNum(nAdata);
            l = GetPayloadBlocksNum(nPayload);

            // Step 1: Calc B0 and MAC
            if (nMAC > 0)
            {
                // CBC-MAC chain order is fixed: B0, then Adata blocks, then payload blocks.
                // Reordering changes the tag.
                GetB0(nMAC, nAdata, nPayload, Nonce, nNonce, MACBlock);
                aes_obj.Cipher(MACBlock, MACBlock);

                // process additional authentication
                for (i = 0; i < m; i++) // attention boundary
                {
                    GetAdataBi(i, Adata, nAdata, TempBlock);
                    XORBlock(MACBlock, TempBlock, MACBlock);
                    aes_obj.Cipher(MACBlock, MACBlock);
                }

                // process payload
                for (i = 0; i < l; i++)
                {
                    GetPayloadBi(i, Payload, nPayload, TempBlock);
                    XORBlock(MACBlock, TempBlock, MACBlock);
                    aes_obj.Cipher(MACBlock, MACBlock);
                }

                // Calc MAC
                GetAi(Nonce, nNonce, Counter, TempBlock);
                // The tag is masked with counter value Counter. Payload uses Counter+1 upward, so
                // their keystreams never share a counter.
                aes_obj.Cipher(TempBlock, TempBlock);
                XORBlock(MACBlock, TempBlock, MACBlock);
                // MAC must hold at least nMAC bytes.
                for (i = 0; i < nMAC; i++)
                    MAC[i] = MACBlock[i];
            }

            // Step 2: Encryption
            Index = 0;
            // Payload block i-1 is read before its output bytes are written. CipherText may
            // therefore be the same array as Payload, as in EncryptPayload. The tag was already
            // taken over the plaintext.
            for (i = 1; i <= l; i++)
            {
                GetAi(Nonce, nNonce, Counter + i, TempBlock);
                aes_obj.Cipher(TempBlock, MACBlock);

                GetPayloadBi(i - 1, Payload, nPayload, TempBlock);
                XORBlock(MACBlock, TempBlock, MACBlock);

                for (j = 0; j < 16; j++)
                {
                    // The last block is cut to nPayload, so the output length equals the input
                    // length.
                    if (Index >= nPayload)
                        break;
                    CipherText[Index++] = MACBlock[j];
                }
            }

            return;
        }

        /// <summary>EEE802.15.4 AES CCM* decrypt &amp;authentication</summary>
        /// <param name="Adata">Additional authentication data</param>
        /// <param name="nAdata">length of additional authentication data block</param>
        /// <param name="CipherText">ciphertext block</param>
        /// <param name="nCipherText">length of plaintext/ciphertext block</param>
        /// <param name="MAC">message authentication code</param>
        /// <param name="nMAC">MAC (0, 4, 6, 8, 10, 12, 14, 16)</param>
        /// <param name="Nonce">nounce</param>
        /// <param name="nNonce">length of nounce (7 to 13)</param>
        /// <param name="Counter">Count start from "Counter + 1"</param>
        /// <param name="Payload">plaintext block</param>
        /// <returns>0 on success, -1 if authentication fails</returns>
        private int CCMDecrypt(byte[] Adata, uint nAdata,
                        byte[] CipherText, uint nCipherText,
                        byte[] MAC, uint nMAC,
                        byte[] Nonce, uint nNonce, uint Counter, byte[] Payload)
        {
            int Ret = 0;
            uint i, j;
            uint m, l;
            byte[] MACBlock = new byte[16];
            byte[] TempBlock = new byte[16];

            m = GetAdataBlocksNum(nAdata);
            l = GetPayloadBlocksNum(nCipherText);

            // Step 1: decrypto
            j = 0;
            // Decrypt first, because the tag is computed over the plaintext. In-place use works as
            // in CCMEncrypt.
            for (i = 1; i <= l; i++)
            {
                GetAi(Nonce, nNonce, Counter + i, TempBlock);
                aes_obj.Cipher(TempBlock, MACBlock);

                GetPayloadBi(i - 1, CipherText, nCipherText, TempBlock);
                XORBlock(MACBlock, TempBlock, MACBlock);

                for (int k = 0; k < 16; k++)
                {
                    if (j == nCipherText)
                        break;
                    Payload[j++] = MACBlock[k];

                }
            }

            // Step 2: authentication
            if (nMAC > 0)
            {
                // After the loop j equals nCipherText, so B0 and the payload blocks use the
                // recovered length.
                GetB0(nMAC, nAdata, j, Nonce, nNonce, MACBlock);
                aes_obj.Cipher(MACBlock, MACBlock);

                // process additional authentication
                for (i = 0; i < m; i++) // attention boundary
                {
                    GetAdataBi(i, Adata, nAdata, TempBlock);
                    XORBlock(MACBlock, TempBlock, MACBlock);
                    aes_obj.Cipher(MACBlock, MACBlock);
                }

                // process payload
                for (i = 0; i < l; i++)
                {
                    GetPayloadBi(i, Payload, j, TempBlock);
                    XORBlock(MACBlock, TempBlock, MACBlock);
                    aes_obj.Cipher(MACBlock, MACBlock);
                }

                // Calc MAC
                GetAi(Nonce, nNonce, Counter, TempBlock);
                aes_obj.Cipher(TempBlock, TempBlock);
                XORBlock(MACBlock, TempBlock, MACBlock);

                // Returns -1 at the first differing byte. With nMAC 0 the result is always 0.
                for (i = 0; i < nMAC; i++)
                {
                    if (MAC[i] != MACBlock[i])
                    {
                        Ret = -1;
                        break;
                    }
                }
            }

            return Ret;
        }

        /// <summary>Initial AES with key</summary>
        /// <param name="key">AES key</param>
        /// <returns>N/A</returns>
        public void CCMInit(byte[] key)
        {
            // Always selects AES_128 whatever the key length.
            aes_obj.AESInit(AES_TYPE.AES_128, key);
            return;
        }

        /// <summary>CCM* encrypt packet payload without authentication. For previous version Stack.</summary>
        /// <param name="payload">plaintext block</param>
        /// <param name="nPayload">length of plaintext block</param>
        /// <returns>N/A</returns>
        public void EncryptPayload(byte[] payload, uint nPayload)
        {
            // In place, no Adata, no tag, counter starting at 1. CTR mode makes DecryptPayload the
            // same keystream XOR.
            CCMEncrypt(null, 0, payload, nPayload, ccm_nonce, (uint)ccm_nonce.Length, 0, 0, payload, null);
            return;
        }

        /// <summary>CCM* decrypt packet payload without authentication. For previous version Stack.</summary>
        /// <param name="cipherText">Encrypted plaintext block</param>
        /// <param name="nCipherText">length of ciphertext block</param>
        /// <returns>N/A</returns>
        public void DecryptPayload(byte[] cipherText, uint nCipherText)
        {
            // With nMAC 0 CCMDecrypt always returns 0, so ignoring it drops nothing.
            CCMDecrypt(null, 0, cipherText, nCipherText, null, 0, ccm_nonce, (uint)ccm_nonce.Length, 0, cipherText);
            return;
        }
    }
}
