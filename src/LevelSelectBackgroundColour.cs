/*
 * Tints the level-select background from the horizontal scroll offset by blending between colour
 * stops. Each stop pairs a colour with a distance. SetColour takes the absolute offset, finds the
 * last stop at or before it and the first stop after it, and lerps between their colours. Two
 * adjacent stops with the same colour hold that colour steady over their span, and the gap before
 * the next pair fades into the next colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectBackgroundColour
{
	private Image m_pBackground;

	/// <summary>
	/// Stops must stay in ascending fPos order, because both searches in SetColour stop at the
	/// first entry that fails their test.
	/// </summary>
	private BackgroundColour[] COLOURS = new BackgroundColour[]
	{
		new BackgroundColour(new Color(1f, 0.94f, 0.51f, 1f), 0f),
		new BackgroundColour(new Color(1f, 0.94f, 0.51f, 1f), 1000f),
		new BackgroundColour(new Color(0.52f, 1f, 0.86f, 1f), 1500f),
		new BackgroundColour(new Color(0.52f, 1f, 0.86f, 1f), 2500f), 
		new BackgroundColour(new Color(1f, 0.8f, 0.43f, 1f), 3000f),
		new BackgroundColour(new Color(1f, 0.8f, 0.43f, 1f), 3500f),
		new BackgroundColour(new Color(0.18f, 0.18f, 0.38f, 1f), 4000f),
		new BackgroundColour(new Color(0.18f, 0.18f, 0.38f, 1f), 5000f),
		new BackgroundColour(new Color(1f, 0.94f, 0.51f, 1f), 5500f),
		new BackgroundColour(new Color(1f, 0.94f, 0.51f, 1f), 7250f),
		new BackgroundColour(new Color(0.52f, 1f, 0.86f, 1f), 7750f),
		new BackgroundColour(new Color(0.52f, 1f, 0.86f, 1f), 9250f), 
		new BackgroundColour(new Color(1f, 0.8f, 0.43f, 1f), 9750f),
		new BackgroundColour(new Color(1f, 0.8f, 0.43f, 1f), 11250f),
		new BackgroundColour(new Color(0.18f, 0.18f, 0.38f, 1f), 11750f),
		new BackgroundColour(new Color(0.18f, 0.18f, 0.38f, 1f), 13000f),
		new BackgroundColour(new Color(1f, 0.94f, 0.51f, 1f), 13500f),
		new BackgroundColour(new Color(1f, 0.94f, 0.51f, 1f), 14000f),
		new BackgroundColour(new Color(0.52f, 1f, 0.86f, 1f), 14500f),
		new BackgroundColour(new Color(0.52f, 1f, 0.86f, 1f), 18000f),
		new BackgroundColour(new Color(1f, 0.8f, 0.43f, 1f), 18500f),
		new BackgroundColour(new Color(1f, 0.8f, 0.43f, 1f), 19750f),
		new BackgroundColour(new Color(0.18f, 0.18f, 0.38f, 1f), 20250f),
		new BackgroundColour(new Color(0.18f, 0.18f, 0.38f, 1f), 21300f),
		new BackgroundColour(new Color(1f, 0.94f, 0.51f, 1f), 21800f)
	};

	public LevelSelectBackgroundColour(Image pBackground)
	{
		m_pBackground = pBackground;
	}

	public void SetColour(float fPos)
	{
		// The scroll controller passes offsets at or below zero, so the sign is dropped before
		// comparing against the stop distances.
		fPos = Mathf.Abs(fPos);

		BackgroundColour pClosestColour = COLOURS[0];

		foreach(var pColour in COLOURS)
		{
			if(pColour.fPos <= fPos)
			{
				pClosestColour = pColour;
			}
			else
			{
				break;
			}
		}

		BackgroundColour pNext = pClosestColour;

		foreach(var pColour in COLOURS)
		{
			if(pColour.fPos > fPos)
			{
				pNext = pColour;
				break;
			}
		}

		// Example: at 1250 the earlier stop is 1000 (yellow) and the next is 1500 (teal), so t =
		// 250 / 500 = 0.5. Beyond 21800 no stop is greater, so pNext stays the last stop, fDif is
		// 0, t stays 1, and the last colour holds.
		float fDif = pNext.fPos - pClosestColour.fPos;
		float fAmt = fPos - pClosestColour.fPos;
		float t = 1f;
		if(fDif > 0f) t = fAmt / fDif;

		m_pBackground.color = Color.Lerp(pClosestColour.pColour, pNext.pColour, t);
	}

	private class BackgroundColour
	{
		public Color pColour;
		public float fPos;

		public BackgroundColour(Color pColour, float fPos)
		{
			this.pColour = pColour;
			this.fPos = fPos;
		}
	}
}
