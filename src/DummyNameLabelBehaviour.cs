/*
 * A name-label behaviour whose Execute and OnDestroy do nothing.
 */
using UnityEngine;

internal class DummyNameLabelBehaviour : NameLabelBehaviour
{
    public override void Execute()
    {
    }

    public override void OnDestroy()
    {
    }
}
