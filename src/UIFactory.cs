/*
 * Contract that builds a UI GameObject from a Prefabs value under a parent Transform.
 */
using UnityEngine;


public interface UIFactory
{
    GameObject Create(Prefabs eUIType, Transform pParent);
}
