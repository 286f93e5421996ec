/*
 * Unity component that owns one input-activity tracker from the locator, ticks it once per frame,
 * and exposes its recent-movement query and its reset to UI buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InputManipulationController : MonoBehaviour
{
	private InputManipulator m_pInputManipulator;

	private void Awake()
	{
		this.m_pInputManipulator = InputManipulatorResourceLocator.GetInput();
	}

	private void Update()
	{
		this.m_pInputManipulator.Update();
	}

	public bool HasInputChangedThisFrame()
	{
		return this.m_pInputManipulator.HasInputMovedRecently();
	}

	public void Reset()
	{
		this.m_pInputManipulator.Reset();
	}
}
