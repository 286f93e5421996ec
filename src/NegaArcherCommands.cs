/// <summary>
/// NegaArcher script steps: start the move animation, seventeen move targets including seven
/// pumpkin points, fire, equip and hide pairs for each weapon, place a pumpkin, four waits, rest,
/// and defence equip and hide.
/// </summary>
public enum NegaArcherCommands
{
    StartMoveAnim,

    MoveTopBack,
    MoveTopBaleBack,
    MoveTopBaleFront,
    MoveTopFront,
    MoveCentreFront,
    MoveCentreBack,
    MoveBottomBack,
    MoveBottomBaleBack,
    MoveBottomBaleFront,
    MoveBottomFront,
    MovePumpkinPos1,
    MovePumpkinPos2,
    MovePumpkinPos3,
    MovePumpkinPos4,
    MovePumpkinPos5,
    MovePumpkinPos6,
    MovePumpkinPos7,

    FireWeapon,

    EquipBow,
    HideBow,

    EquipSpear,
    HideSpear,

    EquipCrossbow,
    HideCrossbow,

    PlacePumpkin,

    WaitShort,
    WaitShortMid,
    WaitMid,
    WaitLong,

    Rest,

    DefenceEquip,
    DefenceHide,
}
