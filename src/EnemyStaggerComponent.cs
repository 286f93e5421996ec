/// <summary>
/// Counts a stagger time down by each frame's delta; CanMove becomes true at zero or below, and
/// SetStagger overwrites any remainder instead of adding to it.
/// </summary>
public class EnemyStaggerComponent
{
	private float m_fStaggerTimeRemaining;
	
	public EnemyStaggerComponent()
	{
	}
	
	public void SetStagger(float fStaggerTime)
	{
		m_fStaggerTimeRemaining = fStaggerTime;
	}
	
	public float GetStagger()
	{
		return m_fStaggerTimeRemaining;
	}
	
	public void Update(float fDelta)
	{
		m_fStaggerTimeRemaining -= fDelta;
	}
	
	public bool CanMove()
	{
		return m_fStaggerTimeRemaining <= 0;
	}
}
