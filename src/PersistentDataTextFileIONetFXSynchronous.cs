/*
 * Synchronous text storage on System.IO.File calls; Load throws when the file is missing instead
 * of returning empty, saving creates or overwrites the file, and XML is written as its OuterXml
 * string.
 */
using UnityEngine;
using System.IO;

public class PersistentDataTextFileIONetFXSynchronous : TextFileIOSync 
{

	public PersistentDataTextFileIONetFXSynchronous()
	{

	}

	public override bool FileExists(string strFileName)
	{
		return File.Exists (strFileName);
	}

	public override string Load(string strFileName)
	{
		return File.ReadAllText (strFileName);
	}

	public override void  SaveString(string strFileName, string strData)
	{
		File.WriteAllText (strFileName, strData);
	}

	public override void  SaveXML (string strFileName, XMLDocWrapper xmlDoc)
	{
		SaveString (strFileName, xmlDoc.OuterXml);
	}
}
