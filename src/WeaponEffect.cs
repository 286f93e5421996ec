/*
 * Plain data holder that pairs a type string with a level and a float value.
 */
using UnityEngine;

public class WeaponEffect{
	public string strType;
	public int iLevel;
	public float fValue;
}
