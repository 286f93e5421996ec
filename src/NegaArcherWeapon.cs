/*
 * Spawns the projectile for the archer's selected weapon at a fixed offset from the archer, and
 * forwards its castle hits through this object's HitCastle. ChangeWeapon picks arrow, spear or
 * crossbow. FireWeapon instantiates the matching preloaded prefab, positions it, wires the handler
 * and plays the arrow sound for each of the three. Any other weapon type fires nothing.
 */
using UnityEngine;
using System;

public class NegaArcherWeapon
{
    private Transform m_pArcherTrans;
    /// <summary>
    /// Each offset has negative x and y, so the projectile appears left of and slightly below the
    /// archer's position.
    /// </summary>
    private Vector2 m_pArrowOffset = new Vector2(-1.555f, -0.5115f);
    private Vector2 m_pSpearOffset = new Vector2(-2.14f, -0.31f);
    private Vector2 m_pCrossbowOffset = new Vector2(-1.75f, -0.622f);
    private WeaponTypes m_eWeapon;

    public Action<int, string, Vector2> HitCastle = (a, b, d) => {};

    public NegaArcherWeapon(Transform pArcherTrans)
    {
        m_pArcherTrans = pArcherTrans;
    }

    public void ChangeWeapon(WeaponTypes eWeapon)
    {
        m_eWeapon = eWeapon;
    }

    public void FireWeapon()
    {
        switch (m_eWeapon)
        {
            case WeaponTypes.Arrow:
                GameObject pArrow = GameObject.Instantiate(Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.NegaArcherArrow)) as GameObject;
                pArrow.transform.position = (Vector2)m_pArcherTrans.position + m_pArrowOffset;
                // += attaches the delegate HitCastle holds at this moment, so handlers added to
                // HitCastle after firing never reach this projectile.
                pArrow.GetComponent<NegaArcherArrowProjectile>().HitCastle += HitCastle;
                SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.ARROWS);
                break;
            case WeaponTypes.Spear:
                GameObject pSpear = GameObject.Instantiate(Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.NegaArcherSpear)) as GameObject;
                pSpear.transform.position = (Vector2)m_pArcherTrans.position + m_pSpearOffset;
                pSpear.GetComponent<NegaArcherSpearProjectile>().HitCastle += HitCastle;
                SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.ARROWS);
                break;
            case WeaponTypes.CrossBow:
                GameObject pBolt = GameObject.Instantiate(Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.NegaArcherCrossbow)) as GameObject;
                pBolt.transform.position = (Vector2)m_pArcherTrans.position + m_pCrossbowOffset;
                pBolt.GetComponent<NegaArcherCrossbowBoltProjectile>().HitCastle += HitCastle;
                SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.ARROWS);
                break;
        }
    }
}
