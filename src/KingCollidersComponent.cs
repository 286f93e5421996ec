using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// This class handles the collision detection for the King enemy's parts. It raises <see cref="KingDamaged"/>
/// if it detects a collision with a Weapon object. It uses the collider data provided
/// in <see cref="LoadColliderData"/> to work out the damage multiplier for the part that was hit.
/// </summary>
public class KingCollidersComponent
{
    // Holds collider name from prefab, along with the damage multiplier with that collider
    private class KingCollider
    {
        /// <summary>
        /// This must match the hit child object's name exactly, because DamageBodyPart matches by
        /// name.
        /// </summary>
        public string strKingCollider;              // Object reference
        public float fDamageMultiplier;             // Mutiplier for damage done
    }

    private List<KingCollider> m_pKingColliders;        // List to collider data
    private EnemyHealthComponent m_pHealth;             // Enemy health component reference to get current health

    // Called when a collision if found between the WeaponTypes and the Kings other WeaponTypes
    public Action<WeaponTypes, Weapon, float> KingDamaged = delegate { };  

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pTransform">King enemy's transform</param>
    /// <param name="pHealth">Enemy's health component</param>
    public KingCollidersComponent(Transform pTransform, EnemyHealthComponent pHealth)
    {
        m_pHealth = pHealth;
        LoadColliderData(pTransform);
        SetUpListeners(pTransform);
    }

    /// <summary>
    /// Sets up the EnemyColliderListeners that they are attached to the different collider objects
    /// </summary>
    /// <param name="pTransform">Enemy's transform</param>
    private void SetUpListeners(Transform pTransform)
    {
        //Setup listener for throne object
        Collider2D pThroneCollider = pTransform.FindChild("KingAndThrone/Throne/Throne").GetComponent<Collider2D>();                 //Get collider
        // Each collider gets its own listener, and its callback captures that collider so the hit
        // part's name reaches OnTriggerEnter2D.
        EnemyColliderListener pThroneColliderListener = pThroneCollider.gameObject.AddComponent<EnemyColliderListener>();          //Add Enemy collider listener component to throne
        Collider2D pTempForCallback = pThroneCollider;                                                                              //Set variable for callback
        pThroneColliderListener.OnTrigger = (pCol) => { OnTriggerEnter2D(pCol, pTempForCallback); };                                //Set collision callback on EnemyColliderListener

        //Setup listener for throne cogs object
        Collider2D pThroneCogsCollider = pTransform.FindChild("KingAndThrone/Throne/BackCogs").GetComponent<Collider2D>();          //Get collider
        pThroneColliderListener = pThroneCogsCollider.gameObject.AddComponent<EnemyColliderListener>();                             //Add Enemy collider listener component to throne cogs
        Collider2D pTempCogsForCallback = pThroneCogsCollider;                                                                      //Set variable for callback
        pThroneColliderListener.OnTrigger = (pCol) => { OnTriggerEnter2D(pCol, pTempCogsForCallback); };                            //Set collision callback on EnemyColliderListener

        //Setup listener for throne legs object
        Collider2D pThroneLegsCollider = pTransform.FindChild("KingAndThrone/Throne/ThroneLegs").GetComponent<Collider2D>();        //Get collider
        pThroneColliderListener = pThroneLegsCollider.gameObject.AddComponent<EnemyColliderListener>();                             //Add Enemy collider listener component to throne legs
        Collider2D pTempLegsForCallback = pThroneLegsCollider;                                                                      //Set variable for callback
        pThroneColliderListener.OnTrigger = (pCol) => { OnTriggerEnter2D(pCol, pTempLegsForCallback); };                            //Set collision callback on EnemyColliderListener

        //Setup listener for dash legs object
        Collider2D pDashLegRightCollider = pTransform.FindChild("KingAndThrone/Throne/ThroneBase/DashLegs/DashLegRight/TopSection/BottomSection/Foot").GetComponent<Collider2D>(); //Get collider
        pThroneColliderListener = pDashLegRightCollider.gameObject.AddComponent<EnemyColliderListener>();                           //Add Enemy collider listener component to dash leg
        Collider2D pTempPDashLegForCallback = pDashLegRightCollider;                                                                //Set variable for callback
        pThroneColliderListener.OnTrigger = (pCol) => { OnTriggerEnter2D(pCol, pTempPDashLegForCallback); };                        //Set collision callback on EnemyColliderListener
    }

    /// <summary>
    /// This gets called when a collision is detected. <para/>
    /// It compares the collider names with the names in enum WeaponTypes. If the current object name is
    /// found there, it gets the parent's object component. From there it calls the appropriate methods.
    /// </summary>
    /// <param name="pCollider">Colliding object</param>
    /// <param name="pKingCollider">King's collider that was hit</param>
    private void OnTriggerEnter2D(Collider2D pCollider, Collider2D pKingCollider)
    {
        // Loop through Weapon Types enum and compare with colliding object
        foreach (WeaponTypes pWeapTypes in Enum.GetValues(typeof(WeaponTypes)))
        {
            // A weapon is recognised only when the collider object is named exactly after a
            // WeaponTypes value, and its Weapon component sits on the parent.
            if (pCollider.name == pWeapTypes.ToString())
            {
                // Weapon found. Get weapon component from parent of weapon tag.
                Weapon pWeapon = pCollider.transform.parent.GetComponent<Weapon>();
                if (pWeapon != null)
                {
                    // Check to see that enemy wouldn't be damaged by this weapon right now
                    if (pWeapon.CanDamage())
                    {
                        // The damage is raised before HitTarget, so the weapon still reports it
                        // can damage at the moment of the hit.
                        DamageBodyPart(pKingCollider.name, pWeapon, pWeapTypes);
                        pWeapon.HitTarget();
                    }
                }       
            }
        }        
    }

    /// <summary>
    /// Compares names with the known colliders. When it finds the matching collider, it raises
    /// KingDamaged with that collider's damage multiplier.
    /// </summary>
    /// <param name="strKingCollider">Hit collider's name</param>
    /// <param name="pWeapon">Weapon that hit</param>
    /// <param name="eWeaponType">Weapon type of the weapon that hit</param>
    private void DamageBodyPart(string strKingCollider, Weapon pWeapon, WeaponTypes eWeaponType)
    {
        // Loops through all colliders and finds matching name to that collider
        foreach (KingCollider pColl in m_pKingColliders)
        {
            // Every entry with a matching name fires, so a duplicate name would apply damage
            // twice. The health check still lets a hit through at exactly 0.
            if (strKingCollider == pColl.strKingCollider && m_pHealth.GetHealth() >= 0)
            {                
                // A listener scales damage by the multiplier; for example, 20 damage on the Foot
                // with 3.0 becomes 60, and on the ThroneLegs with 0.05 becomes 1.
                KingDamaged(eWeaponType, pWeapon, pColl.fDamageMultiplier);
            }
        }
    }    

    /// <summary>
    /// Loads in the collider data used to determine damage done to Kings individual parts
    /// </summary>
    /// <param name="pTransform">King enemy's transform</param>
    private void LoadColliderData(Transform pTransform)
    {
        // Create list of colliders and initialises data for each individual collider
        m_pKingColliders = new List<KingCollider>();

        // These names are the last parts of the child paths used in SetUpListeners; a hit on a
        // collider not listed here deals no damage.
        KingCollider pThrone = new KingCollider();
        pThrone.strKingCollider = "Throne";
        pThrone.fDamageMultiplier = 0.1f;
        m_pKingColliders.Add(pThrone);

        KingCollider pThroneLegs = new KingCollider();
        pThroneLegs.strKingCollider = "ThroneLegs";
        pThroneLegs.fDamageMultiplier = 0.05f;
        m_pKingColliders.Add(pThroneLegs);


        KingCollider pBackCogs = new KingCollider();
        pBackCogs.strKingCollider = "BackCogs";
        pBackCogs.fDamageMultiplier = 1.0f;
        m_pKingColliders.Add(pBackCogs);


        KingCollider pBackLegs = new KingCollider();
        pBackLegs.strKingCollider = "Foot";
        pBackLegs.fDamageMultiplier = 3.0f;
        m_pKingColliders.Add(pBackLegs);
    }
}
