/*
 * Enabler that deactivates the object named Torch4 and leaves the other torches as they are.
 */
using UnityEngine;

public class TorchEnableComplete : TorchEnabler
{
	public TorchEnableComplete()
	{
	}

	public override void EnableTorches()
	{
		GameObject pTorch4 = GameObject.Find("Torch4");
		pTorch4.SetActive(false);
	}
}
