/*
 * Hook that prepares the player's transform, called once from the player's Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public abstract class PlayerSetUp {
	public abstract void SetUp(Transform pPlayer);
}
