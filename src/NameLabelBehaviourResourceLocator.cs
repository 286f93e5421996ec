/*
 * Always yields the behaviour that deactivates the object passed in.
 */
using UnityEngine;

internal class NameLabelBehaviourResourceLocator
{
    public static NameLabelBehaviour GetBehaviour(GameObject pLabel)
    {
        return new DisableNameLabelBehaviour(pLabel);
    }
}
