using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace RightClickWin
{
    /// <summary>
    /// 书写模式下面，智能版面用到的东西；
    /// </summary>
    public class WrittingModeSmartPanel
    {
        /// <summary>
        /// 打开智能菜单的事件
        /// </summary>
        public event PassWrittingModeEvents OpenSmartPanel;
        /// <summary>
        /// 智能界面是否选择了墨迹
        /// </summary>
        public bool StrokesIsSelected = false;
        /// <summary>
        /// 是否打开了智能菜单，如果打开了，不会再次触发
        /// </summary>
        public bool SmartPanelIsOpened = false;
        /// <summary>
        /// 计时器，鼠标按下后2秒后如果没有抬起，会弹出智能菜单；
        /// </summary>
        public DispatcherTimer HoldDownTimer = new DispatcherTimer();
        /// <summary>
        /// 检查鼠标按下的事件，如果2秒钟以后还按着这个位置，会弹出界面；
        /// </summary>
        public void CheckMouseDownForTwoSeconds(int warpedX, int warpedY)
        {
            // Each call stops the timer of the press before it and creates a new one, whose Tick
            // handler keeps the coordinates passed to that call.
            HoldDownTimer.Stop();
            HoldDownTimer = new DispatcherTimer();
            HoldDownTimer.Interval = TimeSpan.FromMilliseconds(2000);
            HoldDownTimer.IsEnabled = true;
            HoldDownTimer.Tick += (s, e) =>
            {
                #region 模拟长按
                // Stopping first makes each timer raise its handler only once, 2 seconds after the
                // call.
                HoldDownTimer.Stop();
                HoldDownTimer.IsEnabled = false;

                MouseHoldDownPositon mouseHoldDownPositon = new MouseHoldDownPositon();

                // The reported point sits 3 left and 5 above the press, e.g. (100, 200) becomes
                // (97, 195).
                mouseHoldDownPositon.X = warpedX-3;
                mouseHoldDownPositon.Y = warpedY-5;

                // The event is raised only while SmartPanelIsOpened is false.
                if (!SmartPanelIsOpened)
                {
                    OpenSmartPanel(mouseHoldDownPositon);
                }
                #endregion
            };
            HoldDownTimer.Start();
        }

    }
}
