/*
 * Process-wide static state shared between windows: pointer and click coordinates, flags for which
 * menu or mode is active, and one shared stopwatch. StartWatch restarts the stopwatch, StopWatch
 * halts and resets it, and TimePass reads the milliseconds elapsed since the last StartWatch.
 */
using System.Windows;
using System.Windows.Ink;
using System.Diagnostics;

namespace RightClickWin
{
    public class Holder
    {
        public static int X = 0;
        public static int Y = 0;
        /// <summary>
        /// StartWatch replaces this with a new instance each time, so a reference copied earlier
        /// will not see the new timing.
        /// </summary>
        public static Stopwatch stopWatch = new Stopwatch();
        public static bool HoldDown = false;
        public static bool HoldMenuIsRunning = false;
        public static bool WrittingMode = false;
        public static bool RightClickMenuIsRunning =false;
        public static int ClickX = 0;
        public static int ClickY = 0;
        public static bool WinRightClickIsRunning = false;
        public static void StartWatch()
        {
            try
            {
               

                if (Holder.stopWatch != null || Holder.stopWatch.IsRunning)
                {
                    Holder.stopWatch.Stop();
                    Holder.stopWatch.Reset();
                }
                Holder.stopWatch = new Stopwatch();
                Holder.stopWatch.Start();
            }
            catch { }
        }

        public static void StopWatch()
        {
            try
            {
                if (Holder.stopWatch.IsRunning)
                {
                    Holder.stopWatch.Stop();
                    Holder.stopWatch.Reset();
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns elapsed milliseconds only while running; after StopWatch it gives 0, because
        /// StopWatch also resets.
        /// </summary>
        public static long TimePass()
        {
            if (Holder.stopWatch.IsRunning)
            {
                return Holder.stopWatch.ElapsedMilliseconds;
            }
            return 0;
        }



     
    }
}
