/*
 * Creates a new setup object on each call, and that object is always the no-op setup.
 */
using UnityEngine;

public class PlayerSetupResourceLocator {
	public static PlayerSetUp GetPlayerSetup() {
		return new DummyPlayerSetup ();
	}
}
