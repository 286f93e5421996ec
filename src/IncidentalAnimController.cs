/*
 * Freezes the Animator at speed zero in Start, then lets it play at normal speed once a random
 * delay between MIN_TIME_BETWEEN_ANIM and MAX_TIME_BETWEEN_ANIM has passed.
 */
using UnityEngine;

public class IncidentalAnimController : MonoBehaviour
{
	public float MIN_TIME_BETWEEN_ANIM;
	public float MAX_TIME_BETWEEN_ANIM;
	public string AnimName;

	private float m_fTimeBetweenAnim;
	private float m_fTimeOfLastAnim;

	private Animator m_pAnim;

	// Use this for initialization
	private void Start ()
	{
		m_pAnim = GetComponent<Animator>();

		ResetAnim();
	}

	private void Update()
	{
		if( (Time.time - m_fTimeOfLastAnim) > m_fTimeBetweenAnim)
		{
			m_pAnim.speed = 1.0f;
		}
	}

	private void ResetAnim()
	{
		m_pAnim.speed = 0;
		m_fTimeBetweenAnim = UnityEngine.Random.Range (MIN_TIME_BETWEEN_ANIM, MAX_TIME_BETWEEN_ANIM);
		m_fTimeOfLastAnim = Time.time;
	}
}
