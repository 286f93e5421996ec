/*
 * Base for per-frame highlight upkeep; ChangeTween defaults to a no-op so it can always be
 * invoked.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public abstract class LevelSelectMaintainHighlightBehaviour
{
    public abstract void Update();
    public Action<MainMenuTween> ChangeTween = (MainMenuTween a) => { };
}
