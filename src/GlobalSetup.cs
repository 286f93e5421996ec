/*
 * At scene start, keeps the device screen awake, finds or creates a GameObject named "Persist",
 * adds any missing service components to it, and then runs the platform-specific setup. Instance
 * finds the first GlobalSetup in the scene on demand.
 */
using UnityEngine;

public class GlobalSetup : MonoBehaviour
{
    public const string PERSIST_OBJECT = "Persist";

    private static GlobalSetup m_pInstance;

    public static GlobalSetup Instance
    {
        get
        {
            // If no GlobalSetup exists this returns null, and the lookup is tried again on the
            // next access.
            if (m_pInstance == null)
            {
                m_pInstance = FindObjectOfType<GlobalSetup>();
            }

            return m_pInstance;
        }
    }

    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        GameObject pPersistObject = CreatePersistObject();
        AddPersistComponents(pPersistObject);
        PlatformSetup();
    }

    GameObject CreatePersistObject()
    {
        // An existing object with this name is reused, so running this again does not create a
        // second one.
        GameObject pPersistObject = GameObject.Find(PERSIST_OBJECT);
        
        if (pPersistObject == null)
        {
            pPersistObject = new GameObject(PERSIST_OBJECT);
        }

        return pPersistObject;
    }

    void AddPersistComponents(GameObject pPersist)
    {
        // Each component is added only when missing, so repeat setup runs do not create
        // duplicates.
        if(pPersist.GetComponent<TutorialManager>() == null)
        {
                pPersist.AddComponent<TutorialManager>();
        }
        
        if(pPersist.GetComponent<PlatformInputSwitcher>() == null)
        {
                pPersist.AddComponent<PlatformInputSwitcher>();
        }

        if(pPersist.GetComponent<CoroutineRunner>() == null)
        {
            pPersist.AddComponent<CoroutineRunner>();
        }

        if(pPersist.GetComponent<InputManipulationController>() == null)
        {
            pPersist.AddComponent<InputManipulationController>();
        }

        // These two are created through locators rather than AddComponent, but the check still
        // looks for the SocialFeatures and PlatformEvents types on the object.
        if(pPersist.GetComponent<SocialFeatures>() == null)
        {
            SocialResourceLocator.CreateSocialFeatures(pPersist);
        }

        if(pPersist.GetComponent<PlatformEvents>() == null)
        {
            PlatformEventsResourceLocator.CreatePlatformEvents(pPersist);
        }
    }

    void PlatformSetup()
    {
        // The locator supplies which setup to run. It runs last, after the persistent components
        // exist.
        PlatformSetup pPlatformSetup = PlatformSetupResourceLocator.GetSetup();
        pPlatformSetup.SetUp();
    }
}
