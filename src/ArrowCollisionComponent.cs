using UnityEngine;
using System;
using UnityEngine.SceneManagement;

/*
 * This is a reusable component that handles collision between an arrow and the Lit Torch in the NightGameScene
 * Instead of inheriting a monobehaviour and duplicating the logic in every arrow, this component lets the arrows handle collisions themselves
 * This is somewhat like inheriting up two heirarchy chains (we need this functionality but not the inherited ArrowController methods)
 * and could also be accomplished with multiple monobehaviour inheritance
 */
public class ArrowCollisionComponent
{
    private Transform m_pTrans;
    private bool m_bActive;

    public ArrowCollisionComponent(Transform pTrans, ArrowController pArrow)
    {
        m_pTrans = pTrans;
        // Active only in "NightGameScene", and never for fire arrows, so a flame arrow is never
        // re-spawned.
        if(SceneManager.GetActiveScene().name == "NightGameScene" && !(pArrow is FireArrowController))
        {
            m_bActive = true;
        }
    }

    public void OnTriggerEnter(Collider2D pOther)
    {
        // Matches on object name, so any collider named with "Torch" must carry a TorchController.
        if (m_bActive && pOther.name.Contains("Torch"))
        {
            TorchController pTorch = pOther.GetComponent<TorchController>();
            if (pTorch.IsLit())
            {
                GameObject pFireArrowPrefab = Resources.Load<GameObject>("FlameArrowContainer");
                GameObject NewArrow = UnityEngine.Object.Instantiate(pFireArrowPrefab);
                NewArrow.transform.position = m_pTrans.position;
                // Read before the old arrow is destroyed, because the value comes from its
                // controller.
                float fRelativeFirePos = m_pTrans.GetComponent<ArrowController>().GetRelativeFirePos();
                UnityEngine.Object.Destroy(m_pTrans.gameObject);
                FireArrowController flameArrow = NewArrow.GetComponent<FireArrowController>();
                // The new arrow needs the old arrow's fire position passed in, with the X sign
                // flipped for the Fire call.
                flameArrow.Fire(null, new Vector2(-fRelativeFirePos, 0));
                flameArrow.SetRelativeFirePos(fRelativeFirePos);
                flameArrow.TorchCollide();
            }
        }
    }
}
