/*
 * Lets swipes step the camera's parent between three fixed x stops: game area, right and far
 * right. The constructor takes an optional boxed int area, with null meaning the game area. It
 * works out the stops from the camera's half-width and starts moving. Update eases toward the
 * current stop every frame, and swipes change the stop, clamped to the valid range.
 */
using UnityEngine;

public class CameraSwipeCommand : CameraCommandBase
{
	private CameraPositions.Areas m_eCurrentCameraPosition;
	private float m_fTimeOfLastMove;
	private Transform m_pCameraTransform;
	private float[] m_pCameraXPositions = new float[(int)CameraPositions.Areas.NUMBER_OF_POSITIONS];

	public CameraSwipeCommand(object pSwipeParams)
	{
		CameraPositions.Areas eMoveTo = CameraPositions.Areas.GAME_AREA;
		if(pSwipeParams != null)
		{
			// The object must be a boxed int; it is unboxed first and then cast to the enum.
			eMoveTo = (CameraPositions.Areas)(int)pSwipeParams;
		}
		
		m_pCameraTransform = Camera.main.transform.parent;
		SetUpSwipePositionsFromCameraAspect(Camera.main);
		MoveTo(eMoveTo);
	}

	private void SetUpSwipePositionsFromCameraAspect(Camera pCam)
	{
		// Half the visible width: the game-area stop puts the view's left edge at GAME_AREA, and
		// the far-right stop puts its right edge at RIGHT_EXTREME.
		float fCamX = pCam.orthographicSize * pCam.aspect;
		m_pCameraXPositions[(int)CameraPositions.Areas.GAME_AREA] = CameraPositions.GAME_AREA + fCamX;
		m_pCameraXPositions[(int)CameraPositions.Areas.FAR_RIGHT] = CameraPositions.RIGHT_EXTREME - fCamX;
		m_pCameraXPositions[(int)CameraPositions.Areas.RIGHT] = 26.25f;
	}

	public override void Update()
	{
		if(m_pCameraTransform.position.x != m_pCameraXPositions[(int)m_eCurrentCameraPosition])
		{
			// The fraction is plain seconds since the last MoveTo, so the camera reaches the stop
			// within about one second of any swipe.
			m_pCameraTransform.position = Vector3.Slerp(m_pCameraTransform.position, new Vector3(m_pCameraXPositions[(int)m_eCurrentCameraPosition], m_pCameraTransform.position.y, -10), Time.time - m_fTimeOfLastMove);
		}
	}

	public void MoveTo(CameraPositions.Areas eMoveTo)
	{
		m_eCurrentCameraPosition = eMoveTo;
		// Resetting the time restarts the ease from wherever the camera is now.
		m_fTimeOfLastMove = Time.time;
	}
	public override void SwipeLeft()
	{
		--m_eCurrentCameraPosition;
		// Decrementing from GAME_AREA gives -1, so it is clamped back to stay a valid index.
		if(m_eCurrentCameraPosition < 0)
		{
			m_eCurrentCameraPosition = CameraPositions.Areas.GAME_AREA;
		}
		
		MoveTo(m_eCurrentCameraPosition);
	}

	public override void SwipeRight()
	{
		++m_eCurrentCameraPosition;
		// Clamping stops NUMBER_OF_POSITIONS from ever being used as an index.
		if(m_eCurrentCameraPosition > CameraPositions.Areas.FAR_RIGHT)
		{
			m_eCurrentCameraPosition = CameraPositions.Areas.FAR_RIGHT;
		}
		
		MoveTo(m_eCurrentCameraPosition);
	}
}
