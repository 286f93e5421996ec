/*
 * Drives the Animator's bCrafting flag so a crafting animation starts when asked and stops when
 * crafting finishes.
 */
using UnityEngine;

public class BlackSmithAnimationController : MonoBehaviour 
{
    private Animator m_pAnim;

	void Start () 
    {
        m_pAnim = GetComponent<Animator>();
	}
	
	public void PlayCraftAnim()
    {
        m_pAnim.SetBool("bCrafting", true);
    }

    public void CraftingFinished()
    {
        m_pAnim.SetBool("bCrafting", false);
    }
}
