/*
 * Forwards clicks on the shop video button to the behaviour chosen in Awake.
 */
using UnityEngine;

public class ShopVideoController : MonoBehaviour
{
    private ShopVideoButtonBehaviour m_pButtonBehaviour = null;

    public System.Action OnAddWatchSuccess = () => { };

    public ShopVideoController()
    {
    }

    void Awake()
    {
        m_pButtonBehaviour = ShopVideoButtonBehaviourResourceLocator.GetBehaviour(gameObject);
        // Adds the delegate value held at Awake; assigning OnAddWatchSuccess afterwards does not
        // reach the behaviour, because delegates are immutable.
        m_pButtonBehaviour.OnAddWatchSuccess += OnAddWatchSuccess;
    }

    public void OnClick()
    {
        m_pButtonBehaviour.OnClick();
    }
}
