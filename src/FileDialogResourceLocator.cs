/*
 * Hands out a new FileDialogDummy as the FileIODialog on every call.
 */
using UnityEngine;


public class FileDialogResourceLocator  
{
	public FileDialogResourceLocator()
	{
			
	}





	public static FileIODialog GetDialogs()
	{
		return new FileDialogDummy();
	
	}



}
