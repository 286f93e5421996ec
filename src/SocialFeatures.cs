/*
 * Base for platform sign-in components; by default users count as signed out and a non-silent
 * sign-in just calls SignIn.
 */
using System;
using UnityEngine;

public abstract class SocialFeatures : MonoBehaviour
{
	public Action OnSignIn = delegate{};
	public Action OnSignInFailed = delegate{};

	protected const int LOGIN_RETRY_COUNT = 5;
	protected int m_iLoginAttempt;


	public abstract void SignIn();

	public virtual void ResetAchievements()
	{

	}

	public virtual bool IsSignedIn()
	{
		return false;
	}

	public virtual void ForceNonSilentSignIn()
	{
		SignIn();
	}

}
