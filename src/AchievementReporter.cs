/*
 * Base reporter whose virtual methods do nothing and whose callbacks default to empty lambdas, so
 * conditions can subscribe and invoke them without null checks.
 */
using System;

public class AchievementReporter{
	//Callbacks
	public Action<string> OnSuccessfulCompleteReport = (a) => {};
	public Action<string> OnFailCompleteReport = (a) => {};
	public Action OnSuccessfulProgressReport = ()=>{};

	public virtual void OnComplete( string strAchivementID ){ }
	public virtual void OnReportProgress( string strAchivementID, float fPercent ) { }
	public virtual void Update() {}

	public virtual bool IsInitComplete(){ return true; }
}
