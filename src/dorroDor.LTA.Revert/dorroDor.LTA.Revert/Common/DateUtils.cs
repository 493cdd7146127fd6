/*
 * Formats the current time, turns a DateTime into seconds or milliseconds since the 1970-01-01
 * epoch taken in local time, and parses strings with an exact format. The class is internal, and
 * its helpers are instance methods.
 */
using System;

namespace dorrodor.KPI.Common
{
    class DateUtils
    {

        public string CurrentTimeStr(string format)
        {
            return System.DateTime.Now.ToString(format,
                System.Globalization.DateTimeFormatInfo.InvariantInfo);

        }

        public long GetTimeStamp(System.DateTime dt, System.Boolean bflag)
        {
            // Example: on a UTC+8 machine the epoch becomes 08:00 local, so a dt of 08:00:10 local
            // gives 10 seconds, or 10000 ms when bflag is false. Convert.ToInt64 rounds any
            // fraction to the nearest whole value.
            System.DateTime dateStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            System.TimeSpan toNow = dt - dateStart;
            long timeStamp = 0;
            if (bflag)
                timeStamp = System.Convert.ToInt64(toNow.TotalSeconds);
            else
                timeStamp = System.Convert.ToInt64(toNow.TotalMilliseconds);

            return timeStamp;
        }

        //字符--->>时间
        public System.DateTime StrToDateTime(System.String str, System.String format)
        {
            // Unlike CurrentTimeStr, this parse uses the current culture. ParseExact throws
            // FormatException if str does not match format.
            return System.DateTime.ParseExact(str, format, System.Globalization.CultureInfo.CurrentCulture);
        }

        public static void Main(string[] args)
        {
            System.Console.WriteLine("输入正三角形的边长：");
        }
    }
}
