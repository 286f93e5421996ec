/*
 * Fires the star info Toggle when the mapped star info button goes down.
 */
using UnityEngine;

public class UIStarInfoButtons : UIStarInfoInput
{
	public UIStarInfoButtons()
	{}

	public override void Update(float fDelta)
	{
		if (InputMapper.StarInfoDown())
		{
			Toggle.Invoke();	
		}
	}
}
