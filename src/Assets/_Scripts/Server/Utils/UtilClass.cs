/*
 * Returns the local clock as whole seconds counted from DateTime's tick origin.
 */
using System;

namespace Assets._Scripts.Server.Utils
{
    public class UtilClass
    {
        public static long getTimeTotalSeconds()
        {
            // Ticks are 100-nanosecond units and the cast truncates. For example, 25,000,000 ticks
            // give 2.5 seconds, which becomes 2.
            return (long)TimeSpan.FromTicks(DateTime.Now.Ticks).TotalSeconds;
        }
    }
}
