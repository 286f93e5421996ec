/// <summary>
/// Four trebuchet steps: move to shoot, shoot, wait and move away.
/// </summary>
public enum TrebuchetCommands
{
    MoveToShoot,
    Shoot,
    Wait,
    MoveAway,
}
