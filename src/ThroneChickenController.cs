/*
 * Projectile that moves left toward the castle and either explodes on contact or is destroyed by a
 * player weapon. Awake initialises the base with its animator and registers it with the current
 * level's sortables. Update moves it only while it is in the Normal state. The first qualifying
 * trigger contact decides its fate, since every later contact is ignored once it has left Normal.
 * BoomAnimationComplete then removes the object.
 */
using UnityEngine;
using System;

public class ThroneChickenController : KingProjectile
{
    // *************************************************************
    private enum State
    {
        Normal,
        Exploding,
        DestroyedByPlayer
    }
    // *************************************************************
    private const string ATTACK_TYPE = "Chicken";
    private const float SPEED        = 6.0f;
    // *************************************************************
    private State m_pState = State.Normal;
    // *************************************************************
    private void Awake()
    {
        this.Initialise(GetComponent<Animator>(), 0.0f);

        LevelCreator pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevel.AddObjectToSortables(this);

        m_pState = State.Normal;
    }
    // *************************************************************
    private void Update()
    {
        if (m_bIsPaused)
            return;

        if (m_pState == State.Normal)
        {
            // At 6 units per second, a 0.02 second frame moves it 0.12 units left.
            this.transform.position = new Vector2(this.transform.position.x - (Time.deltaTime * SPEED), this.transform.position.y);
        }
    }
    // *************************************************************
    public void BoomAnimationComplete()
    {
        Destroy(this.gameObject);
    }
    // *************************************************************
    public void WallAttacked()
    {
        // Only an exploding chicken damages the wall here, so one shot down by a weapon deals no
        // castle damage through this path.
        if (m_pState == State.Exploding)
        {
            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.EXPLOSION);
			
            this.HitCastle(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, this.transform.position);
        }
    }
    // *************************************************************
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (m_pState != State.Normal)
            return;

        // Castle contact damages the castle immediately, in addition to any WallAttacked hits
        // while exploding.
        if (other.name == "Castle")
        {
            m_pAnimator.SetBool("bExplode", true);
            m_pState = State.Exploding;
            this.HitCastle(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, this.transform.position);
        }
        else
        {
            // The collider name is compared with every WeaponTypes name, and on a match the
            // parent's Weapon decides. If that weapon cannot damage yet, the chicken stays Normal
            // and can be hit again.
            foreach (WeaponTypes eType in Enum.GetValues(typeof(WeaponTypes)))
            {
                if (other.name == eType.ToString())
                {
                    Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();

                    if (pWeapon.CanDamage())
                    {
                        pWeapon.HitTarget();
                        m_pAnimator.SetBool("bExplode", true);
                        m_pState = State.DestroyedByPlayer;
                    }
                }
            }
        }
    }
}
