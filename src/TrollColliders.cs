/*
 * Builds the troll's body parts and connects each child collider to them. The constructor first
 * creates four TrollBodyPart objects with fixed armour and health values and subscribes to their
 * events. It then adds a listener to every child GameObject that has a Collider2D. When a trigger
 * comes from an object named after a WeaponTypes value, the Weapon is looked up on that object's
 * parent. The hit goes to the first part that owns the troll collider's name, and the part's
 * events are passed on through this class's own delegates.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TrollColliders
{
	private List<TrollBodyPart>	m_pTrollParts;
    public Action<Weapon, WeaponTypes> TrollDamaged = new Action<Weapon, WeaponTypes>((Weapon a, WeaponTypes b) =>
        {
            /*Empty*/
        });
    public Action<float, float> TrollAttackedOrDamaged = new Action<float, float>((float a, float b) =>
        {
            /*Empty*/
        });

    public TrollColliders(Transform pTransform)
    {
		LoadTrollArmourData(pTransform);
        SetUpListeners(pTransform);
    }

    private void SetUpListeners(Transform pTransform)
    {
        // A GameObject with several Collider2D components gets only one listener. Its callback
        // keeps the first such collider found, so every hit on that object is reported under that
        // collider's name.
        List<GameObject> alreadySetUp           = new List<GameObject>();
        Collider2D[] pTrollColliders            = pTransform.GetComponentsInChildren<Collider2D>();
        foreach (Collider2D pTrollCollider in pTrollColliders)
        {
            if (alreadySetUp.Contains(pTrollCollider.gameObject))
                continue;

            EnemyColliderListener pListener     = pTrollCollider.gameObject.AddComponent<EnemyColliderListener>();
            // This local copy is captured in each iteration, which ties each lambda to its own
            // collider.
            Collider2D pTempForCallback         = pTrollCollider;
            pListener.OnTrigger                 = (pCol) =>OnTriggerEnter2D(pCol, pTempForCallback);
            alreadySetUp.Add(pTrollCollider.gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D pCollider, Collider2D pTrollCollider)
    {
		// A weapon is recognised only when its GameObject name matches an enum member name
		// exactly, for example a collider named "Spear" for WeaponTypes.Spear. The Weapon
		// component is then read from that object's parent.
		foreach (WeaponTypes weaponEnum in Enum.GetValues( typeof( WeaponTypes ) ) )
		{
			if (	pCollider.name == weaponEnum.ToString()	)
			{
				Weapon pWeapon = pCollider.transform.parent.GetComponent< Weapon >();

                if (pWeapon.CanDamage())
                {
                    DamageBodyPart(pTrollCollider.name, pWeapon, weaponEnum);
                    // HitTarget is called after a damaging hit even when no part owns the troll
                    // collider's name.
                    pWeapon.HitTarget();
                }
			} 
		}
    }

	private void DamageBodyPart(string strTrollCollider, Weapon pWeapon, WeaponTypes eWeaponType)
	{
		foreach (TrollBodyPart trollPart in m_pTrollParts)
		{
			// Only the first part whose names match takes the hit.
			if (trollPart.DoesCollide(strTrollCollider))
			{
                trollPart.HandleCollision(strTrollCollider, pWeapon, eWeaponType);
				break;
			}
		}
	}

	private void RestartAnimations()
	{
		foreach (TrollBodyPart trollPart in m_pTrollParts)
		{
			trollPart.ResetAnimations();
		}
	}

	private void LoadTrollArmourData(Transform pTransform)
	{
		m_pTrollParts					= new List<TrollBodyPart>();

		List<Animator>	pAnimators		= new List<Animator>();
		// Each part lists its animators and the collider names it answers to. Both arms form one
		// part and both legs another, so a hit on either limb drains the same pool.
		pAnimators.Add(pTransform.FindChild("Troll/Body/Head").GetComponent<Animator>());

		List<string>	pColliderNames	= new List<string>();
		pColliderNames.Add("Head");

		TrollBodyPart	pHead			= new TrollBodyPart
                                            (
												pAnimators,
                                                pColliderNames,
                                                100,
                                                100
                                            );

	    m_pTrollParts.Add(pHead);

		pAnimators						= new List<Animator>();
		pAnimators.Add(pTransform.FindChild("Troll/Body/LeftArm").GetComponent<Animator>());
		pAnimators.Add(pTransform.FindChild("Troll/Body/RightArm").GetComponent<Animator>());

		pColliderNames					= new List<string>();
		pColliderNames.Add("LeftArmBottom");
		pColliderNames.Add("RightArmTopCollider");
		pColliderNames.Add("RightArmBottomCollider");

		TrollBodyPart	pRightArm		= new TrollBodyPart
                                            (
										        pAnimators,
                                                pColliderNames,
												200,
												250
                                            );

		m_pTrollParts.Add(pRightArm);

		pAnimators						= new List<Animator>();
		pAnimators.Add(pTransform.FindChild("Troll/Body").GetComponent<Animator>());

		pColliderNames					= new List<string>();
		pColliderNames.Add("Body");

		TrollBodyPart	pBody			= new TrollBodyPart
                                            (
										        pAnimators,
                                                pColliderNames,
												100,
												150
                                            );

		m_pTrollParts.Add(pBody);

		pAnimators						= new List<Animator>();
		pAnimators.Add(pTransform.FindChild("Troll/Body/LeftLeg").GetComponent<Animator>());
		pAnimators.Add(pTransform.FindChild("Troll/Body/RightLeg").GetComponent<Animator>());

		pColliderNames					= new List<string>();
		pColliderNames.Add("LeftLeg");
		pColliderNames.Add("RightLeg");

		TrollBodyPart	pLegs			= new TrollBodyPart
                                            (
										        pAnimators,
                                                pColliderNames,
												80,
												80
                                            );

		m_pTrollParts.Add(pLegs);

		SetUpPartListeners();
	}

	private void SetUpPartListeners()
	{
		foreach(TrollBodyPart pTrollPart in m_pTrollParts)
		{
            pTrollPart.TrollDamaged += new Action<Weapon, WeaponTypes>(HandleDamage);
            // Plain assignment replaces the part's no-op default with the handler, while the other
            // two events are added to their defaults with +=.
            pTrollPart.TrollAttackedOrDamaged = new Action<float, float>(HandleAttacked);
            pTrollPart.AnimRestartNeeded += RestartAnimations;
		}
	}

	private void HandleDamage(Weapon pWeapon, WeaponTypes eWeaponType)
	{
        // These handlers only forward, so subscribers to this class receive the part events
        // unchanged.
        TrollDamaged(pWeapon, eWeaponType);
	}

    private void HandleAttacked(float fArmourDamage, float fRegularDamage)
    {
        TrollAttackedOrDamaged(fArmourDamage, fRegularDamage);
    }
}
