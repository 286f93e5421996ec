/*
 * Player setup whose SetUp leaves the player's transform untouched.
 */
using UnityEngine;

public class DummyPlayerSetup : PlayerSetUp {
	public override void SetUp(Transform pPlayer) {

	}
}
