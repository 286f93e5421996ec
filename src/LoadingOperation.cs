/*
 * Base load step. ReportProgress defaults to a no-op, so it can be called without a null check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public abstract class LoadingOperation
{
    public System.Action<float> ReportProgress = (float a) => { } ;

    public abstract void Load();
}
