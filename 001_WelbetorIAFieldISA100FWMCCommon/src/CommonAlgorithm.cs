using System;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class CommonAlgorithm
    {
        /// <summary>
        /// Message texts mark line breaks with the two characters \n; they become real line breaks.
        /// </summary>
        public static string InsertReturnInString(string str)
        {
            return str.Replace("\\n", Environment.NewLine);
        }
    }
}
