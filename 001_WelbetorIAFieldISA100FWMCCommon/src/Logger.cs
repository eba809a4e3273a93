/*
 * Writes leveled text messages to a log file through static state shared by the whole process. A
 * message passes only when its level compares less than or equal to CurrentLevel, which starts at
 * LogLevel.OFF. Passing messages get a level tag and a timestamp and are appended to StrLogPath
 * combined with StrLogName, which default to the user's Personal folder and FWMCLog.txt.
 */
using System;
using System.IO;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class Logger
    {
        private static LogLevel currentLevel = LogLevel.OFF;

        private static string strLogPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private static string strLogName = "FWMCLog.txt";
        
        public static LogLevel CurrentLevel 
        {
            get
            {
                return currentLevel;
            }
        	set
            {
        		// Any level above UserOperation is rejected by throwing, so only levels at or
        		// below it can be made current.
        		if(value > LogLevel.UserOperation)
                {
                    throw new Exception("Wrong Log Level Set");
                }
                currentLevel = value;
        	}
        }

        public static string StrLogPath 
        {
            get
            {
                return strLogPath;
            }
        	set
            {
                strLogPath = value;
        	}
        }

        public static string StrLogName {
            get
            {
                return strLogName;
            }
        	set
            {
                // The date suffix is fixed when the name is set: "Tool" becomes "Tool_" plus eight
                // yyyyMMdd digits and ".txt", and the file does not roll over at midnight. Reading
                // returns the full name, so feeding it back adds a second suffix.
                strLogName = value + DateTime.Now.ToString("_yyyyMMdd") + ".txt";
        	}
        }

        private static void Putlog(string message)
        {
            // DateTime.Now.ToString() uses the current culture, so the timestamp format varies by
            // machine even though the line is formatted with InvariantCulture.
            string currentTime = DateTime.Now.ToString();

            // The file is opened, appended to and closed on every message; File.AppendText creates
            // it if missing.
            using( StreamWriter log = File.AppendText( Path.Combine(strLogPath, strLogName) ) )
            {
                // The empty first argument makes every line start with a space before the
                // timestamp.
                log.WriteLine(String.Format(CultureInfo.InvariantCulture,"{0} {1} {2}", "",currentTime, message));
            }
        }

        public static void Putlog( string message, LogLevel level )
        {
            // The catch also absorbs the exception GetLevelStringFromType throws for unknown
            // levels and any file error, so such messages are dropped without notice.
            try
            {
                if (level <= currentLevel)
                {
                    Putlog(String.Format(CultureInfo.InvariantCulture, "{0} {1}", GetLevelStringFromType(level), message));
                }
            }
            catch
            {
                //Do nothing
            }
        }

        public static void Putlog(string message, LogLevel level, int errorCode)
        {
            // The error text lookup runs before the level check of the two-argument overload and
            // outside its try.
            string errMsg = YFGWErrorHandler.GetErrorStringFromCode(errorCode);

            string strTemp = String.Format( CultureInfo.InvariantCulture, "{0} {1}", message, errMsg );

            Putlog( strTemp, level );
        }

        private static string GetLevelStringFromType(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Debug:
                    return "<Debug>";
                case LogLevel.ToolError:
                    return "<Error>";
                case LogLevel.UserOperation:
                    return "<UsrOp>";
                default:
                    throw new Exception("bad Log Level");
            }
        }
    }
}
