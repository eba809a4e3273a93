using System;
using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace YFGW510Tool
{
    [Serializable]
    public class InitData
    {
        public LogLevel logLevel;
    }

    public class InitSetting
    {
        private const string initDataFile = "YFGW510ToolConf.xml";
        public static InitData ReadConfigFile()
        {
            // The file name has no path, so it resolves against the current working directory.
            // The result may be null, and the caller checks for that.
            return (InitData)CommonFileIO.ImportValueFromXML(typeof(InitData), initDataFile);
        }
    }
}
