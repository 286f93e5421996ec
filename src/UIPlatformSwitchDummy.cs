public class UIPlatformSwitchDummy : UIPlatformSwitch
{
	public override void EnableUI()
	{
	}
}
