/*
 * Base for cells that get ticks from the global timer: StartTimer subscribes OnTimerTick once,
 * StopTimer unsubscribes it, and OnDestroy stops it.
 */
using UnityEngine;
using Selravex.Utils;

public class TimerCell : BaseCell {
    protected bool timerStarted = false;

    public virtual void StartTimer() {
        // The flag stops repeated starts from adding a second listener.
        if (!timerStarted) {
            GlobalTimer.Instance.addEventListener(0, OnTimerTick);
            timerStarted = true;
        }
    }

    public virtual void StopTimer() {
        GlobalTimer.Instance.removeEventListener(0, OnTimerTick);
        timerStarted = false;
    }

    protected override void OnDestroy() {
        base.OnDestroy();
        StopTimer();
    }

    protected virtual void OnTimerTick(ExtentionBehaviour.CallEventArgs callEventArgs) {
    }
}
