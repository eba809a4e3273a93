/*
 * Converts between DateTime values and second counts from fixed epochs: 1970-01-01 and a
 * 1958-01-01 base read from four big-endian bytes. The methods are static and share no state. The
 * two converters that build a DateTime from seconds catch out-of-range results, log the exception,
 * and return AppConst.TimeSetting_Min instead of throwing.
 */
using System;
using System.Linq;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class TimeFunc
    {
        /// <summary>
        /// Converts a time given in one kind to the requested kind.
        /// Any output kind other than Local gives UTC.
        /// </summary>
        /// <param name="inTime"></param>
        /// <param name="inputTimeKind"></param>
        /// <param name="outputTimeKind"></param>
        /// <returns></returns>
        public static DateTime ConvertTime(DateTime inTime, DateTimeKind inputTimeKind, DateTimeKind outputTimeKind)
        {   
            DateTime ret;
            // SpecifyKind only relabels the value and does not shift it. With Unspecified as
            // inputTimeKind, ToUniversalTime and ToLocalTime treat the value as local time.
            DateTime tmpTime = System.DateTime.SpecifyKind(inTime, inputTimeKind);
            if (outputTimeKind == DateTimeKind.Utc)
            {
                ret = tmpTime.ToUniversalTime();
            }
            else
                if (outputTimeKind == DateTimeKind.Local)
                {
                    ret = tmpTime.ToLocalTime();
                }
                else
                {
                    ret = tmpTime.ToUniversalTime();
                }
            return ret;
        }

        /// <summary>
        /// Converts seconds since 1970-01-01 to a UTC time.
        /// The UTC time (in seconds) can NOT be larger than 253402300799.
        /// Returns AppConst.TimeSetting_Min if the time is not valid.
        /// </summary>
        /// <param name="utcTime"></param>
        /// <returns></returns>
        public static DateTime UTCSecondsToUTCTime(double utcTime)
        {
            // The epoch has DateTimeKind.Unspecified, and AddSeconds keeps that kind on the
            // result.
            DateTime convertedTime = new DateTime(1970, 1, 1, 0, 0, 0);     // default
            try
            {
                // AddSeconds rounds to the nearest millisecond. It throws when the sum passes
                // DateTime.MaxValue: 253402300799 gives 9999-12-31 23:59:59, while 253402300800
                // falls in year 10000.
                convertedTime = convertedTime.AddSeconds(utcTime);
                return convertedTime;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return AppConst.TimeSetting_Min;
            }
            catch (ArgumentException ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return AppConst.TimeSetting_Min;
            }
        }
  
        
        public static uint GetUTCSecond(System.DateTime dateTime, bool needUTCConvert)
        {
                System.TimeZoneInfo timeZone;

                // convert to UTC
                if (needUTCConvert)
                {
                    timeZone = System.TimeZoneInfo.Utc;
                    // TimeZoneInfo.ConvertTime treats an Unspecified value as local time.
                    dateTime = System.TimeZoneInfo.ConvertTime(dateTime, timeZone);
                }

                // subtract from epoch
                DateTime epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
                // Casting to uint truncates the fractional part, so 1970-01-01 00:01:30.7 gives
                // 90.
                return (uint)(dateTime.Subtract(epoch)).TotalSeconds;
        }

        // base time = "1958-1-1 0:00:00"
        public static DateTime SwitchToUTCTimeFromTAI(byte[] time)
        {
            long result = 0;
            long temp = 0;
            DateTime origin = new DateTime(1958, 1, 1, 0, 0, 0);
            // The four bytes are read big-endian, with time[0] as the most significant. For
            // example, bytes 00 00 01 00 give 256 seconds, which is 1958-01-01 00:04:16. Only the
            // first four bytes are read.
            for (int i = 0; i < 4; i++)
            {
                // temp is a long, so shifting a first byte of 0xFF left by 24 stays positive
                // instead of overflowing an int into a negative value.
                temp = time[i];
                result += temp << (8 * (3 - i));
            }
            try
            {
                // The count is added to the 1958 base as plain seconds, and the result has
                // DateTimeKind.Unspecified.
                return origin.AddSeconds(result);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return AppConst.TimeSetting_Min;
            }
            catch (ArgumentException ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return AppConst.TimeSetting_Min;
            }
        }
              
    }
}
