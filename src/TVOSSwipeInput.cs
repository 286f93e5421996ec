using UnityEngine;

/// <summary>
/// Uses touch swipe logic with a 1000 unit threshold instead of 225 for the smaller remote surface.
/// </summary>
public class TVOSSwipeInput : MobileSwipeInput {
	// The TVOS Remote is much smaller than a phone, the min swipe distance needs to be much bigger
	private const float MIN_SWIPE_DIST = 1000.0f;

	public TVOSSwipeInput(SwipeInput.SwipeType eSwipeType) : base(eSwipeType) {
		SetMinSwipeDist (MIN_SWIPE_DIST);
	}
}
