using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One step of a tutorial: its actions all run when any one of its trigger events is sent.
/// </summary>
public class TutorialSectionData
{
    public List<string> pTriggers;

    public List<TutorialAction> pActions;
}
