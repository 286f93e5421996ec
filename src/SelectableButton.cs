/*
 * Turns Unity UI selection and pointer events into two deferred callbacks and keeps a highlight in
 * step with selection. Hover and press select the button through the EventSystem; the strongest
 * event seen is stored and dispatched on this component's next Update, then cleared.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectableButton : MonoBehaviour, ISelectHandler, IDeselectHandler, IPointerEnterHandler, IPointerDownHandler
{
	public Action<GameObject> OnSelected = delegate
	{
	};

	public Action<GameObject> OnSelectedViaNavigation = delegate
	{
	};

	/// <summary>
	/// Values are ordered by priority; SetSelectState only raises the stored state, so a weaker
	/// event in the same frame cannot replace a stronger one.
	/// </summary>
	private enum SelectState
	{
		None,
		DirectSelected,
		MouseOver,
		MouseDown,
		MouseClick
	}

	private bool m_bMouseClickSelect;

	private HighlightComponent m_pHighlightComponent;

	private SelectableButton.SelectState m_pPreviousFrameEvents;

	private InputManipulationController m_pInput;

	private ButtonClickSound m_pClick;

	private Button m_pButton;

	private void Awake()
	{
		this.m_pInput = GlobalSetup.Instance.GetComponent<InputManipulationController>();
		this.m_pHighlightComponent = HighlightComponentResourceLocator.GetComponent(base.transform);
		this.m_pClick = new ButtonClickSound();
		this.m_pButton = base.GetComponent<Button>();
		this.m_pButton.onClick.AddListener(delegate
		{
			this.m_pClick.OnButtonClick();
		});
	}

	public void OnPointerEnter(PointerEventData pEventData)
	{
		// Hover selects only after recent movement; Reset then clears the tracker, so a pointer
		// that stays still cannot select more buttons just by entering them.
		if (!this.m_pInput.HasInputChangedThisFrame())
		{
			return;
		}
		if (!this.m_pButton.interactable)
		{
			return;
		}
		this.m_pInput.Reset();
		this.SetSelectState(SelectableButton.SelectState.MouseOver);
	}

	public void OnPointerDown(PointerEventData pEventData)
	{
		if (!this.m_pButton.interactable)
		{
			return;
		}
		this.SetSelectState(SelectableButton.SelectState.MouseDown);
	}

	public void OnSelect(BaseEventData eventData)
	{
		this.SetSelectState(SelectableButton.SelectState.DirectSelected);
		this.m_pHighlightComponent.Select();
	}

	private void Update()
	{
		if (this.m_pPreviousFrameEvents > SelectableButton.SelectState.None)
		{
			switch (this.m_pPreviousFrameEvents)
			{
			// Only selection with no pointer event beside it reaches OnSelectedViaNavigation,
			// which the shop navigation uses to scroll its list.
			case SelectableButton.SelectState.DirectSelected:
				this.OnSelected(base.gameObject);
				this.OnSelectedViaNavigation(base.gameObject);
				break;
			case SelectableButton.SelectState.MouseOver:
			case SelectableButton.SelectState.MouseDown:
				this.OnSelected(base.gameObject);
				break;
			}
			this.m_pPreviousFrameEvents = SelectableButton.SelectState.None;
		}
	}

	public void OnDeselect(BaseEventData data)
	{
		this.m_pHighlightComponent.Deselect();
	}

	private void OnDisable()
	{
		this.m_pHighlightComponent.Deselect();
	}

	private void OnEnable()
	{
		// Restores the highlight that OnDisable cleared when this object is still the current
		// selection.
		if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject == base.gameObject)
		{
			this.m_pHighlightComponent.Select();
		}
	}

	private void SetSelectState(SelectableButton.SelectState eState)
	{
		// The state is stored before SetSelectedGameObject, which calls OnSelect at once; its
		// DirectSelected (1) is lower than MouseOver (2) or MouseDown (3), so pointer selection
		// fires only OnSelected.
		if (eState > this.m_pPreviousFrameEvents)
		{
			this.m_pPreviousFrameEvents = eState;
		}
		if (EventSystem.current.currentSelectedGameObject != base.gameObject)
		{
			EventSystem.current.SetSelectedGameObject(base.gameObject);
		}
	}
}
