/*
 * Fires one projectile. Init sets the fire bool only if the weapon bool shows the weapon is out,
 * and otherwise completes at once. The FireWeapon message then spawns the prefab, clears the fire
 * bool and completes, whereas KingDying or ForceQuit only clear the bool. The offset constants are
 * measured from the throne's position when passed as pOffset.
 */
using UnityEngine;

public class KingFireWeaponCommand : KingCommandBase
{
  public static readonly Vector2 ARROW_OFFSET = new Vector2(-0.768f, 1.305f);
  public static readonly Vector2 BOMB_OFFSET = new Vector2(-2.186f, -1.687f);
  public static readonly Vector2 CHICKEN_OFFSET = new Vector2(-1.98f, 0.587f);

  private Animator m_pAnimator;
  private Transform m_pTrans;
  private AllEnemyData.EnemyStatistics m_pStats;
  private LevelCreator m_pLevel;
  private Vector2 m_pOffset;
  private Prefabs m_pPrefab;
  private string m_strFireAnimBool;
  private string m_strWeaponAnimBool;
  /// <summary>
  /// Holds either a single clip name as a string or a string array, and SpawnWeapon branches on
  /// which one it is.
  /// </summary>
  private object m_pSoundEffect;

  public KingFireWeaponCommand(Transform pTrans, Animator pAnim, AllEnemyData.EnemyStatistics pStats, LevelCreator pLevel, Vector2 pOffset, string strFireAnimBool, string strWeaponAnimBool, Prefabs pPrefab, object pSoundEffect) : base()
  {
    m_pTrans = pTrans;
    m_pAnimator = pAnim;
    m_pStats = pStats;
    m_pLevel = pLevel;
    m_pOffset = pOffset;
    m_strFireAnimBool = strFireAnimBool;
    m_pPrefab = pPrefab;
    m_strWeaponAnimBool = strWeaponAnimBool;
    m_pSoundEffect = pSoundEffect;
  }

  public override void Init()
  {
    if (m_pAnimator.GetBool(m_strWeaponAnimBool))
    {
      m_pAnimator.SetBool(m_strFireAnimBool, true);
    }
    else
    {
      CommandComplete();
    }
  }

  public override void Update(float fDeltaTime)
  { }

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      case "FireWeapon":
        SpawnWeapon();
        m_pAnimator.SetBool(m_strFireAnimBool, false);
        CommandComplete();
        break;
      case "KingDying":
      case "ForceQuit":
        m_pAnimator.SetBool(m_strFireAnimBool, false);
        break;
    }
  }

  private void SpawnWeapon()
  {
    // While bRecover, the recover command's flag, is set, nothing spawns. The FireWeapon handler
    // still clears the fire bool and completes.
    if (m_pAnimator.GetBool("bRecover"))
    {
      return;
    }

    GameObject pWeapon = Object.Instantiate<GameObject>(Singleton<PrefabPreloader>.Instance.GetPrefab(m_pPrefab));
    // The spawn point is the throne's world position with z dropped, plus the offset. A throne at
    // (10, 0) with ARROW_OFFSET gives (9.232, 1.305).
    pWeapon.transform.position = (Vector2)m_pTrans.FindChild("KingAndThrone/Throne").position + m_pOffset;
    // Hits from this projectile are routed to the level's DamageWall.
    pWeapon.GetComponent<KingProjectile>().HitCastle += m_pLevel.DamageWall;
    pWeapon.GetComponent<KingProjectile>().SetData(m_pStats);

    if (m_pSoundEffect is string)
    {
      SceneAudio.GetInstance().PlayAudio((string)m_pSoundEffect);
    }
    else
    {
      // Any value that is not a string is cast to string[] here.
      SceneAudio.GetInstance().PlayAudio((string[])m_pSoundEffect);
    }
  }
}
