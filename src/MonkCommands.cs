/*
 * Names the monk commands as strings; ORDER is the repeating sequence MonkController steps
 * through, WALK then COMPLETE.
 */
using UnityEngine;


public class MonkCommands
{
    // ********************************************************
    public const string WALK = "Walk";
    public const string COMPLETE = "Complete";
    public const string SMITE = "Smite";
    // ********************************************************
    public static string[] ORDER = new string[]
    {
        WALK,
        COMPLETE
    };
}
