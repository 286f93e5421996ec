/*
 * Death behaviour for the monk. The constructor starts the death animation and keeps what is
 * needed to spawn projectiles later. Update does nothing, and the command never raises
 * CommandComplete. Its only action comes when a ReleaseProjectiles message arrives, which spawns a
 * pint and a barrel beside the monk. Each gets the monk's speed controller and stats and is wired
 * to damage the level's wall.
 */
using UnityEngine;


public class MonkDieCommand : MonkCommandBase
{
    // **********************************************************
    private static Vector2 PINT_OFFSET = new Vector2(-1.73f , 0.309f);
    private static Vector2 BARREL_OFFSET = new Vector2(-1.664f , 0.875f);
    // **********************************************************
    private const string RELEASE_PROJECTILES = "ReleaseProjectiles";
    // **********************************************************
    private Transform m_pTransform;

    private SpeedController m_pEnemySpeed;
    private AllEnemyData.EnemyStatistics m_pEnemyStats;

    private LevelCreator m_pLevel;
    // **********************************************************
    public MonkDieCommand(Animator pAnimator, Transform pTransform, SpeedController pEnemySpeed, AllEnemyData.EnemyStatistics pEnemyStats, LevelCreator pLevel)
    {
        m_pTransform = pTransform;

        m_pEnemySpeed = pEnemySpeed;
        m_pEnemyStats = pEnemyStats;

        m_pLevel = pLevel;

        pAnimator.SetBool("bDead", true);
    }
    // **********************************************************
    public override void Update(float fDeltaTime)
    {
    }
    // **********************************************************
    private void ReleaseProjectiles()
    {
        GameObject pMonkPint = GameObject.Instantiate(Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.MonkPint)) as GameObject;
        // Casting the Vector2 offset to Vector3 gives a z of 0, so the projectile keeps the monk's
        // z.
        pMonkPint.transform.position = m_pTransform.position + (Vector3)PINT_OFFSET;
        pMonkPint.GetComponent<PintProjectile>().SetUpdateSpeed(m_pEnemySpeed);
        pMonkPint.GetComponent<PintProjectile>().SetData(m_pEnemyStats);
        // The projectile's DamageWall event is subscribed to the level, so its wall damage is
        // reported to the level.
        pMonkPint.GetComponent<PintProjectile>().DamageWall += m_pLevel.DamageWall;

        GameObject pMonkBarrel = GameObject.Instantiate(Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.MonkBarrel)) as GameObject;
        pMonkBarrel.transform.position = m_pTransform.position + (Vector3)BARREL_OFFSET;
        pMonkBarrel.GetComponent<BarrelProjectile>().SetUpdateSpeed(m_pEnemySpeed);
        pMonkBarrel.GetComponent<BarrelProjectile>().SetData(m_pEnemyStats);
        pMonkBarrel.GetComponent<BarrelProjectile>().DamageWall += m_pLevel.DamageWall;
    }
    // **********************************************************
    public override void HandleMessage(string strMessage)
    {
        // Any other message is ignored, and each ReleaseProjectiles message spawns a fresh pair.
        switch (strMessage)
		{
		    case RELEASE_PROJECTILES:
			    this.ReleaseProjectiles();
		    break;
		}
    }
}
