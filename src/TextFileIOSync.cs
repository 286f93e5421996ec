/*
 * Contract for synchronous text file storage by path, including saving an XMLDocWrapper.
 */
using UnityEngine;

public abstract class TextFileIOSync   
{
	public abstract bool FileExists(string strFilePath);
	public abstract string Load(string strFilePath);

	public abstract void SaveString(string strFilePath, string strData);
	public abstract void SaveXML(string strFilePath, XMLDocWrapper xmlDoc);

}
