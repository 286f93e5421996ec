/*
 * Control mode with no behaviour, so the player receives no input.
 */
using UnityEngine;

public class PlayerNoMovement : PlayerControlTypeBase {
}
