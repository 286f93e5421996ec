/*
 * Castle sprite that tracks health from 300, reports every hit and the remaining health percentage
 * to the camera's StatisticsController, spawns hit particles and passes damage to the platform
 * rumble. Init sets health and loads the particle prefab, and must run before hits arrive. Start
 * registers the sprite for depth sorting and publishes the starting health. The static curve
 * functions give the castle edge's x offset for a y position; CoinController also uses them to
 * keep coins clear of the castle.
 */
using UnityEngine;

public class CastleController : SortableSprite
{
	public const float LEFT_EDGE = -5.3f;
	public const float RIGHT_EDGE = 5.6f;
	public const float CASTLE_ATTACK_BASE_X = 0.7f;

	private const float CASTLE_CURVE = 4.5f;
	private const float CASTLE_ATTACK_CURVE = 5.2f;
	private const float CASTLE_BOTTOM_ATTACK_CURVE = 2.5f;

	private const float DIST_TO_BOTTOM = 1.2f;
	private const int CASTLE_INITIAL_HEALTH = 300;

	private int m_iCastleHealth;

	private StatisticsController m_pStatistics;
	private GameObject m_pParticlesPrefab;

	private PlatformRumble m_pRumble;

	public void Init()
    {
		m_iCastleHealth = CASTLE_INITIAL_HEALTH;
		m_pParticlesPrefab = Resources.Load<GameObject>("CastleHitParticles");
	}

	void Start()
	{
		Initialise(DIST_TO_BOTTOM);

		m_pStatistics = Camera.main.GetComponent<StatisticsController>();
        m_pRumble = RumbleResourceLocator.GetRumble();
		UpdateCastleHealthStatistic();

        LevelCreator pCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pCreator.AddObjectToSortables(this);
        SetNightModeIfNeeded();
	}

    void Update()
    {
        m_pRumble.Update(Time.deltaTime);
    }

    void OnDestroy()
    {
        m_pRumble.OnDestroy();
    }

	public float GetHealthPercent()
	{
		return (float)m_iCastleHealth / (float)CASTLE_INITIAL_HEALTH;
	}

	/// <summary>
	/// sin(y / WORLD_HEIGHT × π + π/2) equals cos(π·y / WORLD_HEIGHT), so the curve peaks at y = 0.
	/// There it is 1 × 5.2 = 5.2, which the Min clamps to 5. At or below y = -1 the cosine is
	/// scaled by 2.5 and shifted up by 3.
	/// </summary>
	public static float GetExtraAttackXCurveAtYPos(float yPos)
	{
		float fCurve = Mathf.Sin((yPos / CastleInvasion2.Constants.WORLD_HEIGHT) * Mathf.PI + Mathf.PI * 0.5f);

		if (yPos > -1)
		{
			fCurve *= CASTLE_ATTACK_CURVE;
		}
		else
		{
			fCurve *= CASTLE_BOTTOM_ATTACK_CURVE;
			fCurve += 3.0f;
		}

		fCurve = Mathf.Min (fCurve, 5);

		return fCurve;
	}

    public static float GetExtraXCurveAtYPos(float yPos)
    {
		return Mathf.Sin((yPos / CastleInvasion2.Constants.WORLD_HEIGHT) * Mathf.PI + Mathf.PI * 0.5f) * CASTLE_CURVE;
    }

	public void CastleHit(int iDamage, string strAttackType, Vector2 pPos)
	{
		// Health is not clamped, so damage past 300 makes GetHealthPercent negative.
		m_iCastleHealth -= iDamage;
		UpdateCastleHitStatistic(strAttackType);
		UpdateCastleHealthStatistic();

		CreateHitParticles(pPos);

        m_pRumble.CastleAttacked(iDamage);
	}

	private void CreateHitParticles(Vector2 pPos)
	{
		// A zero position skips the particles. At y = 0 they appear at x = 0.7 + 5 - 0.5 = 5.2.
		if (pPos != Vector2.zero)
		{
			GameObject pParticles = (GameObject)Instantiate(m_pParticlesPrefab);
			float fExtraXCurve = CASTLE_ATTACK_BASE_X + GetExtraAttackXCurveAtYPos(pPos.y) - 0.5f;
			
			pParticles.transform.position = new Vector2(fExtraXCurve, pPos.y);
		}
	}

	private void UpdateCastleHitStatistic(string strAttackType)
	{
		StatisticsDataTypes.CastleHits pCastleHitData = new StatisticsDataTypes.CastleHits(strAttackType, 1);
		m_pStatistics.UpdateData(pCastleHitData);
	}

	private void UpdateCastleHealthStatistic()
	{
		// Reported as a whole percentage: 270 health of 300 gives 0.9, sent as 90.
		int iCastleDamage = Mathf.RoundToInt(GetHealthPercent() * 100);
        StatisticsDataTypes.CastleHealth pCastleDamageData = new StatisticsDataTypes.CastleHealth(iCastleDamage);
		m_pStatistics.UpdateData(pCastleDamageData);
	}

    private void SetNightModeIfNeeded()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "NightGameScene")
        {
            Material pSpriteMat = Singleton<PrefabPreloader>.Instance.GetMaterial(Prefabs.SpriteMaterial);
            GetComponent<SpriteRenderer>().material = pSpriteMat;
        }
    }
}
