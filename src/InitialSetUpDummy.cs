/// <summary>
/// Setup step whose SetUp does nothing, for enemies that need none.
/// </summary>
public class InitialSetUpDummy : InitialEnemySetup
{
	public InitialSetUpDummy()
	{
	}

	public override void SetUp()
	{
	}
}
