/*
 * Scrolls the level-select view so that a chosen level's signpost sits at the screen centre. It
 * computes a target offset and hands all motion to a MainMenuMoveToPosition. Update, Cancel and
 * Init are forwarded to that inner tween, and its completion raises this tween's OnComplete.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectMoveToLevelAnimation : MainMenuTween
{
    private MainMenuMoveToPosition m_pMovement;

    public LevelSelectMoveToLevelAnimation(Transform pTransform, int iIndex)
    {
        ScrollRect pScrollRectScript = pTransform.GetComponent<ScrollRect>();
        MoveTo(iIndex, pScrollRectScript);
    }

    private void MoveTo(int iIndex, ScrollRect pScrollRectScript)
    {
        float fHalfWidth = HelperFuncs.CalcHalfScreenWidth();
        float fXPos = 0.0f;

        RectTransform pSignPosts = pScrollRectScript.transform.FindChild("ScrollContents/SignPosts") as RectTransform;
        foreach (Transform pSign in pSignPosts)
        {
            string strSignName = pSign.name;
            // Signposts are named by 1-based number, so index 0 matches a child named "1". If no
            // child matches, fXPos stays 0.
            if (strSignName == (iIndex + 1).ToString())
            {
                Vector2 pSignPos = (pSign as RectTransform).anchoredPosition;
                // Subtracting half the screen width puts the signpost at the centre instead of the
                // left edge.
                fXPos = pSignPos.x - fHalfWidth;
                break;
            }
        }

        // Adds the container's own offset to get a position within the content, which is then
        // negated because the content moves opposite to the view.
        fXPos += pSignPosts.anchoredPosition.x;

        m_pMovement = new MainMenuMoveToPosition(pScrollRectScript.content, pScrollRectScript, -fXPos);
        m_pMovement.OnComplete += () => { OnComplete(); };
    }

    public override void Update()
    {
        m_pMovement.Update();
    }

    public override void Cancel()
    {
        m_pMovement.Cancel();
    }

    public override void Init()
    {
        m_pMovement.Init();
    }
}
