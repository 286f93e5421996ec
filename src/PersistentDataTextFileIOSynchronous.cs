/*
 * Synchronous text storage on stream readers and writers; XML is saved as its OuterXml string
 * through SaveString.
 */
using UnityEngine;

using System.IO;

public class PersistentDataTextFileIOSynchronous : TextFileIOSync  
{

	public PersistentDataTextFileIOSynchronous()
	{

	}

	public override bool FileExists(string strFilePath)
	{
	
		return File.Exists(strFilePath);
	}

	public override string Load(string strFilePath)
	{
	
		StreamReader pReader = null;
	
		try
		{
			pReader =  new StreamReader(strFilePath);
		}
		catch (FileNotFoundException)
		{
			
			// A missing file reads as empty, but other failures such as a missing directory still
			// throw.
			return string.Empty;
		}
		
		string strData = pReader.ReadToEnd();
		pReader.Close();
		
		return strData;
	}

	public override void SaveString(string strFilePath, string strData)
	{

		// CreateText replaces any existing content of the file.
		StreamWriter pWriter =   File.CreateText(strFilePath);
		
		pWriter.Write(strData);
		pWriter.Close();

	}

	public override void  SaveXML (string strFilePath, XMLDocWrapper xmlDoc)
	{

		SaveString(strFilePath, xmlDoc.OuterXml);
	}

}
