/*
 * Base for save and load dialogs that must report load and save failures per slot; by default it
 * is never busy.
 */
using UnityEngine;

public abstract class FileIODialog   
{
	public virtual void Update()
	{
	
	}

	public virtual bool IsBusy()
	{
		return false;
	}

	public abstract void ShowLoadFailedMessage(int iSlotNum);
	public abstract void ShowSaveFailedMessage(int iSlotNum);
}
