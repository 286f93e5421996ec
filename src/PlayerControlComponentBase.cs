/*
 * Base for per-frame control pieces that a control mode's Update ticks each frame.
 */
using UnityEngine;

public abstract class PlayerControlComponentBase {
	public abstract void Update();
}
