/*
 * Binds menu input to Unity's default Submit, Cancel, Horizontal and Vertical names; pause and
 * fire return KeyCode names used as button names, and the optional actions keep the base class's
 * empty defaults.
 */
using UnityEngine;

public class DummyInputMapping : InputMapping
{

	 public override string GetSubmitButtonID()
	{
		return "Submit";
	}
	
	public override string GetCancelButtonID()
	{
		return "Cancel";
	}
	
	public override string GetHorizontalAxis()
	{
		return "Horizontal"; 
	}
	
	public override string GetVerticalAxis()
	{
		return "Vertical";
	}
	
	public override string GetPauseButtonID()
	{
		return KeyCode.Escape.ToString();
	}
	
	public override string GetFireButtonID()
	{
		return KeyCode.Space.ToString();
	}
}
