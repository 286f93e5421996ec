/// <summary>
/// Twenty-three commander orders numbered 0 to 22; the charge orders come as plain and run versions
/// for each difficulty plus knights, and Wait is last at 22.
/// </summary>
public enum CommanderCommands
{
    MoveToCharge,
    MoveToShield,
    MoveToBehindKnights,
    StartShield,
    EndShield,
    CreateBatteringRamEasy,
    CreateBatteringRamHard,
    CallBombardment,
    Charge,
    ChargeEasy,
    ChargeMedium,
    ChargeHard,
    ChargeKnights,
    ChargeRunEasy,
    ChargeRunMedium,
    ChargeRunHard,
    ChargeRunKnights,
    Attack,
    MoveTrebuchetForward,
    MoveTrebuchetBackard,
    TrebuchetShootPatternEasy,
    TrebuchetShootPatternHard,
    Wait,
}
