/// <summary>
/// Enemies that ForceDeath can kill outright, given a weapon argument.
/// </summary>
public interface InstantlyKillableEnemy
{
    void ForceDeath(Weapon pDummyWeapon);
}
