/*
 * Drives one asynchronous load through TextFileIO: it subscribes to the file-exists, load and
 * error events, asks whether the slot has a file, then either reports a fresh SaveData or loads
 * and parses the text. Every outcome removes the listeners and calls OnSaveLoaded; a read error or
 * corrupt text raises OnLoadError first.
 */
using System;

public class SaveDataLoader
{
	private TextFileIO m_pFileIO;
	private int m_iSlotNum;

	public Action<SaveData, int> OnSaveLoaded = delegate{};
	public Action<int> OnLoadError = delegate{};

	public SaveDataLoader( TextFileIO pFileIO )
	{
		m_pFileIO = pFileIO;
	}

	public void LoadSave( int iSlotNum )
	{
		m_iSlotNum = iSlotNum;

		m_pFileIO.OnFileExistsCallback += FileExistsCallback;
		m_pFileIO.OnLoadErrorCallback += OnLoadErrorCallback;
		m_pFileIO.OnLoadCallback += OnLoadCallback;
		m_pFileIO.FileExists( iSlotNum );
	}

	private void FileExistsCallback( bool bSaveExists )
	{
		m_pFileIO.OnFileExistsCallback -= FileExistsCallback;
		if( !bSaveExists )
		{
			RemoveIOListeners();
			ReportData( new SaveData( m_iSlotNum ) );
		}
		else
		{
			m_pFileIO.Load( m_iSlotNum );
		}
	}

	// turn into a save data, act on it
	private void OnLoadCallback( string strData )
	{
		SaveData pLoaded = new SaveData( m_iSlotNum );
		// A corrupt file takes the same path as a read error, so the caller still gets a fresh
		// save for the slot.
		pLoaded.SaveDataCorrupt += () => OnLoadErrorCallback( m_iSlotNum );
		pLoaded.SaveDataLoadSuccess += () => ReportData( pLoaded );
		pLoaded.LoadSave( strData );
	}

	private void ReportData( SaveData pData )
	{
		RemoveIOListeners();
		OnSaveLoaded( pData, m_iSlotNum );
	}

	private void RemoveIOListeners()
	{
		m_pFileIO.OnFileExistsCallback -= FileExistsCallback;
		m_pFileIO.OnLoadCallback -= OnLoadCallback;
		m_pFileIO.OnLoadErrorCallback -= OnLoadErrorCallback;
	}

	private void OnLoadErrorCallback( int iSlotNum )
	{
		RemoveIOListeners();
		OnLoadError( m_iSlotNum ); // for an invalid file, still send back the "new save file"
		OnSaveLoaded( new SaveData( m_iSlotNum ), m_iSlotNum );
	}
}
