using UnityEngine;
using System.Collections.Generic;
using CastleInvasion2;

/// <summary>
/// Moves the archer along the castle wall, fires the equipped weapon and tracks pending weapon
/// switches.
/// </summary>
public class PlayerController : MonoBehaviour, IWeaponEquipper {

	// Player speed for moving with arrow keys
	private const float ARROW_KEY_MOVE_SPEED = 5.0f;

	// Default movement speed
	private const float MOVEMENT_SPEED = 4.5f;

	// Center of the player is at y = 0, which is the center of the archer's body
	// Therefore all movement calculations uses a  base of the center of the bow's core
	private const float PLAYER_Y_OFFSET = 5.0f;

	// Due to camera perspective & the size of the sprites, this is where the player can be rendered at highest y
	private const float HIGHEST_PLAYER_Y = 3.5f;

	// Due to camera perspective & the size of the sprites, this is where the player can be rendered at lowest y
	private const float LOWEST_PLAYER_Y = -4.2f;

	// Shall be the spawn position for arrows, modified with arrow key movement
	public GameObject m_pArrow;

	// Point to go to when player is tapping screen
	private Vector3 m_pDestination;
	private bool m_bMoving;

	// Temporary in/de-crease of movesped, buffs etc
	private float m_fAdditionalSpeedMultiplier;

	// Small amount of time between shots, as setting up animations per shot would be tedious
	public bool m_bCanShoot;

	// What the player is holding
	private WeaponTypes m_eEquippedWeapon;
	
	// The weapon the player wants the animation controller to change to when he is ready
	private WeaponTypes m_eWeaponInWaiting;

	// Handles the player weapon animations & their respective switches
	private PlayerAnimationController m_pAnimController;

	// Levels can restrict what weapons are available to the player
	// Use this boolean to determine if the weapon being equipped is enabled
	private Dictionary<string, bool> m_pEnabledWeapons;

	void Start() {
		m_pDestination = Vector3.zero;
		m_bCanShoot = true;
		m_pAnimController = GetComponent<PlayerAnimationController> ();

		// Every weapon name passed to CanEquipWeapon must be a key in this table or the lookup
		// throws.
		m_pEnabledWeapons = Singleton<LevelData>.Instance.GetCurrentLevel().pEnabledWeapons;

		PlayerSetUp pPlayerSetup = PlayerSetupResourceLocator.GetPlayerSetup ();
		pPlayerSetup.SetUp (transform);

		new PlayerCollidersComponent (transform, GetComponent<Animator>());

		WeaponEffect pWeaponEffect = Singleton<AllUpgradeInfo>.Instance.GetUpgradeEffectForTypeAndLevel (WeaponTypes.Player, WeaponStats.MoveSpeed);
		float fSpeedIncrease = pWeaponEffect.fValue;
		// Turns the flat speed upgrade into a multiplier. Example: an increase of 0.9 gives (4.5 +
		// 0.9) / 4.5 = 1.2.
		m_fAdditionalSpeedMultiplier = (MOVEMENT_SPEED + fSpeedIncrease) / MOVEMENT_SPEED;

		// Subscribed before the first SetWeapon so an immediate completion still updates the
		// equipped weapon.
		m_pAnimController.WeaponSwitchComplete += FinaliseWeaponSwitch;

		// Equipping the base arrow then its alt fire sets both the bow animation and the alt
		// effect.
		SetWeapon (WeaponTypes.Arrow);
		SetWeapon (WeaponTypes.ArrowAltFire);

		SetUpWeaponSprites ();
	}

	// Update is called once per frame
	void Update () {
		if (m_bMoving) {
			// Exact float equality works because MoveTowards lands exactly on the target once
			// within one step.
			if (transform.position.y == m_pDestination.y) {
				m_pDestination = Vector3.zero;
				m_bMoving = false;
			} else {
				// x is recalculated from the current height each frame so the archer follows the
				// wall's curve; only y is interpolated.
				m_pDestination.x = Constants.PLAYER_X + CastleController.GetExtraXCurveAtYPos(transform.position.y);
				transform.position = new Vector3 (m_pDestination.x, transform.position.y, 0);
				transform.position = Vector3.MoveTowards (transform.position, m_pDestination, m_fAdditionalSpeedMultiplier * MOVEMENT_SPEED * Time.deltaTime);
			}
		}
	}

	/// <summary>
	/// Takes a world y measured from the bow's core; the offset converts it to the body centre
	/// before clamping to the visible range.
	/// </summary>
	public void MovePlayerTo(float fY) {
		// Convert user input ot potential y value for the player
		fY -= PLAYER_Y_OFFSET;

		// Clamp 
		if(fY < LOWEST_PLAYER_Y) {
			fY = LOWEST_PLAYER_Y;
		} else if(fY > HIGHEST_PLAYER_Y) {
			fY = HIGHEST_PLAYER_Y;
		}

		m_pDestination = new Vector3 (Constants.PLAYER_X, fY, 0.0f);
		m_bMoving = true;

		Singleton<GameTracker>.Instance.SendEvent ("PlayerMoving", null);
	}

	public bool IsPlayerMoving() {
		return m_bMoving;
	}

	public void Shoot() {
		Vector3 pSpawnPos = new Vector3 (transform.position.x, transform.position.y, 0.0f);
		
		GameObject pPrefab = Singleton<PrefabPreloader>.Instance.GetPrefab (WeaponUtils.Prefab [(int)m_eEquippedWeapon]);

		GameObject pWeapon = (GameObject) Instantiate (pPrefab, pSpawnPos, Quaternion.identity);


		Weapon pWeaponComp = pWeapon.GetComponent<Weapon> ();

		pWeaponComp.Fire (transform, pWeaponComp.GetOffsetFromPlayer());

		// Cleared here and set again only by the shoot animation's finish callback.
		m_bCanShoot = false;

		Singleton<GameTracker>.Instance.SendEvent ("WeaponFired", m_eEquippedWeapon);
	}

	public bool CanStartShooting() {
		return m_bCanShoot;
	}

	public void SetCanShoot() {
		m_bCanShoot = true;
	}


	// Moves self up along the castle tower's vertical movement speed
	public void MoveUp(float fPercent) {
		// Adding the offset back undoes the subtraction in MovePlayerTo. Example: at full percent,
		// multiplier 1 and 60 fps, a step is 5 * 1 / 60, about 0.083 units.
		MovePlayerTo (transform.position.y + PLAYER_Y_OFFSET + (fPercent * PLAYER_Y_OFFSET * m_fAdditionalSpeedMultiplier) * Time.deltaTime);
	}

	// Moves self down along the castle tower's vertical movement speed
	public void MoveDown(float fPercent) {
		MovePlayerTo (transform.position.y + PLAYER_Y_OFFSET - (fPercent * PLAYER_Y_OFFSET * m_fAdditionalSpeedMultiplier) * Time.deltaTime);
	}

	/// <summary>
	/// Names that match no weapon are ignored.
	/// </summary>
	public void SetWeapon(string strWeapon) {
		foreach(WeaponTypes eType in System.Enum.GetValues(typeof(WeaponTypes))) {
			if (eType.ToString () == strWeapon) {
				SetWeapon (eType);
			}
		}
	}

	// Change in the data reference happens here as opposed to the moment of calling the set weapon method
	// This way, the data is in sync with what is happening on screen
	private void FinaliseWeaponSwitch() {
		m_eEquippedWeapon = m_eWeaponInWaiting;
	}

	/// <summary>
	/// The equipped weapon changes only when the animation reports completion; until then Shoot
	/// still uses the previous weapon.
	/// </summary>
	public void SetWeapon(WeaponTypes eWeapon) {
		if (CanEquipWeapon (eWeapon)) {
			m_eWeaponInWaiting = eWeapon;
			m_pAnimController.SetWeapon(eWeapon);
		}
	}

	private bool CanEquipWeapon(WeaponTypes eType) {
		return m_pEnabledWeapons [eType.ToString ()];
	}

	public WeaponTypes GetWeapon() {
		return m_eEquippedWeapon;
	}

	public WeaponTypes GetPendingWeapon() {
		return m_eWeaponInWaiting;
	}

	private void SetUpWeaponSprites() {
		LevelData.Level pCurrLevel = Singleton<LevelData>.Instance.GetCurrentLevel ();

		// This key must exist in the level's weapon table or the lookup throws.
		if (pCurrLevel.pEnabledWeapons [WeaponTypes.ArrowUpgradeV2.ToString ()]) {
			SpriteRenderer pBowSprite = transform.FindChild ("Player/Bow/Bow").GetComponent<SpriteRenderer> ();
			string strSpriteID = "CommonEnemies";
			// Night scenes keep the player sprites on a different sheet.
			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name == "NightGameScene") {
				strSpriteID = "PlayerAndNightEnemies";
			}
			Sprite pSprite = HelperFuncs.GetSpriteInSpriteSheet (strSpriteID, "Player-BowV2");

			pBowSprite.sprite = pSprite;
		}
	}
}
