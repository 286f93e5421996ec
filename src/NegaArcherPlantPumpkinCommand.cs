/*
 * Plants a pumpkin at a fixed offset down and to the left of the archer. The constructor raises
 * bPumpkin. Init cancels at once if a pumpkin already sits at that spot; otherwise the command
 * does nothing per frame until the animation sends "PlantedPumpkin". It then spawns the pumpkin
 * prefab, lowers the flag and completes. A COMMAND_SWITCH message lowers the flag without spawning
 * anything.
 */
using UnityEngine;

public class NegaArcherPlantPumpkinCommand : NegaArcherCommandBase
{
    const string PUMPKIN_PLANTED = "PlantedPumpkin";

    Vector2 m_pDest;
    private Transform m_pTransform;
    private Animator m_pAnimtor;
    private Vector2 m_pPumpkinOffsetFromPlayer = new Vector2( -0.54f, -0.9f );

    public NegaArcherPlantPumpkinCommand(Animator pAnim, Transform pTransform)
    {
        m_pAnimtor = pAnim;

        pAnim.SetBool("bPumpkin", true);

        m_pTransform = pTransform;
    }

    public override void Init() 
    {
        if ( PumpkinExistsAtThisPosition() )
        {
            m_pAnimtor.SetBool("bPumpkin", false);
            CommandComplete();
        }
    }

    private bool PumpkinExistsAtThisPosition()
    {
        PumpkinController[] pPumpkins = Object.FindObjectsOfType<PumpkinController>();

        foreach( PumpkinController pPumpkin in pPumpkins )
        {
            // Because this uses the same offset as the spawn below, it detects a pumpkin planted
            // earlier from this same archer position.
            if ( pPumpkin.transform.position == m_pTransform.position + (Vector3)m_pPumpkinOffsetFromPlayer )
            {
                return true;
            }
        }

        return false;
    }

    public override void Update(float fDeltaTime) 
    { }

    public override void HandleMessage(string strMessage)
    {
        switch ( strMessage ) 
        {
            case PUMPKIN_PLANTED:
                GameObject pPumpkin = MonoBehaviour.Instantiate(Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.NegaArcherPumpkin));
                // The Vector2 arithmetic places the pumpkin at z zero, offset by (-0.54, -0.9)
                // from the archer.
                pPumpkin.transform.position = (Vector2)m_pTransform.position + m_pPumpkinOffsetFromPlayer;

                m_pAnimtor.SetBool("bPumpkin", false);

                CommandComplete();
                break;

            case NegaArcherController.COMMAND_SWITCH:
                m_pAnimtor.SetBool("bPumpkin", false);
                break;
            default:
                break;
        }
    }
}
