/*
 * Flies an arrow leftward at a fixed speed until it strikes the castle or a weapon hurtbox, then
 * plays the hit animation and destroys itself once the fall animation reports it has finished.
 * Start registers the arrow with the level's sortables and subscribes to the child animation
 * controller's FinishFallAnim event. The m_bCanDamage flag gates both movement and collision
 * handling.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;

public class NegaArcherArrowProjectile : SortableSprite
{
    private const string ATTACK_TYPE = "Arrow";
    private const int DAMAGE = 15;
    private const float HALF_HEIGHT = 0.1f;
    const float SPEED = 4.0f;

    WeaponAnimationController m_pArrowAnimations;
    
    /// <summary>
    /// Defaults to an empty lambda so invoking it with no subscribers does not throw; it receives
    /// damage, attack type and hit position.
    /// </summary>
    public System.Action<int, string, Vector2> HitCastle = (a,b,d) => {};

    /// <summary>
    /// True from Start until the first hit; once false the arrow stops moving and ignores triggers
    /// while the fall animation plays.
    /// </summary>
    bool m_bCanDamage;

	void Start () 
    {
        Initialise(HALF_HEIGHT);

        m_bCanDamage = true;

        GameObject pArrow = transform.FindChild("NegaArcherArrow").gameObject;
        m_pArrowAnimations = pArrow.GetComponent<WeaponAnimationController>();
        m_pArrowAnimations.FinishFallAnim += FinishFallAnim;

        LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevelCreator.AddObjectToSortables(this);
	}
	
    // Update is called once per frame
    void Update () 
    {
        if (m_bIsPaused)
        {
            return;
        }
        //Move the arrow
        if ( m_bCanDamage )
        {
            // At 4 units per second and 60 fps the arrow moves about 0.067 units left per frame; y
            // stays unchanged.
            transform.position = new Vector2( transform.position.x - SPEED * Time.deltaTime, transform.position.y );
        }
	}

    void OnTriggerEnter2D( Collider2D other )
    {
        if( !m_bCanDamage )
        {
            return;
        }

        //Hit castle wall
        if ( other.name == "Castle" )
        {
            m_bCanDamage = false;
            m_pArrowAnimations.HitPlayer();
            HitCastle( DAMAGE, ATTACK_TYPE, transform.position );
        }


        //Hurtbox
        foreach( WeaponTypes eWeapon in Enum.GetValues(typeof(WeaponTypes)) )
        {
            // Hurtboxes are recognised by matching the collider name against each WeaponTypes
            // member name, and the Weapon is read from the collider's parent.
            if ( other.name == eWeapon.ToString() )
            {
                Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();
                // A weapon that cannot currently damage does not stop the arrow, which keeps
                // flying.
                if ( pWeapon.CanDamage() )
                {
                    pWeapon.HitTarget();
                    m_pArrowAnimations.HitPlayer();
                    m_bCanDamage = false;
                }
            }
        }
    }

    void FinishFallAnim()
    {
        Object.Destroy( gameObject );
    }
}
