/*
 * Polled each frame, it raises OnScreenSizeChanged once per change: going from 1920×1080 to
 * 1280×720 fires on that Update, and because the stored size then matches, the next frame stays
 * quiet.
 */
using System;
using UnityEngine;

public class ScreenSizeChangeListener 
{
	private float m_fPrevScreenWidth;
	private float m_fPrevScreenHeight;

	public Action OnScreenSizeChanged = delegate{};

	public ScreenSizeChangeListener()
	{
		m_fPrevScreenWidth = Screen.width;
		m_fPrevScreenHeight = Screen.height;
	}
	
	public void Update()
	{
		if(m_fPrevScreenWidth != Screen.width || m_fPrevScreenHeight != Screen.height)
		{
			OnScreenSizeChanged.Invoke();
		}
		m_fPrevScreenWidth = Screen.width;
		m_fPrevScreenHeight = Screen.height;
	}

}
