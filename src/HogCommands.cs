/*
 * Names the hog steps; ORDER cycles run, attack, then retreat.
 */
using UnityEngine;

public class HogCommands
{
    public const string RUN = "Run";
    public const string ATTACK = "Attack";
    public const string RETREAT = "Retreat";

    public static string[] ORDER = { RUN, ATTACK, RETREAT };
}
