using UnityEngine;

/// <summary>
/// Creates the actual instance of the pose menu, loads the prefab on stay up.
/// </summary>
public class UIPauseMenuCreationComponent
{
	private GameObject	m_pPauseMenuPrefab;

	/// <summary>
	/// Default constructor
	/// </summary>
	public UIPauseMenuCreationComponent()
	{
		LoadPauseMenuPrefab();
	}

	/// <summary>
	/// Load the pause menu prefab
	/// </summary>
	private void LoadPauseMenuPrefab()
	{
		// The prefab is fetched once here, not on each pause.
		m_pPauseMenuPrefab = Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.PauseMenu);
	}

	/// <summary>
	/// Instantiates the prefab for the pause menu, and tells the pause menu
	/// to pause the game
	/// </summary>
	public void CreatePauseMenu()
	{
		//Check the pause manu isnt already open
		PauseMenuController pOpenPauseMenu = GameObject.FindObjectOfType<PauseMenuController>();
		// Guards against stacking a second menu when pause is pressed again while open.
		if(pOpenPauseMenu == null)
		{
			//Instantiate
			GameObject pInstance = GameObject.Instantiate(m_pPauseMenuPrefab); 

			// Prefab must contain "PauseMenuContainer/PauseMenu" with a PauseMenuController.
			PauseMenuController pPauseController = pInstance.transform.FindChild("PauseMenuContainer/PauseMenu").GetComponent<PauseMenuController>();
			pPauseController.PauseGame();
		}
	}
}
