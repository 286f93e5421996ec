/*
 * Shared fast-forward logic: reads the speed slider and applies one speed modifier to enemies,
 * enemy projectiles and the UI controller.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIComponentFastForwardShared
{
	private const string FAST_FORWARD_SPEED_MOD = "FastForwardMod";

	protected Slider m_pSpeedSlider;

	private Transform m_pFastForward;

	public UIComponentFastForwardShared(Transform pFastForward)
	{
		this.m_pFastForward = pFastForward;
		this.m_pSpeedSlider = pFastForward.GetComponentInChildren<Slider>();
	}

	public float GetSliderPos(float fSpeed)
	{
		// Inverse of the mapped input's speed curve: speeds below 1 map to speed / 2, others to
		// (speed - 1) / 10 + 0.5, so 4 gives 0.8.
		float result = 1f;
		if (fSpeed < 1f)
		{
			result = fSpeed / 2f;
		}
		else
		{
			result = (fSpeed - 1f) / 10f + 0.5f;
		}
		return result;
	}

	public float GetSliderPos()
	{
		return this.m_pSpeedSlider.value;
	}

	protected void SetSpeedOfObjects(float fSpeed)
	{
		// Needs a main camera carrying LevelController and UIController; each modifier is keyed
		// FastForwardMod with this fast-forward transform as its source.
		List<EnemyBase> pEnemies = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator().GetEnemies();
		for (int i = 0; i < pEnemies.Count; i++)
		{
			pEnemies[i].AddSpeedModifier("FastForwardMod", fSpeed, this.m_pFastForward);
		}
		List<SortableSprite> pSortableSprites = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator().GetSortableSprites();
		for (int j = 0; j < pSortableSprites.Count; j++)
		{
			// Null sprite entries are skipped, and only sprites with an EnemyProjectile get the
			// modifier.
			if (pSortableSprites[j] != null)
			{
				EnemyProjectile pProjectile = pSortableSprites[j].GetComponent<EnemyProjectile>();
				if (pProjectile)
				{
					pProjectile.AddSpeedModifier("FastForwardMod", fSpeed, this.m_pFastForward);
				}
			}
		}
		UIController pUIController = Camera.main.GetComponent<UIController>();
		pUIController.AddSpeedModifier("FastForwardMod", fSpeed);
	}
}
