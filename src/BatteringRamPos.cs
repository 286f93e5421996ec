/// <summary>
/// Ten slots, five top then five bottom, so BottomPos1 is 5.
/// </summary>
public enum BatteringRamPos
{
    TopPos1,
    TopPos2,
    TopPos3,
    TopPos4,
    TopPos5,

    BottomPos1,
    BottomPos2,
    BottomPos3,
    BottomPos4,
    BottomPos5,
}
