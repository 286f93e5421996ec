/*
 * Shows health as the X scale of a child bar, up to FULL_SCALE at full health. The bar eases
 * toward each new value for one second after the change, unless the change is immediate.
 */
using UnityEngine;

public class HealthBarController : MonoBehaviour
{
    public int FULL_SCALE = 32;
    public float Y_SCALE = 2f;
    public float DISPLAY_SCALE = 1f;

    private GameObject m_pHealthBar;
    private float m_fHealthActual;
    private float m_fTimeOfLastChange;

    private void Awake()
    {
        m_pHealthBar = transform.FindChild("HealthBar").gameObject;
        SetHealth(1f);
    }

    private void Update()
    {
        float fTimeElapsed = Time.time - m_fTimeOfLastChange;

        if (fTimeElapsed < 1f)
        {
            // The lerp fraction is the time since the change, so it grows from 0 toward 1. At
            // health 0.5 the bar heads for X scale 16, and it stops changing after one second.
            m_pHealthBar.transform.localScale = Vector3.Lerp(m_pHealthBar.transform.localScale, new Vector3(m_fHealthActual * FULL_SCALE, m_pHealthBar.transform.localScale.y, 0.01f), fTimeElapsed);
        }
    }

    public void SetHealth(float fHealthPercent, bool bImmediate=false)
    {
        if (fHealthPercent < 0f)
        {
            fHealthPercent = 0f;
        }

        // Non-zero health reactivates a hidden bar; zero leaves its active state alone.
        if (fHealthPercent != 0f && !gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        m_fHealthActual = fHealthPercent;
        m_fTimeOfLastChange = Time.time;

        if (bImmediate)
        {
            m_pHealthBar.transform.localScale = new Vector3(m_fHealthActual* FULL_SCALE, m_pHealthBar.transform.localScale.y, 0.01f);
        }
    }
}
