/*
 * Reports achievements through Unity's Social API and hands the asynchronous result to the base
 * class handlers.
 */
using System;
using UnityEngine;

public class GameCenterAchievementReporter: AchievementReporter
{
    public override void OnComplete(string strAchivementID)
    {
        // Completion is sent as 100 percent; success and failure go to separate base handlers.
        Social.ReportProgress(strAchivementID, 100.0, (Action<bool>) (result =>
        {
            if (result)
                this.OnSuccessfulCompleteReport(strAchivementID);
            else
                this.OnFailCompleteReport(strAchivementID);
        }));
    }

    public override void OnReportProgress(string strAchivementID, float fPercent)
    {
        // fPercent is treated as a fraction, e.g. 0.25 becomes 25.0; a failed result calls
        // nothing.
        Social.ReportProgress(strAchivementID, (double) (fPercent * 100f), (Action<bool>) (result =>
        {
            if (!result)
                return;
            this.OnSuccessfulProgressReport();
        }));
    }
}
