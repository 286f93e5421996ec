/*
 * Spawns a trebuchet stone from a Resources prefab at a fixed offset from the trebuchet and routes
 * the stone's HitPlayer event into the level's DamageWall.
 */
using UnityEngine;

public class TrebuchetFireComponent
{
    public System.Action<int, string, Vector2> HitCastle = delegate { };

    private Transform m_pTrans;
    private GameObject m_pStonePrefab;
    private Vector2 m_pStoneOffset = new Vector2(-1.53f, 1.672f);
    private LevelCreator m_pLevel;

    public TrebuchetFireComponent(Transform pTrans)
    {
        m_pTrans = pTrans;
        m_pStonePrefab = Resources.Load<GameObject>("Trebuchet/StoneContainer");
        m_pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
    }

    public void FireWeapon()
    {
        GameObject pStone = GameObject.Instantiate(m_pStonePrefab);
        // The Vector2 cast drops z, so the stone sits at z 0; a trebuchet at (20, 0) fires from
        // (18.47, 1.672).
        pStone.transform.position = (Vector2)m_pTrans.position + m_pStoneOffset;
        TrebuchetStoneController pStoneCont = pStone.GetComponent<TrebuchetStoneController>();
        pStoneCont.HitPlayer += m_pLevel.DamageWall;
    }
}
