/*
 * Keeps static, shared state for a press in writing mode: press and click coordinates, hold flags,
 * and one shared Stopwatch that times the press. StartWatch puts a freshly started stopwatch in
 * place, StopWatch stops and zeroes it, and TimePass reads it. TimePass gives a nonzero value only
 * between a StartWatch call and the next StopWatch call.
 */
using System.Diagnostics;

namespace RightClickWin
{
    /// <summary>
    /// 书写模式下面出现右键菜单相关的东西；
    /// </summary>
    public class WrittingModeHold
    {
        /// <summary>
        /// 鼠标按下的X坐标；
        /// </summary>
        public static int X = 0;
        /// <summary>
        /// 鼠标按下的Y坐标；
        /// </summary>
        public static int Y = 0;

        public static Stopwatch stopWatch = new Stopwatch();
        public static void StartWatch()
        {
            try
            {
                if ( stopWatch!=null || stopWatch.IsRunning)//可能有两个线程同时启动 书写模式触发事件
                {
                    stopWatch.Stop();
                    stopWatch.Reset();
                }
                // A new instance is assigned on every call, so each call starts timing again from
                // zero.
                stopWatch = new Stopwatch();
                stopWatch.Start();
            }
            catch
            { }

        }

        public static void StopWatch()
        {
            try
            {
                if (stopWatch.IsRunning)
                {
                    stopWatch.Stop();
                    // After Stop and Reset, IsRunning is false, so TimePass returns 0 until
                    // StartWatch runs again.
                    stopWatch.Reset();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 返回毫秒数；
        /// </summary>
        public static long TimePass()
        {
            // For example, 1500 ms after StartWatch this returns 1500, and after StopWatch it
            // returns 0.
            if (stopWatch.IsRunning)
            {
                return stopWatch.ElapsedMilliseconds;
            }
            else
            {
                return 0;
            }

        }
        /// <summary>
        /// 用于判断鼠标是不是按了住1秒钟
        /// </summary>
        public static bool HoldDown = false;
        /// <summary>
        /// 手势动画相关
        /// </summary>
        public static bool HoldMenuIsRunning = false;
        /// <summary>
        /// 鼠标点击时X方向坐标
        /// </summary>
        public static int ClickX = 0;
        /// <summary>
        /// 鼠标点击时Y方向坐标
        /// </summary>
        public static int ClickY = 0;


    }
}
