using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager : MonoSingleton<AdsManager>
{
	private const string GOOGLE_PLAY_GAME_ID = "YOUR_GOOGLE_PLAY_GAME_ID";
	private const string APP_STORE_GAME_ID = "YOUR_APP_STORE_GAME_ID";

	private bool m_bInitialised;

    public System.Action OnUnableToShowVideo = () => { };
	public System.Action OnVideoWatchSuccessful = () => { };

    [RuntimeInitializeOnLoadMethod]
    static void OnRuntimeMethodLoad()
    {
		MonoSingleton<AdsManager>.Instance.Init();
    }

	private void Awake()
	{
        Advertisement.Initialize(GetGameID());
        StartCoroutine(WaitUntilInitialised());
    }

	private string GetGameID()
	{
		#if UNITY_ANDROID
		return GOOGLE_PLAY_GAME_ID;
		#elif UNITY_IOS
		return APP_STORE_GAME_ID;
		#else
		return GOOGLE_PLAY_GAME_ID;
		#endif
	}

	private IEnumerator WaitUntilInitialised()
	{
		while (!Advertisement.isInitialized || !Advertisement.IsReady())
			yield return null;
		m_bInitialised = true;
	}

	public void ShowAd()
	{
		if (!m_bInitialised || !Advertisement.IsReady("rewardedVideo"))
		{
            OnUnableToShowVideo();
			return;
		}

		ShowOptions options = new ShowOptions {
			resultCallback = AdCallbackhandler
		};

		Advertisement.Initialize(GOOGLE_PLAY_GAME_ID);
		Advertisement.Show("rewardedVideo", options);
	}

	void AdCallbackhandler (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
                OnVideoWatchSuccessful();
			break;
		case ShowResult.Skipped:
                OnUnableToShowVideo();
			break;
		case ShowResult.Failed:
                OnUnableToShowVideo();
			break;
		}
	}
}
