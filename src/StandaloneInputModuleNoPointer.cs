using UnityEngine.EventSystems;

/// <summary>
/// Put in place of the StandaloneInputModule when the input mapping turns pointers off: only the
/// selected object's update, move and submit events are sent; mouse and touch are not handled.
/// </summary>
public class StandaloneInputModuleNoPointer : StandaloneInputModule
{
	public override void Process()
	{
		bool bUsedEvent = SendUpdateEventToSelectedObject();

		if(eventSystem.sendNavigationEvents)
		{
			if(!bUsedEvent)
			{
				bUsedEvent |= SendMoveEventToSelectedObject();
			}

			if(!bUsedEvent)
			{
				SendSubmitEventToSelectedObject();
			}
		}
	}
}
