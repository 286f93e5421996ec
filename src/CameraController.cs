/*
 * Drives the main camera: Start sets the orthographic zoom, builds a shake helper on the parent's
 * Animator and a listener that reapplies the zoom whenever the screen size changes, then defaults
 * to the swipe command. Update ticks the command, the shake and the listener each frame, and
 * swipes go straight to the current command. ChangeCameraCommand detaches the old command before
 * building the new one. Only pan commands have their completion forwarded, as a
 * CameraActionComplete event to GameTracker.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	public enum Commands
	{
		SWIPE,
		PAN
	}

	public const float IDEAL_HORIZONTAL_EXTENT = 8.88f;

	private CameraCommandBase m_pCurrentCameraCommand;
	private CameraShakeComponent m_pShake;

    private ScreenSizeChangeListener m_pSizeChange;

	void Start()
	{
		SetUpZoom(Camera.main);

		m_pShake = new CameraShakeComponent(transform.parent.GetComponent<Animator>());

        m_pSizeChange = new ScreenSizeChangeListener();
        m_pSizeChange.OnScreenSizeChanged += ()=> {SetUpZoom(Camera.main); };

        // A command chosen through ChangeCameraCommand before Start runs is kept.
        if(m_pCurrentCameraCommand == null)
		{
			ChangeCameraCommand(Commands.SWIPE);
		}
		
    }
	
	void Update()
	{
		m_pCurrentCameraCommand.Update();
		m_pShake.Update(Time.deltaTime);
        m_pSizeChange.Update();
		
	}

	private void SetUpZoom(Camera pCam)
	{
		// Keeps the visible half-width fixed at IDEAL_HORIZONTAL_EXTENT: at aspect 16/9 (1.778)
		// the size is 8.88 / 1.778 ≈ 5, and 5 × 1.778 = 8.88 units.
		pCam.orthographicSize = IDEAL_HORIZONTAL_EXTENT / pCam.aspect;
	}
	
	public void SwipeLeft()
	{
		m_pCurrentCameraCommand.SwipeLeft();
    }
	
	public void SwipeRight()
	{
		m_pCurrentCameraCommand.SwipeRight();
	}

	public void ChangeCameraCommand(Commands pNewCommand, object pNewCommandParams = null)
	{
		if(m_pCurrentCameraCommand != null)
		{
			m_pCurrentCameraCommand.CommandComplete -= CurrentCommandComplete;
			m_pCurrentCameraCommand = null;
		}

		switch(pNewCommand)
		{
			case Commands.SWIPE:
			{
				m_pCurrentCameraCommand = new CameraSwipeCommand(pNewCommandParams);
				break;
			}
			case Commands.PAN:
			{
				m_pCurrentCameraCommand = new CameraPanCommand(pNewCommandParams);
				m_pCurrentCameraCommand.CommandComplete += CurrentCommandComplete;
				break;
			}
		}
	}

	private void CurrentCommandComplete()
	{
		Singleton<GameTracker>.Instance.SendEvent("CameraActionComplete", null);
	}

	public void TriggerShake()
	{
		m_pShake.TriggerShake();
	}
}
