/*
 * Each call builds a new base ControllerConnectionState, which starts another polling coroutine on
 * pGO.
 */
using UnityEngine;

public class ControllerConnectionStateResourceLocator

{
	public ControllerConnectionStateResourceLocator()
	{
			
	}





	public static ControllerConnectionState GetConnectedState(MonoBehaviour pGO)
	{
	
			return new ControllerConnectionState(pGO);
		
	}

}
