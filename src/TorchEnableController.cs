/*
 * On Start, runs the torch enabler chosen by TorchEnablerResourceLocator.
 */
using UnityEngine;

public class TorchEnableController : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		TorchEnabler pEnabler = TorchEnablerResourceLocator.GetEnabler();
		
		pEnabler.EnableTorches();
	}	
}
