/*
 * Defines open/close hooks for the exit popup. The locator returns a new do-nothing responder on
 * each call, so Open and Close have no effect.
 */
using UnityEngine;

public abstract class ExitPopUpOpenCloseResponder
{
    public abstract void Open();
    public abstract void Close();
}

public class ExitPopUpResponderDummy : ExitPopUpOpenCloseResponder
{
    public override void Close()
    {
    }

    public override void Open()
    {
    }
}

public class ExitPopUpResponderResourceLocator
{
    public static ExitPopUpOpenCloseResponder GetResponder()
    {
        return new ExitPopUpResponderDummy();
    }
}
