/*
 * Runs one shared loading overlay. CreateLoadingScreen instantiates a canvas from Resources on
 * first use and keeps it across scene changes. The StaticSceneLoad overloads fill in a screen
 * type, a colour and an operation kind, then hand off to the full overload. That overload sets the
 * screen type, plays its show animation and, when the animation ends, starts the load operation.
 * Progress goes to the screen type, whose OnComplete plays the hide animation, and the overlay
 * then deactivates. A load counts as running while the canvas is active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScreen : MonoBehaviour
{
    private static LoadingScreen m_pInstance;

    private LoadingScreenType m_pScreenType;
    private Image m_pBackgroundColour;

    private LoadingOperation m_pLoadingOperation;

    private LoadingOperationFactory m_pLoadingOpFactory;

    /// <summary>
    /// Remembered background colour, reused by overloads that take no colour; the full overload
    /// updates it on each accepted load.
    /// </summary>
    private static Color MostRecentColor = new Color(1.0f, 0.8f, 0.43f, 1.0f);

    private void Create()
    {
        m_pBackgroundColour = transform.FindChild("Background").GetComponent<Image>();

        m_pLoadingOpFactory = new LoadingOperationFactory();

        // Keeps the whole parent canvas alive, since this script sits on a child of it.
        DontDestroyOnLoad(transform.parent.gameObject);
    }

    public static LoadingScreen GetScript()
    {
        CreateLoadingScreen();
        return m_pInstance;
    }

    public static void StaticSceneLoad(string strSceneName)
    {
        LoadingScreen pLoadingScreen = CreateLoadingScreen();
        if (pLoadingScreen != null)
        {
            // Goes through the colour overload, which defaults to a Level operation with the
            // bottom-right screen type.
            StaticSceneLoad(strSceneName, MostRecentColor);
        }
    }

    public static void StaticSceneLoad(string strSceneName, LoadingOperations eOperationType)
    {
        LoadingScreen pLoadingScreen = CreateLoadingScreen();
        if (pLoadingScreen != null)
        {
            StaticSceneLoad(strSceneName, eOperationType, MostRecentColor, new LoadingScreenBottomRight(pLoadingScreen));
        }
    }

    public static void StaticSceneLoad(string strSceneName, Color pBackgroundColour, LoadingOperations eOperationType)
    {
        LoadingScreen pLoadingScreen = CreateLoadingScreen();
        if (pLoadingScreen != null)
        {
            StaticSceneLoad(strSceneName, eOperationType, pBackgroundColour, new LoadingScreenBottomRight(pLoadingScreen));
        }
    }

    public static void StaticSceneLoad(string strSceneName, LoadingOperations eOperationType, LoadingScreenType pType)
    {
        LoadingScreen pLoadingScreen = CreateLoadingScreen();
        if (pLoadingScreen != null)
        {
            StaticSceneLoad(strSceneName, eOperationType, MostRecentColor, pType);
        }
    }

    public static void StaticSceneLoad(string strSceneName, Color pBackgroundColour)
    {
        LoadingScreen pLoadingScreen = CreateLoadingScreen();
        if (pLoadingScreen != null)
        {
            StaticSceneLoad(strSceneName, LoadingOperations.Level, pBackgroundColour, new LoadingScreenBottomRight(pLoadingScreen));
        }
    }

    public static void StaticSceneLoad(string strSceneName, LoadingOperations eOperationType, Color pBackgroundColour, LoadingScreenType pType)
    {
        LoadingScreen pLoadingScreen = CreateLoadingScreen();
        if (pLoadingScreen != null)
        {
            // While the canvas is active, a new request is dropped, so a running load keeps its
            // operation and screen type.
            if (pLoadingScreen.IsLoading())
            {
                return;
            }

            // SetType must run before AnimInScreen, which subscribes to the type's animation
            // event. The operation is set after Show is triggered, and AnimInComplete calls Load
            // on it once the show animation ends.
            pLoadingScreen.SetType(pType);
            pLoadingScreen.AnimInScreen(strSceneName);
            pLoadingScreen.SetColour(pBackgroundColour);
            MostRecentColor = pBackgroundColour;
            pLoadingScreen.SetLoadingOperation(eOperationType, strSceneName);
        }
    }

    public static LoadingScreen CreateLoadingScreen()
    {
        if (m_pInstance == null)
        {
            // Looks up the prefab by name under Resources; its child named LoadingScreen carries
            // this script.
            GameObject pPrefab = Resources.Load<GameObject>("LoadingScreenCanvas");
            GameObject pLoadingScreenCanvas = Instantiate<GameObject>(pPrefab);

            LoadingScreen pScript = pLoadingScreenCanvas.transform.FindChild("LoadingScreen").GetComponent<LoadingScreen>();
            pScript.Create();

            m_pInstance = pScript;
        }

        return m_pInstance;
    }

    private void SetColour(Color pColour)
    {
        m_pBackgroundColour.color = pColour;
    }

    public void SetLoadingOperation(LoadingOperations eLoadingOp, string strSceneName)
    {
        LoadingOperation pLoadingOp = m_pLoadingOpFactory.Create(eLoadingOp, strSceneName);

        m_pLoadingOperation = pLoadingOp;
        // Each load gets a new operation from the factory, and its progress is routed to the
        // screen type.
        m_pLoadingOperation.ReportProgress += new System.Action<float>(ShowProgress);
    }

    public void SetType(LoadingScreenType pType)
    {
        m_pScreenType = pType;
        m_pScreenType.OnComplete += new System.Action(OnScreenTypeProgressAnimationComplete);
    }

    private void AnimInScreen(string strSceneName)
    {
        SetActive(true);
        m_pScreenType.OnAnimationComplete += new System.Action(AnimInComplete);
        m_pScreenType.Show();
    }

    private void AnimInComplete()
    {
        // Removing a newly built delegate works because delegate equality compares target and
        // method, so this removes the handler added in AnimInScreen.
        m_pScreenType.OnAnimationComplete -= new System.Action(AnimInComplete);

        m_pLoadingOperation.Load();
    }

    private void OnScreenTypeProgressAnimationComplete()
    {
        // Subscribed before Hide, so the end of the out animation is caught.
        m_pScreenType.OnAnimationComplete += new System.Action(AnimOutComplete);
        m_pScreenType.Hide();
    }

    private void Update()
    {
        // Forwards each frame to the screen type; the full-screen type uses this to move its
        // progress arrow.
        m_pScreenType.Update();
    }

    private void ShowProgress(float fProgress)
    {
        m_pScreenType.OnProgress(fProgress);
    }

    private void AnimOutComplete()
    {
        m_pScreenType.OnAnimationComplete -= new System.Action(AnimOutComplete);

        // Sends the name of the scene that is now active, once the overlay has finished hiding.
        GameTracker.Instance.SendEvent("LevelLoaded", SceneManager.GetActiveScene().name);

        SetActive(false);
    }

    public void SetActive(bool bActive)
    {
        transform.parent.gameObject.SetActive(bActive);
    }

    /// <summary>
    /// The loading state is the canvas's own active flag, which SetActive toggles.
    /// </summary>
    public bool IsLoading()
    {
        return transform.parent.gameObject.activeSelf;
    }
}
