using UnityEngine;

/// <summary>
/// The slingshot's shot: on Fire it makes the slingshot's NumProjectiles stones at its firing
/// point, their slopes spread evenly from -Spread to Spread, fires them and is gone. It hits
/// nothing itself.
/// </summary>
public class SlingshotStoneCreator : Weapon
{
    public static readonly Vector2 OFFSET_FROM_PLAYER = new Vector2(1f, 0.3f);

    private WeaponStatisticsData m_pSlingshotStats = new WeaponStatisticsData(WeaponTypes.SlingShot);

    public override void Fire(Transform pPlayer, Vector2 pOffset)
    {
        GameObject pStonePrefab = Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.SlingshotStone);
        int iStones = (int)GetStatistic(WeaponStats.NumProjectiles);
        float fSpread = GetStatistic(WeaponStats.Spread);

        for (int i = 0; i < iStones; i++)
        {
            GameObject pStone = (GameObject)Instantiate(pStonePrefab, (Vector2)transform.position + pOffset, Quaternion.identity);
            SlingshotStoneController pStoneController = pStone.GetComponent<SlingshotStoneController>();
            // A single stone flies straight.
            pStoneController.SetDirection(iStones > 1 ? fSpread * (2f * i / (iStones - 1) - 1f) : 0f);
            pStoneController.Fire(pPlayer, pOffset);
        }

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.SLINGSHOT, SceneAudio.PLATFORM_SOUND_EFFECT);
        Destroy(gameObject);
    }

    public override bool CanDamage()
    {
        return false;
    }

    public override void HitTarget()
    {
    }

    public override float GetStatistic(WeaponStats eStatType)
    {
        return m_pSlingshotStats.GetValue(eStatType);
    }

    public override Vector2 GetOffsetFromPlayer()
    {
        return OFFSET_FROM_PLAYER;
    }

    protected override void SetNightModeIfNeeded()
    {
    }
}
