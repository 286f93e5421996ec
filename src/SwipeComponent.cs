/*
 * Gets the platform swipe input for the given direction limit and points its callbacks at the
 * camera's SwipeLeft and SwipeRight. It then ticks that input each frame.
 */
using UnityEngine;

public class SwipeComponent : PlayerControlComponentBase {
	private SwipeInput m_pInputType;

	private CameraController m_pCamera;

	public SwipeComponent(CameraController pCameraController, SwipeInput.SwipeType eSwipeType = SwipeInput.SwipeType.All) {
		m_pCamera = pCameraController;

		m_pInputType = SwipeInputResourceLocator.GetInput (eSwipeType);

		// Assignment replaces the default empty handlers instead of adding to them.
		m_pInputType.SwipeLeft = m_pCamera.SwipeLeft;
		m_pInputType.SwipeRight = m_pCamera.SwipeRight;
	}

	// Update is called once per frame
	public override void Update () {
		m_pInputType.Update (Time.deltaTime);
	}
}
