/*
 * Strategy for a name label: Execute runs once from the controller's Awake and OnDestroy on
 * teardown; the disabling variant just deactivates the object it was given.
 */
using UnityEngine;

internal abstract class NameLabelBehaviour
{
    public abstract void Execute();

    public abstract void OnDestroy();
}

internal class DisableNameLabelBehaviour : NameLabelBehaviour
{
    private GameObject m_pLabel;

    public DisableNameLabelBehaviour(GameObject pLabel)
    {
        m_pLabel = pLabel;
    }

    public override void Execute()
    {
        m_pLabel.SetActive(false);
    }

    public override void OnDestroy()
    {
    }
}
