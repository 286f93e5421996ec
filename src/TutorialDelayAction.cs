using UnityEngine;

/// <summary>
/// Tutorial action that waits a set time, then sends "DelayComplete" so a later section can
/// trigger on it.
/// </summary>
public class TutorialDelayAction : TutorialAction
{
    private float fTime;

    public TutorialDelayAction(float fTime)
    {
        this.fTime = fTime;
        ActionComplete = DelayComplete;
    }

    public override void DoAction(object pParams)
    {
        // The manager counts fDuration down and calls ActionComplete when it runs out. It is set
        // again on every run, because the countdown leaves it at zero or below.
        fDuration = fTime;
    }

    private void DelayComplete()
    {
        Singleton<GameTracker>.Instance.SendEvent(GameTrackerEventTypes.DELAY_COMLPETE, null);
    }
}
