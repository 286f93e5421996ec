/*
 * Defines the slot storage contract. Callers assign the public callback fields and then call an
 * operation, and each backend reports its result by invoking those callbacks instead of returning
 * a value. Every callback starts as an empty delegate, so a backend can invoke it without a null
 * check. The virtual hooks default to a backend that is never busy and is always initialised.
 */
using System;
using UnityEngine;

public abstract class TextFileIO
{
    public Action<bool> OnFileExistsCallback = delegate(bool bExists) { };

    public Action<string> OnLoadCallback = delegate (string strFileData) { };
    public Action<int> OnSaveErrorCallback = delegate(int iSlotNum) { };
    public Action<int> OnLoadErrorCallback = delegate (int iSlotNum) { };

    public Action OnSaveCallback = delegate () { };

    public Action<int> OnDeleteCallback = delegate (int iSlotNum) { };
    public Action<int> OnDeleteErrorCallback = delegate (int iSlotNum) { };

    public abstract void FileExists(int iSlotNum);
    public abstract void Load(int iSlotNum);
    public abstract void SaveString(int iSlotNum, string strData);
    public abstract void SaveXML(int iSlotNum, XMLDocWrapper xmlDoc);
    public abstract void DeleteFile(int iSlotNum);

    public virtual void Update()
    {
    }

    public virtual void DisableSaving()
    {
    }

    public virtual bool IsBusy()
    {
        return false;
    }

    public virtual bool IsInitialised()
    {
        return true;
    }
}
