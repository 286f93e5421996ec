using UnityEngine;

/// <summary>
/// Screen-space form of TutorialWorldSpaceAnimationAction. The parent is normally the UI canvas,
/// and an anchor names a container under it (such as "UIContainer/BottomMidUI"), so the animation
/// keeps to that part of the screen.
/// </summary>
public class TutorialAnimationAction : TutorialWorldSpaceAnimationAction
{
    /// <summary>
    /// An empty anchor places the animation straight under the parent.
    /// </summary>
    public TutorialAnimationAction(string strPrefabName, string strParent, Vector2 pPos, string strAnchor)
        : base(strPrefabName, strAnchor == string.Empty ? strParent : strParent + "/" + strAnchor, pPos)
    {
    }
}
