/*
 * Configures the scene's StandaloneInputModule from the chosen InputMapping on Awake and again
 * after every level load. It first swaps in the pointer-free module when the mapping asks for it,
 * then copies the submit, cancel and axis names and forces the module active.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlatformInputSwitcher : MonoBehaviour
{
	private InputMapping m_pInput;

	private void Awake()
	{
		m_pInput = InputMappingResourceLocator.GetMapping();
		TriggerInputSwitch();
	}

	private void OnLevelWasLoaded(int level)
	{
		TriggerInputSwitch();
	}

	private void TriggerInputSwitch()
	{
		// This also runs on each level load, so the swap is repeated on whatever EventSystem is
		// current at that time.
		if(!m_pInput.ShouldPointerModuleBeActive())
		{
			SwitchToPointerFreeInputModule();
		}

		StandaloneInputModule pCurrentInputModule = GetInputModule();
		if(pCurrentInputModule != null)
		{
			pCurrentInputModule.submitButton 	= m_pInput.GetSubmitButtonID();
			pCurrentInputModule.cancelButton 	= m_pInput.GetCancelButtonID();
			pCurrentInputModule.horizontalAxis 	= m_pInput.GetHorizontalAxis();
			pCurrentInputModule.verticalAxis 	= m_pInput.GetVerticalAxis();
			pCurrentInputModule.forceModuleActive = true;
		}
	}

	/// <summary>
	/// EventSystem.current must exist. The old module is destroyed immediately, so GetInputModule
	/// finds only the replacement this frame.
	/// </summary>
	private void SwitchToPointerFreeInputModule()
	{
		DestroyImmediate(EventSystem.current.gameObject.GetComponent<StandaloneInputModule>());
		EventSystem.current.gameObject.AddComponent<StandaloneInputModuleNoPointer>();
	}

	private StandaloneInputModule GetInputModule()
	{
		return FindObjectOfType<StandaloneInputModule>();
	}
}
