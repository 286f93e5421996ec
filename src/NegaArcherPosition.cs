/// <summary>
/// Seventeen NegaArcher positions; the seven pumpkin points fill 7 to 13, so the three front
/// positions come last at 14 to 16.
/// </summary>
public enum NegaArcherPosition
{
    CentreBack,

    TopBaleBack,
    TopBack,
    BottomBaleBack,
    BottomBack,
    
    TopForward,
    BottomForward,

    PumpkinPoint1,
    PumpkinPoint2,
    PumpkinPoint3,
    PumpkinPoint4,
    PumpkinPoint5,
    PumpkinPoint6,
    PumpkinPoint7,

    TopBaleFront,
    CentreFront,
    BottomBaleFront,
}
