/*
 * Supplies the native library with the local clock and decides whether a device time zone matches
 * the machine's local zone. A match needs equal base UTC offsets and the same DST setting on both
 * sides. When both sides use DST, the device's DST fields are rebuilt as a .NET adjustment rule.
 * That rule spans the dates of the local rule in force now and is compared with it.
 */
using System;
using System.Linq;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    class PlatformDateTimeProvider : SCIPlatformDateTimeProvider
    {
        public override bool doesPlatformTimeZoneMatch(SCITimeZone pTimeZone)
        {
            //total offset in minutes
            TimeZoneInfo localTZInfo = TimeZoneInfo.Local;
            bool fAutoAdjustForDST = pTimeZone.getAutoAdjustForDST();
            TimeSpan tzInfoOffset = TimeSpan.FromMinutes(pTimeZone.getUTCOffset());

            if (fAutoAdjustForDST && localTZInfo.SupportsDaylightSavingTime)
            {
                TimeZoneInfo.AdjustmentRule[] dstRules = localTZInfo.GetAdjustmentRules();

                //find the correct rule that deals with today's date
                TimeZoneInfo.AdjustmentRule currentRule = null;
                DateTime now = DateTime.UtcNow;

                foreach (TimeZoneInfo.AdjustmentRule curr in dstRules)
                {
                    // Both bounds are exclusive and are tested against UtcNow. If no rule spans
                    // the current moment, the method falls through and returns false.
                    if (curr.DateStart < now && curr.DateEnd > now)
                    {
                        currentRule = curr;
                        break;
                    }
                }

                //There is daylight saving time adjustment
                if (currentRule != null)
                {
                    //Build a TimeZoneInfo.AdjustmentRule from the Welratra TZ info
                    SCISystemTime dstStart = pTimeZone.getDSTStartTime();
                    SCISystemTime dstEnd = pTimeZone.getDSTEndTime();
                    // getDay is passed as the week-of-month argument: month 3, day 2, day of week
                    // 0 and hour 2 describe the second Sunday of March at 02:00. The time sits on
                    // 1/1/0001 because CreateFloatingDateRule rejects a time with a date part, and
                    // its minutes are fixed at zero.
                    TimeZoneInfo.TransitionTime dstStartTransition =
                        TimeZoneInfo.TransitionTime.CreateFloatingDateRule(
                            new DateTime(1, 1, 1, dstStart.getHour(), 0, 0), //Time 
                            dstStart.getMonth(), // Month
                            dstStart.getDay(), // day
                            (DayOfWeek)dstStart.getDayOfWeek());
                    TimeZoneInfo.TransitionTime dstEndTransition =
                        TimeZoneInfo.TransitionTime.CreateFloatingDateRule(
                            new DateTime(1, 1, 1, dstEnd.getHour(), 0, 0), //Time 
                            dstEnd.getMonth(), // Month
                            dstEnd.getDay(), // day
                            (DayOfWeek)dstEnd.getDayOfWeek());
                    TimeZoneInfo.AdjustmentRule thisTVBRule =
                        TimeZoneInfo.AdjustmentRule.CreateAdjustmentRule(currentRule.DateStart, //start
                            currentRule.DateEnd, //end
                            TimeSpan.FromMinutes((double)pTimeZone.getDSTOffset()), // DST offset (in minutes)
                            dstStartTransition, //DST Start
                            dstEndTransition); //DST End

                    // AdjustmentRule.Equals compares the dates, the DST delta and both
                    // transitions. A 30-minute device DST offset against a 60-minute local delta
                    // therefore gives no match, even when base offsets agree.
                    return thisTVBRule.Equals(currentRule) && localTZInfo.BaseUtcOffset == tzInfoOffset;
                }
            }
            else if (!fAutoAdjustForDST && !localTZInfo.SupportsDaylightSavingTime)
            {
                return localTZInfo.BaseUtcOffset == tzInfoOffset;
            }

            // This is reached when exactly one side uses DST, or when no local rule covers the
            // current date.
            return false;
        }

        public override SCISystemTime getPlatformDateTime()
        {
            SCISystemTime time = sclib.createSCSystemTime();
            // Local time, not UTC, is sent. Milliseconds are dropped, and DayOfWeek is cast so
            // that Sunday is 0.
            DateTime now = DateTime.Now;

            time.setYear(now.Year);
            time.setMonth(now.Month);
            time.setDay(now.Day);
            time.setDayOfWeek((int)now.DayOfWeek);
            time.setHour(now.Hour);
            time.setMinute(now.Minute);
            time.setSecond(now.Second);

            return time;
        }
    }
}
