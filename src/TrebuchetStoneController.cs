/*
 * Moves a trebuchet stone left at 10 units per second, registered with the level's sortables and
 * drawn on top. Start turns on damage only after setup. While the stone can still do damage it
 * moves, and it is destroyed once it passes x = -5. The first trigger with an object whose parent
 * is named Player stops movement and further damage, plays the hit animation and reports 15 stone
 * damage through HitPlayer; the end of the fall animation destroys the stone.
 */
using UnityEngine;

public class TrebuchetStoneController : SortableSprite {

    private const string ATTACK_TYPE = "Stone";
    private const int DAMAGE = 15;

    private const float HALF_HEIGHT = 0.25f;
    private const float SPEED = 10f;
    private const float DISSAPPEAR_POS = -5f;

    private WeaponAnimationController m_pAnims = null;

    private bool m_bCanDamage = false;

    void Start()
    {
        Initialise(HALF_HEIGHT);

        LevelCreator pCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pCreator.AddObjectToSortables(this);

        SetAlwaysOnTop(true);

        m_pAnims = GetComponent<WeaponAnimationController>();
        m_pAnims.FinishFallAnim += FinishFallAnim;

        m_bCanDamage = true;
    }

	void Update ()
    {
        if(m_bIsPaused)
        {
            return;
        }

        if(m_bCanDamage)
        {
            transform.position = new Vector2(transform.position.x - SPEED * Time.deltaTime, transform.position.y);

            if (transform.position.x <= DISSAPPEAR_POS)
            {
                Destroy(gameObject);
            }
        }
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if(!m_bCanDamage)
        {
            return;
        }

        // The null check stops root-level colliders from throwing when the parent's name is read.
        if(other.transform.parent != null && other.transform.parent.name == "Player")
        {
            m_bCanDamage = false;

            m_pAnims.HitPlayer();
            HitPlayer(DAMAGE, ATTACK_TYPE, Vector2.zero);
        }
    }

    void FinishFallAnim()
    {
        Destroy(gameObject);
    }

    public System.Action<int, string, Vector2> HitPlayer = (a, b, d) => {};
}
