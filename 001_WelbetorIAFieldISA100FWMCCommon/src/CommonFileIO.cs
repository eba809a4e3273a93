using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class CommonFileIO
    {
        /// <summary>
        /// Reads an object of the given type from an XML file; null when the file is missing or
        /// cannot be read as that type.
        /// </summary>
        public static object ImportValueFromXML(Type type, string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    return ImportValueFromStream(type, fs);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message, LogLevel.ToolError);
                return null;
            }
        }

        public static object ImportValueFromStream(Type type, Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            return serializer.Deserialize(stream);
        }

        /// <summary>
        /// Writes the whole stream to the file, AES encrypted with the application key and IV.
        /// </summary>
        public static void encryptFile(MemoryStream ms, string path)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.ASCII.GetBytes(AppConst.AESPublicKeyString);
                aes.IV = Encoding.ASCII.GetBytes(AppConst.AESIV);
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                using (CryptoStream cs = new CryptoStream(fs, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = ms.ToArray();
                    cs.Write(data, 0, data.Length);
                }
            }
        }
    }
}
