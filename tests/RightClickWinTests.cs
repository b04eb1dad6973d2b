/*
 * Tests the watches of Holder and WrittingModeHold, and the two-second long-press check of
 * WrittingModeSmartPanel, which raises OpenSmartPanel through dispatcher timers.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using RightClickWin;
using Xunit;

public class RightClickWinTests
{
    [Fact]
    public void TimePassCountsFromStartWatchAndReadsZeroAfterStopWatch()
    {
        // Both watch types run through the same steps in one loop.
        var watches = new (Action start, Action stop, Func<long> timePass)[]
        {
            (Holder.StartWatch, Holder.StopWatch, Holder.TimePass),
            (WrittingModeHold.StartWatch, WrittingModeHold.StopWatch, WrittingModeHold.TimePass),
        };
        foreach (var watch in watches)
        {
            watch.start();
            Thread.Sleep(120);
            Assert.InRange(watch.timePass(), 100, 5000);
            // Starting again restarts the count near zero instead of keeping the earlier 120 ms.
            watch.start();
            Assert.InRange(watch.timePass(), 0, 100);
            watch.stop();
            Assert.Equal(0, watch.timePass());
        }
    }

    /// <summary>Pumps the dispatcher until the guard timer runs out, counting each OpenSmartPanel.</summary>
    static int PumpAndCount(WrittingModeSmartPanel panel, TimeSpan guard, Action<MouseHoldDownPositon, TimeSpan> check)
    {
        int raised = 0;
        var started = DateTime.Now;
        panel.OpenSmartPanel += p => { raised++; check(p, DateTime.Now - started); };
        panel.CheckMouseDownForTwoSeconds(100, 200);
        // PushFrame runs the dispatcher loop so the panel's timer can tick, until the guard timer
        // ends the frame.
        var frame = new DispatcherFrame();
        var guardTimer = new DispatcherTimer { Interval = guard };
        guardTimer.Tick += (s, e) => { guardTimer.Stop(); frame.Continue = false; };
        guardTimer.Start();
        Dispatcher.PushFrame(frame);
        return raised;
    }

    [Fact]
    public void HoldingTwoSecondsOpensTheSmartPanelOnceNearThePress()
    {
        var raised = PumpAndCount(new WrittingModeSmartPanel(), TimeSpan.FromSeconds(3.5), (p, after) =>
        {
            // A press at 100,200 is reported as 97,195.
            Assert.Equal(97, p.X);
            Assert.Equal(195, p.Y);
            Assert.InRange(after.TotalSeconds, 1.9, 3);
        });
        Assert.Equal(1, raised);

        // A press whose check is still running is replaced by the next one: only the newer fires.
        var pressedTwice = new WrittingModeSmartPanel();
        // This first press, at 10,20, is still pending when the helper presses at 100,200, so only
        // the newer press fires.
        pressedTwice.CheckMouseDownForTwoSeconds(10, 20);
        Assert.Equal(1, PumpAndCount(pressedTwice, TimeSpan.FromSeconds(4.5), (p, after) => Assert.Equal(97, p.X)));

        var opened = new WrittingModeSmartPanel { SmartPanelIsOpened = true };
        // With the flag already set, no event comes within 2.5 seconds.
        Assert.Equal(0, PumpAndCount(opened, TimeSpan.FromSeconds(2.5), (p, after) => { }));
    }
}
