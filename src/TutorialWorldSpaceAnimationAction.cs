/*
 * Instantiates a prefab under a named parent and places its direct children at the configured
 * anchored position. The prefab is taken from the preloader first, then from Resources.
 */
using UnityEngine;

public class TutorialWorldSpaceAnimationAction : TutorialAction 
{
    public const string WOLRD_SPACE_ANIMATION_TYPE = "WorldSpaceAnimation";

    private string strPrefabName;

    private string strParent;

    private Vector2 pPos;

    public TutorialWorldSpaceAnimationAction(string strPrefabName, string strParent, Vector2 pPos)
    {
        this.strPrefabName = strPrefabName;
        this.strParent = strParent;
        this.pPos = pPos;
    }

    public override void DoAction(object pParams)
    {
        GameObject pParentObj = GameObject.Find(strParent);

        if (pParentObj == null)
        {
            Debug.LogError("Tutorial: Unable to attach anim to " + strParent);
            return;
        }

        GameObject pAnimationObj = Singleton<PrefabPreloader>.Instance.GetPrefab(strPrefabName);

        if (pAnimationObj == null)
        {
            pAnimationObj = Resources.Load<GameObject>(strPrefabName);
        }

        if(pAnimationObj == null)
        {
            Debug.LogError("Tutorial: Unable to load anim prefab " + strPrefabName);
            return;
        }

        GameObject pAnim = (GameObject)MonoBehaviour.Instantiate(pAnimationObj);

        // Passing false keeps the prefab's local transform rather than its world position when
        // reparenting.
        pAnim.transform.SetParent(pParentObj.transform,false);

        // Only direct children are moved, not the root or deeper descendants, and each child needs
        // a RectTransform. For example, pPos (0, 120) puts every child 120 units above its anchor.
        foreach(Transform obj in pAnim.transform)
        {
            obj.GetComponent<RectTransform>().anchoredPosition = pPos;
        }
    }

    public string GetPrefabPath()
    {
        return strPrefabName;
    }
}
