using UnityEngine;

/// <summary>
/// Builds UI pieces from the prefabs that PrefabPreloader holds, keeping each prefab's own layout
/// under the parent.
/// </summary>
public class PreloadedUIFactory : UIFactory
{
    public GameObject Create(Prefabs eUIType, Transform pParent)
    {
        GameObject pPrefab = Singleton<PrefabPreloader>.Instance.GetPrefab(eUIType);
        GameObject pUI = (GameObject)Object.Instantiate(pPrefab);
        pUI.transform.SetParent(pParent, false);
        return pUI;
    }
}
