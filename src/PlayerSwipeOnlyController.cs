/*
 * Control mode that only handles swipes and sends them to the main camera's controller. The
 * allowed swipe direction comes from the extra parameter string.
 */
using UnityEngine;

public class PlayerSwipeOnlyController : PlayerControlTypeBase {
	private SwipeComponent m_pSwipeComponent;

	private string m_strSwipeConstraints;

	// Use this for initialization
	void Start () {
		CameraController pCameraController = Camera.main.GetComponent<CameraController> ();

		SwipeInput.SwipeType eSwipeType = SwipeInput.SwipeType.All;
		// Compares against the enum names exactly. "LeftOnly" restricts swipes to the left, while
		// an empty, null or unknown string keeps All.
		if(m_strSwipeConstraints == SwipeInput.SwipeType.LeftOnly.ToString ()) {
			eSwipeType = SwipeInput.SwipeType.LeftOnly;
		} else if(m_strSwipeConstraints == SwipeInput.SwipeType.RightOnly.ToString ()) {
			eSwipeType = SwipeInput.SwipeType.RightOnly;
		}

		m_pSwipeComponent = new SwipeComponent (pCameraController, eSwipeType);
	}
	
	// Update is called once per frame
	void Update () {
		if(m_bIsPaused) {
			return;
		}

		m_pSwipeComponent.Update ();
	}

	public override void SetExtraParams(string strExtraParams) {
		m_strSwipeConstraints = strExtraParams;
	}
}
