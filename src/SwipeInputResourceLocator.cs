using UnityEngine;

public class SwipeInputResourceLocator {
	public static SwipeInput GetInput(SwipeInput.SwipeType eSwipeType) {
		#if PS4
		return new PS4SwipeInput (eSwipeType);

		#elif UNITY_IOS || UNITY_ANDROID
		return new MobileSwipeInput (eSwipeType);

		#elif PSVITA
		return new PSVitaSwipeInput (eSwipeType);

		#elif UNITY_TVOS
		return new TVOSSwipeInput (eSwipeType);

		#else
		return new StandaloneSwipeInput(eSwipeType);
		#endif
	}
}
