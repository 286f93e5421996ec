/// <summary>
/// Supplies a new touch-based input tracker on every call.
/// </summary>
public class InputManipulatorResourceLocator
{
	public static InputManipulator GetInput()
	{
		return new ToucnInputManipulator();
	}
}
