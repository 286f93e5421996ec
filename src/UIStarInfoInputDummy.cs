/*
 * Star info input that never fires Toggle; the panel still opens from its pull-down button.
 */
using UnityEngine;

public class UIStarInfoInputDummy : UIStarInfoInput
{
	public UIStarInfoInputDummy()
	{}

	public override void Update(float fDelta)
	{
	}
}
