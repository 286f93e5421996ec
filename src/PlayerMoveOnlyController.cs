using UnityEngine;

/// <summary>
/// Movement only; firing and swipes are not read.
/// </summary>
public class PlayerMoveOnlyController : PlayerControlTypeBase {

	private PlayerMoveComponent m_pPlayerMovement;

	// Use this for initialization
	void Start () {
		PlayerController pPlayerController = GetComponent<PlayerController> ();
		m_pPlayerMovement = new PlayerMoveComponent (pPlayerController);
	}
	
	// Update is called once per frame
	void Update () {
		if(m_bIsPaused) {
			return;
		}

		m_pPlayerMovement.Update ();
	}
}
