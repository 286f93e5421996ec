/*
 * Tracks mouse activity by counting consecutive Update calls in which the pointer position did not
 * change.
 */
using UnityEngine;

public class MouseInputManipulator : InputManipulator
{
	private const int INPUT_IDLE_FRAMES = 30;

	/// <summary>
	/// Starts at 0, so input counts as recent for the first 30 idle frames after construction.
	/// </summary>
	private int m_iFramesInputIdle;

	private Vector3 m_pPreviousMousePosition;

	public MouseInputManipulator()
	{
		this.m_pPreviousMousePosition = Input.mousePosition;
	}

	public override void Update()
	{
		Vector3 mousePosition = Input.mousePosition;
		if ((mousePosition - this.m_pPreviousMousePosition).magnitude > 0f)
		{
			this.m_iFramesInputIdle = 0;
		}
		else
		{
			this.m_iFramesInputIdle++;
		}
		this.m_pPreviousMousePosition = Input.mousePosition;
	}

	public override bool HasInputMovedRecently()
	{
		// Movement stays recent until 30 idle frames pass; Reset jumps straight to 30, so this is
		// false until the mouse moves again.
		return this.m_iFramesInputIdle < INPUT_IDLE_FRAMES;
	}

	public override void Reset()
	{
		this.m_iFramesInputIdle = INPUT_IDLE_FRAMES;
	}
}
