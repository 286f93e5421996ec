/*
 * Enabler that deactivates Torch1, Torch2 and Torch3; GameObject.Find sees only active objects, so
 * each must be present and active.
 */
using UnityEngine;

public class TorchEnableSimple : TorchEnabler
{
	public TorchEnableSimple()
	{
	}

	public override void EnableTorches()
	{
		GameObject pTorch1 = GameObject.Find("Torch1");
		pTorch1.SetActive(false);
		
		GameObject pTorch2 = GameObject.Find("Torch2");
		pTorch2.SetActive(false);
		
		GameObject pTorch3 = GameObject.Find("Torch3");
		pTorch3.SetActive(false);
	}
}
