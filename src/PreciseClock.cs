/*
 * Gives a DateTime that advances with the Windows performance counter, pinned to the wall clock at
 * the first call, with the tick count as a fallback.
 */
using System;
using System.Security;

[SecuritySafeCritical]
internal class PreciseClock
{
    private static long frequency;
    private static long offsetTicks;

    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    internal static extern bool QueryPerformanceCounter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref long value);
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    internal static extern bool QueryPerformanceFrequency([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref long value);

    private PreciseClock()
    {
    }

    private static long GetPreciseTicks()
    {
        // A frequency of 0 means not yet asked and -1 means there is no performance counter. In
        // the -1 case, milliseconds times 10000 give 100-ns ticks.
        long cached = frequency;
        if (cached == 0)
        {
            bool supported;
            try { supported = QueryPerformanceFrequency(ref cached); }
            catch (EntryPointNotFoundException) { supported = false; }
            catch (DllNotFoundException) { supported = false; }
            frequency = supported ? cached : -1;
            cached = frequency;
        }

        //If system do not support QPC, use another API
        if (cached == -1) return GetTickCount() * 10000;
        long ticks = 0;
        QueryPerformanceCounter(ref ticks);
        // Counter ticks times 10^7 over the frequency give 100-ns ticks; at 10 MHz the counter
        // value is returned unchanged.
        return (long)(ticks * 1000.0 * 10000.0 / cached);
    }
    internal static DateTime GetNow()
    {
        if (offsetTicks == 0L)
        {
            long ticks = GetPreciseTicks();
            DateTime now = DateTime.Now;
            // Later calls add the counter to this offset, so changes to the wall clock after the
            // first call are not followed.
            offsetTicks = now.Ticks - ticks;
            return now;
        }
        return new DateTime(offsetTicks + GetPreciseTicks());
    }
    internal static int GetTickCount()
    {
        return Environment.TickCount;
    }
}
