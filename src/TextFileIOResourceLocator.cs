using UnityEngine;

public class TextFileIOResourceLocator
{
    public static TextFileIO GetIO()
    {
        #if UNITY_EDITOR
        return new PersistenDataTextFileIO();
        #elif UNITY_IOS
        return new PersistenDataTextFileIO();
        #elif UNITY_WEBGL
        return new PlayerPrefsTextFileIO();
        #elif UNITY_WEBPLAYER
        return new PlayerPrefsTextFileIO();
       #elif UNITY_ANDROID
        return new PersistenDataTextFileIO();
        #elif UNITY_WINDOWS_PHONE
        return new PersistenDataTextFileIO();
        #else
        return new PersistenDataTextFileIO();
        #endif
    }
}
