/*
 * Runs the troll's club strike. The constructor sets bClubStrike and plays the troll sound, and
 * Update slides the troll toward the castle position. HandleMessage reacts to messages from
 * TrollController. The strike ends when the animation-complete message arrives or when the damage
 * taken reaches CANCEL_DAMAGE. A wall-damage message hits the wall, shakes the camera and plays
 * the wall-hit sound.
 */
using UnityEngine;

public class TrollClubAttackCommand : TrollCommandBase
{
    private const string DAMAGE_TYPE = "Club";
    private const int WALL_DAMAGE = 20;
	private const float MOVE_SPEED = 0.35f;
    private const int CANCEL_DAMAGE = 40;

	private Animator m_pAnimator;
    private int m_iDamageTaken;
	private Transform m_pTransform;

	public TrollClubAttackCommand(Transform pTransform, Animator pAnimator)
	{
		m_pTransform = pTransform;
		m_pAnimator = pAnimator;
		m_pAnimator.SetBool("bClubStrike", true);

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.TROLL);
	}

    public override void Update(float fDeltaTime)
    {
        // MoveTowards caps each step at fDeltaTime * 0.35, so at 60 frames per second the troll
        // moves about 0.006 units per frame and never overshoots the castle point.
        m_pTransform.position = (Vector2)Vector2.MoveTowards (	(Vector2)m_pTransform.position, 
																TrollPositions.POSITIONS[(int)TrollPosition.Castle], 
																fDeltaTime * MOVE_SPEED
															 );
    }

    void Complete()
    {
        ClearUp();
        CommandComplete();
    }

    void ReactToDamage(int iDamage)
    {
        // Regular and armour damage add up. A spear hit of 25 on armour arrives as 0 and 25; a
        // second such hit brings the total to 50, past 40, which ends the strike.
        m_iDamageTaken += iDamage;

        if (m_iDamageTaken >= CANCEL_DAMAGE)
            Complete();
    }

    public override void HandleMessage(string strMessage, string strParams)
    {
        switch (strMessage)
        {
            case TrollController.TROLL_ANIMATION_COMPLETE:
                {
                    Complete();
                    break;
                }
            case TrollController.TROLL_DAMAGE:
                {
                    int iDamage = int.Parse(strParams);
                    ReactToDamage(iDamage);
                    break;
                }
            case TrollController.TROLL_ARMOUR_DAMAGE:
                {
                    int iDamage = int.Parse(strParams);
                    ReactToDamage(iDamage);
                    break;
                }
            case TrollController.TROLL_DAMAGE_WALL:
                {
                    DamageWall(WALL_DAMAGE, DAMAGE_TYPE, (Vector2)m_pTransform.position);
                    Camera.main.GetComponent<CameraController>().TriggerShake();
                    SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.BIG_WALL_HIT);
                    break;
                }
        }
    }

    public override void ClearUp()
    {
		m_pAnimator.SetBool("bClubStrike", false);
    }
}
