/// <summary>
/// Abstract step whose SetUp carries out an enemy's initial setup.
/// </summary>
public abstract class InitialEnemySetup
{
	public abstract void SetUp();
}
