/*
 * Destroys its own GameObject once the attached ParticleSystem's duration has elapsed.
 */
using UnityEngine;

public class DestroyAfterParticleSystemExpire : MonoBehaviour
{
	void Start()
	{
		float fLifeTime = GetComponent<ParticleSystem>().duration;

		Invoke("DestroySelf", fLifeTime);
	}

	private void DestroySelf()
	{
		GameObject.Destroy(gameObject);
	}
}
