/*
 * Names the digger's command steps; ORDER is the sequence DiggerController cycles through, dig
 * then attack.
 */
using UnityEngine;

public class DiggerCommands {

    public const string DIG = "Run";
    public const string ATTACK = "Attack";

    public static string[] ORDER = new string[]{DIG,
                                                ATTACK
                                               };
}
