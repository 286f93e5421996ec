/*
 * Every call returns a new XboxOneOSXInputMapping, whatever the platform.
 */
using UnityEngine;

public class InputMappingResourceLocator  
{
	public InputMappingResourceLocator()
	{
			
	}





	public static InputMapping GetMapping()
	{
		return new XboxOneOSXInputMapping();
	}

}
