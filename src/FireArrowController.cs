/*
 * Arrow variant that adds alt-fire statistics, reports itself as a flame arrow and plays the fire
 * sound. In the night scene it gives its sprite and flame the SpriteLight material and turns on
 * its spotlight. It also carries a one-way flag that torch contact clears.
 */
using UnityEngine;

public class FireArrowController : ArrowController
{
	// Use this for initialization
	protected override void Start ()
    {
        base.Start();

        m_pArrowStats.AddAltAmmoStats(WeaponTypes.ArrowAltFire);

        // base.Start has already refreshed once; this second call picks up the alt-fire stats just
        // added.
        RefreshStatistics();

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "NightGameScene")
        {
            Material pLightMat = Resources.Load<Material>("SpriteLight");

            Transform pArrowSprite = transform.FindChild("Arrow/Arrow");
            pArrowSprite.GetComponent<SpriteRenderer>().material = pLightMat;

            transform.FindChild("Arrow/Spotlight").gameObject.SetActive(true);

            transform.FindChild("Arrow/Flame").GetComponent<SpriteRenderer>().material = pLightMat;
        }
    }

    protected override void UpdateFiredStatistics()
    {
        StatisticsDataTypes.WeaponFired tWeaponFired = new StatisticsDataTypes.WeaponFired("FlameArrow", 1, false, false);
        Camera.main.GetComponent<StatisticsController>().UpdateData(tWeaponFired);
    }

    private bool m_bCanLight = true;

    public void TorchCollide()
    {
        // Nothing here sets the flag back, so after one torch collision CanLightTorch stays false.
        m_bCanLight = false;
    }

    public bool CanLightTorch()
    {
        return m_bCanLight;
    }

    protected override void PlayFireSoundEffect()
    {
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.FIRE_ARROWS, SceneAudio.PLATFORM_SOUND_EFFECT);
    }

}
