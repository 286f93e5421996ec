/*
 * Drives the player's Animator from the player controller: the movement flag every frame, the
 * shoot flag around each shot, and one bool per base weapon plus an effect trigger on weapon
 * switches. OnWeaponSwitchComplete raises WeaponSwitchComplete so the controller can commit its
 * pending weapon. ArrowFired and FinishShootAnim hand shot timing back to the controller. Animator
 * speed is scaled by upgrade values and saved across pauses.
 */
using UnityEngine;

public class PlayerAnimationController : PausableObject {

	/// <summary>
	/// Starts as an empty delegate so it can be invoked with no subscribers.
	/// </summary>
	public System.Action WeaponSwitchComplete = () => {};

	private const float RELOAD_ANIM_LENGTH = 1.0f;
	private Animator m_pAnim;

	private PlayerController m_pPlayerController;

	private WeaponTypes m_eEquippedWeapon;

	private float m_fSpeedBeforePause;

	void Awake() {
		m_pAnim = GetComponent<Animator> ();
		m_pPlayerController = GetComponent<PlayerController>();

		// Starting from Player means a first SetWeapon call with any other weapon is not skipped
		// by the equality check.
		m_eEquippedWeapon = WeaponTypes.Player;
	}

	// Update is called once per frame
	void Update () {
		m_pAnim.SetBool ("bMove", m_pPlayerController.IsPlayerMoving ());
	}

	public void ArrowFired() {
		m_pPlayerController.Shoot ();
	}

	public void FinishShootAnim() {
		m_pAnim.SetBool ("bShoot", false);
		m_pPlayerController.SetCanShoot ();
	}

	public void Shoot() {
		m_pAnim.SetBool ("bShoot", true);
	}

	public void ShootRepeat() {
		if (m_pPlayerController.CanStartShooting () && WeaponUtils.IsRepeatingFireWeapon (m_pPlayerController.GetWeapon ())) {
			m_pAnim.SetBool ("bShoot", true);
		}
	}

	public void SetWeapon(WeaponTypes eNewWeapon) {
		if(m_eEquippedWeapon == eNewWeapon) {
			return;
		}
		m_eEquippedWeapon = eNewWeapon;

		// Splits the enum name on "Alt". "ArrowAltFire" gives ["Arrow","Fire"], which drives bool
		// "Arrow" and trigger "FireEffect"; "Arrow" gives ["Arrow"] and trigger "NoEffect".
		string[] strAnimationParameter = eNewWeapon.ToString ().Split(new string[] {"Alt"}, System.StringSplitOptions.None);

		if (strAnimationParameter.Length > 1) {
			m_pAnim.SetTrigger (strAnimationParameter[1] + "Effect");
		} else {
			m_pAnim.SetTrigger ("NoEffect");
		}

		// animations
		bool bAlreadyAnimating = m_pAnim.GetBool (strAnimationParameter[0]);
		// When the base weapon's bool is already set, only the effect changed, so the switch
		// completes immediately without a switch animation.
		if(bAlreadyAnimating) {
			OnWeaponSwitchComplete ();
			return;
		}

		// Clears every base weapon bool, skipping names containing Alt or Upgrade, so that only
		// the new weapon's bool is set afterwards.
		foreach (WeaponTypes eWeapon in System.Enum.GetValues(typeof(WeaponTypes))) {
			if (!eWeapon.ToString ().Contains("Alt") && !eWeapon.ToString ().Contains("Upgrade")) {
				m_pAnim.SetBool (eWeapon.ToString (), false);
			}
		}
		m_pAnim.SetBool (strAnimationParameter[0], true);

		// adjust speed of animation to account for weapon switch speed upgrades
		WeaponEffect pWeaponEffect = Singleton<AllUpgradeInfo>.Instance.GetUpgradeEffectForTypeAndLevel (WeaponTypes.Player, WeaponStats.WeaponSwitch);
		// Turns a fractional time reduction into a speed factor: a value of 0.2 gives 1 / 0.8 =
		// 1.25x.
		float fPercentBuff = 1.0f - pWeaponEffect.fValue;
		float fSpeedOffAnimForUpgrades = 1.0f / fPercentBuff;
		m_pAnim.speed = fSpeedOffAnimForUpgrades;
	}

	public void OnWeaponSwitchComplete() {
		// adjust speed of animation to account for reload speed upgrades
		float fReloadSpeedBuff = Singleton<AllUpgradeInfo>.Instance.GetUpgradeEffectForComplexWeaponType (m_eEquippedWeapon, WeaponStats.ReloadSpeed);
		float fPercentBuff = 1.0f - fReloadSpeedBuff;
		float fSpeedOffAnimForUpgrades = 1.0f / fPercentBuff;
		m_pAnim.speed = fSpeedOffAnimForUpgrades;

		WeaponSwitchComplete ();
	}

	public override void Pause() {
		base.Pause ();
		// Speed is recorded only when above zero, so a second Pause does not overwrite the saved
		// speed with 0.
		if(m_pAnim.speed > 0) {
			m_fSpeedBeforePause = m_pAnim.speed;
			m_pAnim.speed = 0;
		}

	}

	public override void Resume() {
		base.Resume ();
		m_pAnim.speed = m_fSpeedBeforePause;
	}
}
