namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Const and default variable for AES
    /// </summary>
    public class AES_Const_Var
    {
        //AES Variable
        public const byte __NB = 4; //Number of rows in the state. Fixed at 4 for this implementation of AES.
        public const byte __NK = 8; //Number of 32-bit words in the key. 4, 6, 8.
        /// <summary>
        /// AES uses NR = NK + 6, so 8 key words give 14 rounds; change both together.
        /// </summary>
        public const byte __NR = 14; //Number of rounds in the cipher. This value will vary based on the value of NK.

        public const byte AES_SUPPORT_128 = 0x1;
        public const byte AES_SUPPORT_192 = 0x3;
        public const byte AES_SUPPORT_256 = 0x7;
        /// <summary>
        /// Each wider key-size mask contains the narrower ones' bits, so ALL equals 0x7.
        /// </summary>
        public const byte AES_SUPPORT_ALL = (AES_SUPPORT_128 | AES_SUPPORT_192 | AES_SUPPORT_256);

        // AES Support Type
        public const byte AES_SUPPORT_TYPE = AES_SUPPORT_ALL;
    }
}
