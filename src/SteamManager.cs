using UnityEngine;
using Steamworks;

/// <summary>
/// Steam sign-in: SignIn starts the Steam API, and Initialized says whether that worked. Steam
/// callbacks are only delivered while the API runs.
/// </summary>
public class SteamManager : SocialFeatures
{
    private bool m_bInitialized;

    public bool Initialized
    {
        get { return m_bInitialized; }
    }

    public override void SignIn()
    {
        m_bInitialized = SteamAPI.Init();

        if (m_bInitialized)
            OnSignIn.Invoke();
        else
            OnSignInFailed.Invoke();
    }

    void Update()
    {
        if (m_bInitialized)
            SteamAPI.RunCallbacks();
    }

    void OnDestroy()
    {
        if (m_bInitialized)
            SteamAPI.Shutdown();
    }
}
