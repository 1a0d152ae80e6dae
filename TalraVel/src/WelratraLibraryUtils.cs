/*
 * Static helpers for a service: Unix time conversion, removing path separators from a name,
 * lowercase hex encoding, repeated URL decoding and checking an HTTP byte Range header. The range
 * check fills two out values and, when a Service is passed, logs why each rejected header failed.
 */
using System;
using System.Linq;
using System.Text;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Timers;
using System.Net.Sockets;

namespace TalraVel
{
    public class WelratraLibraryUtils
    {
        public static long ToUnixTime(DateTime date)
        {
            // DateTime subtraction ignores Kind, so a local date is counted as if it were already
            // UTC.
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Convert.ToInt64 rounds fractional seconds to the nearest whole second instead of
            // truncating them.
            return Convert.ToInt64((date - epoch).TotalSeconds);
        }

        public static string StripDirectorySeparators(string name)
        {
            // Separators are removed wherever they occur, so "a/b\\c" becomes "abc".
            return name.Replace("\\", "").Replace("/", "");
        }

        public static string HexStringFromBytes(byte[] bytes)
        {
            var sb = new StringBuilder();
            // Each byte becomes two lowercase digits, so {0x0A, 0xFF} gives "0aff".
            foreach (var value in bytes) sb.AppendFormat("{0:x2}", value);
            return sb.ToString();
        }

        public static string DecodeUrlString(string urlEncodedString)
        {
            string origString = null;
            string newString = urlEncodedString;

            // Decoding repeats until a pass changes nothing: "%2541" becomes "%41", then "A", then
            // stops.
            while (origString != newString)
            {
                origString = newString;
                newString = Uri.UnescapeDataString(origString);
            }

            return newString;
        }

        public static bool IsRangeHeaderValid(string rangeHeader, Service serviceContext, out long startByte, out long endByte)
        {
            // These defaults are what the caller sees on failure, and after success an end of -1
            // means the range has no end.
            startByte = -1;
            endByte = -1;
            // Replace removes every "bytes=" in the header, not only a leading one.
            if (!string.IsNullOrEmpty(rangeHeader) && rangeHeader.Contains("bytes="))
                rangeHeader = rangeHeader.Replace("bytes=", "");
            else
            {
                if (serviceContext != null)
                    serviceContext.WriteToLog("Improperly formatted range request was rejected, missing bytes prefix");
                return false;
            }

            string[] ranges;
            // A suffix range such as "-500" is rejected here.
            if (rangeHeader.Contains('-') && !rangeHeader.StartsWith("-"))
                ranges = rangeHeader.Split('-');
            else
            {
                if (serviceContext != null)
                    serviceContext.WriteToLog("Improperly formatted range request was rejected, malformed/missing '-'");
                return false;
            }
            // A list such as "0-1,5-6" splits into three parts and fails here.
            if (ranges.Length != 2)
            {
                if (serviceContext != null)
                    serviceContext.WriteToLog("Improperly formatted range request was rejected, too many ranges specified");
                return false;
            }

            if (!long.TryParse(ranges[0], out startByte))
            {
                if (serviceContext != null)
                    serviceContext.WriteToLog("Improperly formatted range request was rejected, unable to parse start byte of range");
                return false;
            }

            if (startByte < 0)
            {
                if (serviceContext != null)
                    serviceContext.WriteToLog("Improperly formatted range request was rejected, negative start byte specified");
                return false;
            }

            // An empty end part, as in "500-", leaves endByte at -1.
            if (!string.IsNullOrEmpty(ranges[1]))
            {
                if (!long.TryParse(ranges[1], out endByte))
                {
                    if (serviceContext != null)
                        serviceContext.WriteToLog("Improperly formatted range request was rejected, unable to parse end byte of range");
                    return false;
                }

                if (endByte < 0)
                {
                    if (serviceContext != null)
                        serviceContext.WriteToLog("Improperly formatted range request was rejected, negative end byte specified");
                    return false;
                }
            }

            // An end of -1 means the range was open ("500-"), so only a parsed end is compared; an
            // equal end such as "5-5" is a valid single-byte range.
            if (startByte > endByte && endByte != -1)
            {
                if (serviceContext != null)
                    serviceContext.WriteToLog("Improperly formatted range request was rejected, start byte greater than end byte");
                return false;
            }

            // "bytes=0-499" returns 0 and 499. The end is not compared with any file length.
            return true;
        }
    }

    public enum FileType
    {
        none = -1,
        legacy,
        modern,
    }
}
