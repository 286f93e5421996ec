/*
 * Base for tutorial steps that sections run, with a duration and a completion callback.
 */
using UnityEngine;
public abstract class TutorialAction
{
	public float fDuration;

    public System.Action ActionComplete = delegate () { };

	public abstract void DoAction(object pParams);
}
