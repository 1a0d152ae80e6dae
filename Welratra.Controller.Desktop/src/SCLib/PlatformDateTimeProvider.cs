using Welratra.SCLib.Interop;
using System;

namespace Welratra.Controller.Desktop.SCLib
{
    internal class PlatformDateTimeProvider : SCIPlatformDateTimeProvider
    {
        /// <summary>
        /// This is a match only when both sides agree on using DST. A DST target against a PC
        /// without DST, or the reverse, gives false.
        /// </summary>
        public override bool doesPlatformTimeZoneMatch(SCITimeZone pTimeZone)
        {
            TimeZoneInfo localInfo = TimeZoneInfo.Local;

            bool targetAutoAdjust     = pTimeZone.getAutoAdjustForDST();
            // The offset is in minutes, so -300 becomes -05:00.
            TimeSpan targetUtcOffset  = TimeSpan.FromMinutes(pTimeZone.getUTCOffset());

            if(targetAutoAdjust == true && localInfo.SupportsDaylightSavingTime == true)   // PC supports daylight savings
            {
                // Find the one valid adjustment rule

                TimeZoneInfo.AdjustmentRule[] rules = localInfo.GetAdjustmentRules();

                TimeZoneInfo.AdjustmentRule localRule = null;
                // The first rule whose range contains now is used. If no rule covers now, the
                // result is false.
                DateTime now = DateTime.UtcNow;
                foreach (TimeZoneInfo.AdjustmentRule rule in rules)
                {
                    if (rule.DateStart < now && rule.DateEnd > now)
                    {
                        localRule = rule;
                        break;
                    }
                }

                if (localRule != null)
                {
                    SCISystemTime targetStart = pTimeZone.getDSTStartTime();
                    SCISystemTime targetEnd = pTimeZone.getDSTEndTime();

                    // getDay() is passed as the week-of-month (1-5, where 5 means last), not a day
                    // of month. Only the hour is kept, so target minutes are ignored.
                    TimeZoneInfo.TransitionTime targetStartTime = TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, targetStart.getHour(), 0, 0), targetStart.getMonth(), targetStart.getDay(), (DayOfWeek)targetStart.getDayOfWeek());
                    TimeZoneInfo.TransitionTime targetEndTime = TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, targetEnd.getHour(), 0, 0), targetEnd.getMonth(), targetEnd.getDay(), (DayOfWeek)targetEnd.getDayOfWeek());

                    // Axiom: a time zone is uniquely defined by a closed range (I.e. the PC is not going to change its offset from UTC at some point in the current transition
                    // So to check if we have a match with the target, we just have to verify whether the current transition we are in refers to the target.

                    // Compare local states
                    TimeZoneInfo.AdjustmentRule targetRule = TimeZoneInfo.AdjustmentRule.CreateAdjustmentRule(localRule.DateStart, localRule.DateEnd, TimeSpan.FromMinutes(pTimeZone.getDSTOffset()), targetStartTime, targetEndTime);
                    // The target rule borrows the local rule's dates, so Equals compares only the
                    // DST delta and transitions. The base offset is checked separately.
                    return targetRule.Equals(localRule) && localInfo.BaseUtcOffset == targetUtcOffset;
                }
            }
            else if (targetAutoAdjust == false && localInfo.SupportsDaylightSavingTime == false)    // PC does not support daylight savings
            {
                return localInfo.BaseUtcOffset == targetUtcOffset;
            }

            return false;
        }

        public override SCISystemTime getPlatformDateTime()
        {
            SCISystemTime time = sclib.createSCSystemTime();
            // This is local time, not UTC. DayOfWeek maps Sunday to 0 through Saturday to 6, and
            // sub-second precision is dropped.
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

        public override string getFormattedSystemTime(SCISystemTime pDate, Format dateFormat, Format timeFormat)
        {
            // This throws ArgumentOutOfRangeException if the fields do not form a valid date.
            DateTime dt = new DateTime(pDate.getYear(), pDate.getMonth(), pDate.getDay(), pDate.getHour(), pDate.getMinute(), pDate.getSecond());

            // The date and time Format values matter only as NONE or not. Output uses the current
            // culture's patterns, and if both are NONE the result is an empty string.
            if (dateFormat != Format.FORMAT_NONE && timeFormat != Format.FORMAT_NONE)
            {
                return dt.ToString("f");
            }
            else if (dateFormat != Format.FORMAT_NONE)
            {
                return dt.ToString("d");
            }
            else if (timeFormat != Format.FORMAT_NONE)
            {
                return dt.ToString("t");
            }

            return "";
        }
    }
}
