/*
 * Formats how long ago a UTC time was as a short label, using the coarsest unit that is non-zero:
 * days with hours, then hours, then minute buckets under an hour.
 */
using System;

namespace utdlib
{
    //To calculate the difference between two dates, 
    //simply q.date - p.date.
    //The difference is a TimeSpan value, 
    //so to convert that to days, use q.date.Subtract(p.date).Days.
    public class DateTimeOps
    {
        public static string Ago(DateTime since)
        {
            DateTime p = since;
            // since is compared with UtcNow, so a local time passed in is off by the local offset.
            DateTime q = DateTime.UtcNow;
            TimeSpan span = q - p;
            if (span.Days > 0)
            {
                return string.Format("{0}d, {1}h ago", span.Days, span.Hours);
            }

            if (span.Hours > 0)
            {
                return string.Format("{0}h ago", span.Hours);
            }

            // The buckets test the Minutes component, e.g. 7 minutes passes the 1 and 5 checks and
            // returns "last 10 mins", and 45 minutes returns "last hour".
            if (span.Minutes <= 1)
            {
                return string.Format("now broadcasting");
            }

            if (span.Minutes <= 5)
            {
                return string.Format("last 5 mins");
            }

            if (span.Minutes <= 10)
            {
                return string.Format("last 10 mins");
            }

            if (span.Minutes <= 20)
            {
                return string.Format("last 20 mins");
            }

            if (span.Minutes <= 30)
            {
                return string.Format("last 30 mins");
            }

            return string.Format("last hour");
        }
    }
}
