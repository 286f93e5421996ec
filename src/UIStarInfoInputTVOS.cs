/*
 * Fires the star info Toggle when the MenuTVOS input button is pressed.
 */
using UnityEngine;

public class UIStarInfoInputTVOS : UIStarInfoInput
{
	public UIStarInfoInputTVOS()
	{}

	public override void Update(float fDelta)
	{
		if(Input.GetButtonDown("MenuTVOS"))
		{
			Toggle.Invoke();
		}
	}
}
