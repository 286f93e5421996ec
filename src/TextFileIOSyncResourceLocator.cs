/*
 * Every call returns a new PersistentDataTextFileIOSynchronous, the stream-based implementation.
 */
using UnityEngine;

public class TextFileIOSyncResourceLocator  
{
	public TextFileIOSyncResourceLocator()
	{
			
	}





	public static TextFileIOSync GetIO()
	{
		

		return new PersistentDataTextFileIOSynchronous();
		
	}

}
