/*
 * Fades night artwork in and out as the level-select map scrolls. POSITIONS holds start and end
 * distances for each night span. Inside a span, night image alpha ramps from 0 to 1 over the first
 * TRANSITION units, holds at 1, then ramps back to 0 over the last TRANSITION units. Outside every
 * span the alpha is 0. At the same time the day foreground grass images are dimmed by half the
 * night alpha. Every path in PopulateImages must exist under the given transform, or construction
 * throws.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectNightImages
{
    /// <summary>
    /// Length, in scroll units, of each fade-in and fade-out ramp.
    /// </summary>
    private const float TRANSITION = 250;
	private List<Image> m_pImages;
	private List<Image> m_pOppositeImages;

	/// <summary>
	/// Start and end of each night span in pairs; the count must stay even because the loop reads
	/// i+1.
	/// </summary>
	private float[] POSITIONS = new float[]
	{
		3950, 5500,
		11500, 13400,
		20000, 21700
	};

	public LevelSelectNightImages(Transform pTransform)
	{
		PopulateImages(pTransform);
	}

	private void PopulateImages(Transform pTransform)
	{
		m_pImages = new List<Image>();
		m_pImages.Add(pTransform.FindChild("Stars/StarsInner").GetComponent<Image>());
		m_pImages.Add(pTransform.FindChild("Stars/StarsInner2").GetComponent<Image>());
        
        m_pImages.Add(pTransform.FindChild("BackgroundContainer/Background1/NightBackground1").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("BackgroundContainer/Background2/NightBackground2").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("BackgroundContainer/Background3/NightBackground3").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("BackgroundContainer/Background4/NightBackground4").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("BackgroundContainer/Background5/NightBackground5").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("BackgroundContainer/Background6/NightBackground6").GetComponent<Image>());

        m_pImages.Add(pTransform.FindChild("BackgroundGrassContainer/BackgroundGrass1/BackgroundGrassNight1").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("BackgroundGrassContainer/BackgroundGrass2/BackgroundGrassNight2").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("BackgroundGrassContainer/BackgroundGrass3/BackgroundGrassNight3").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("BackgroundGrassContainer/BackgroundGrass4/BackgroundGrassNight4").GetComponent<Image>());

        m_pImages.Add(pTransform.FindChild("ForegroundContainer/ForegroundGrass1/ForegroundGrassNight1").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("ForegroundContainer/ForegroundGrass2/ForegroundGrassNight2").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("ForegroundContainer/ForegroundGrass3/ForegroundGrassNight3").GetComponent<Image>());
        m_pImages.Add(pTransform.FindChild("ForegroundContainer/ForegroundGrass4/ForegroundGrassNight4").GetComponent<Image>());

        m_pOppositeImages = new List<Image>();

        m_pOppositeImages.Add(pTransform.FindChild("ForegroundContainer/ForegroundGrass1").GetComponent<Image>());
        m_pOppositeImages.Add(pTransform.FindChild("ForegroundContainer/ForegroundGrass2").GetComponent<Image>());
        m_pOppositeImages.Add(pTransform.FindChild("ForegroundContainer/ForegroundGrass3").GetComponent<Image>());
        m_pOppositeImages.Add(pTransform.FindChild("ForegroundContainer/ForegroundGrass4").GetComponent<Image>());
	}

	public void SetDarkness(float fPos)
	{
		fPos = Mathf.Abs(fPos);

		for(int i = 0 ; i < POSITIONS.Length ; i+=2)
		{
			// Both bounds are exclusive, so exactly at a span's start or end the alpha falls
			// through to 0.
			if(fPos > POSITIONS[i] && fPos < POSITIONS[i+1])
			{
                float fNightAlpha = 0f;

				// The fade-out test runs first, so it wins where ramps overlap. Example in span
				// 3950 to 5500: at 5400, fInTransition is 150 and alpha is 1 - 0.6 = 0.4. At 4100
				// the fade-in branch gives 150 / 250 = 0.6.
				if(fPos > POSITIONS[i+1]-TRANSITION)
				{
					float fInTransition = fPos - (POSITIONS[i+1]-TRANSITION);
					fNightAlpha = 1f - (fInTransition / TRANSITION);
				}
				else if(fPos > POSITIONS[i]+TRANSITION)
				{
					fNightAlpha = 1f;
				}
				else
				{
					float fInTransition = fPos - POSITIONS[i];
					fNightAlpha = (fInTransition / TRANSITION);
				}

				ApplyAlpha(fNightAlpha);
				return;
			}
		}

        ApplyAlpha(0f);
	}

    private void ApplyAlpha(float fNightAlpha)
    {
        foreach(Image pImage in m_pImages)
        {
            // The whole tint is replaced with white, so only the alpha varies.
            pImage.color = new Color(1f,1f,1f,fNightAlpha);
        }

        foreach(Image pImage in m_pOppositeImages)
        {
            // At full night the day grass sits at alpha 0.5; with no night it is fully opaque.
            pImage.color = new Color(1f,1f,1f,1f - (fNightAlpha / 2f));
        }
    }
}
