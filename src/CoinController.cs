/*
 * A pickup coin that registers for depth sorting, shows its value when above 1, and is pushed
 * right of the castle's attack curve in Start. When a collider whose parent has a Weapon touches
 * it, collection starts: the coin slides toward a screen corner for 0.4 seconds and then raises
 * CoinCollected with its value. An uncollected coin plays an out animation after 10 seconds unless
 * marked persistent, and reports a value of 0 when that animation ends. SetCoinValue must be
 * called before Start runs, because Start builds the amount text from the value.
 */
using UnityEngine;

public class CoinController : SortableSprite
{
    public const float HALF_TOUCH_RECT_SIZE = 1.5f;
    public const float TIME_TO_COLLECT = 0.4f;
    public const int TIME_BEFORE_DESTROY = 10;

    public System.Action<GameObject, int> CoinCollected = delegate(GameObject pCoin, int iValue){};

	public const float DIST_TO_BOTTOM = 0.4f;

    private Vector2 m_pCollectPoint;
    private bool m_bCoinCollected;
    private int m_iCoinValue;
    private float m_fTimeSinceSpawn;
    private float m_fTimeSinceCoinPickup;

    private CoinAnimationController m_pCoinAnims;

    private bool m_bIgnoreTimeOut;

    void Start()
    {
        Initialise(DIST_TO_BOTTOM);

        m_fTimeSinceSpawn = 0;

        m_pCoinAnims = transform.FindChild("Coin").GetComponent<CoinAnimationController>();

        LevelCreator pCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pCreator.AddObjectToSortables(this);

        // Reads m_iCoinValue, so a value set after Start does not update the text.
        SetUpAmountText();

        ConstrainCoinToGrass();

        SetNightModeIfNeeded();
    }

	private void ConstrainCoinToGrass()
	{
		// Example: at y = 0 the attack curve is 5, so x is raised to at least 0.7 + 5 = 5.7.
		float fCastleAttackMinEdge = CastleController.CASTLE_ATTACK_BASE_X + CastleController.GetExtraAttackXCurveAtYPos(transform.position.y);
		if (transform.position.x < fCastleAttackMinEdge)
		{
			transform.position = new Vector2(fCastleAttackMinEdge, transform.position.y);
		}
	}

    private void SetUpAmountText()
    {
        Transform amountTransform = transform.FindChild("AmountText");
        Transform amountTransformShadow = amountTransform.FindChild("AmountTextShadow");
        TextMesh amountTextMesh = amountTransform.GetComponent<TextMesh>();
        TextMesh amountTextMeshShadow = amountTransformShadow.GetComponent<TextMesh>();

        if (m_iCoinValue > 1)
        {
            amountTextMesh.text = m_iCoinValue.ToString();
            amountTextMeshShadow.text = m_iCoinValue.ToString();
        }
        else
        {
            amountTextMesh.text = string.Empty;
            amountTextMeshShadow.text = string.Empty;
        }
    }

    void Update()
    {
        if (m_bIsPaused)
        {
            return;
        }

        if (m_bCoinCollected)
        {
            if (m_fTimeSinceCoinPickup < TIME_TO_COLLECT)
            {
                // Screen point (0,0) is the bottom-left corner in Unity's screen space; it is
                // converted to world space every frame, so camera movement is followed.
                Vector3 pTopLeftOfScreen = Camera.main.ScreenToWorldPoint(Vector2.zero);

                // t grows from 0 toward 1 over 0.4 seconds while the start point is the current
                // position, so the coin eases in; after 0.2 s, for example, each frame moves it
                // halfway to the target.
                transform.position = Vector3.Slerp(transform.position, pTopLeftOfScreen, m_fTimeSinceCoinPickup / TIME_TO_COLLECT);
            }
            else
            {
                CoinCollected(gameObject, m_iCoinValue);
                Singleton<GameTracker>.Instance.SendEvent("CoinPickup", m_iCoinValue);
            }

            m_fTimeSinceCoinPickup += Time.deltaTime;
        }
        else
        {
            // Both timers stop while paused, because the early return above skips their
            // increments.
            if (m_bIgnoreTimeOut == false && m_fTimeSinceSpawn > TIME_BEFORE_DESTROY)
            {
                m_pCoinAnims.PlayAnimOut();
                // AnimOutComplete is routed to CoinAnimOutEnd, which reports the coin with value
                // 0.
                m_pCoinAnims.AnimOutComplete = CoinAnimOutEnd;
            }

            m_fTimeSinceSpawn += Time.deltaTime;
        }
    }

    private void ChangeToUnlitShader()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "NightGameScene")
        {
            Transform pCoinSprite = transform.FindChild("Coin");
            Material pSpriteMat = Singleton<PrefabPreloader>.Instance.GetMaterial(Prefabs.SpriteMaterial);

            pCoinSprite.GetComponent<SpriteRenderer>().material = pSpriteMat;
        }
    }

    public void SetAsPersistent()
    {
        m_bIgnoreTimeOut = true;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Only colliders whose parent carries a Weapon count; the flag keeps the pickup from
        // starting twice.
        if (m_bCoinCollected == false && 
            other.transform.parent != null && 
            other.transform.parent.GetComponent<Weapon>() != null)
        {
            CollectCoin();
        }
    }

    private void CollectCoin()
	{
		m_bCoinCollected = true;
        m_fTimeSinceCoinPickup = 0;
        ChangeToUnlitShader();
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.COIN_PICKUP);
	}

	public void SetCoinValue(int iCoinValue)
	{
		m_iCoinValue = iCoinValue;
	}

    public void CoinAnimOutEnd()
    {
        CoinCollected(gameObject, 0);
    }

    private void SetNightModeIfNeeded()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "NightGameScene")
        {
            Transform pCoinSprite = transform.FindChild("Coin");
            Material pSpriteMat = Singleton<PrefabPreloader>.Instance.GetMaterial(Prefabs.SpriteLightMaterial);

            pCoinSprite.GetComponent<SpriteRenderer>().material = pSpriteMat;
            transform.FindChild("AmountText").gameObject.SetActive(false);
        }
    }
}
