/*
 * Abstract component base; each subclass builds and returns its own ordered renderer list.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class SpriteOrderContainer : MonoBehaviour
{
    public abstract List<Renderer> GetSpriteList();
}
