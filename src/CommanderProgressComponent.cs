/// <summary>
/// Picks the commander's pattern order from his health fraction. It starts with the start order,
/// and each Update switches to the easy, medium, hard or extra-hard order once health falls below
/// 90%, 55%, 25% or 10% of full.
/// </summary>
public class CommanderProgressComponent
{
    private const float EASY_PATTERN_THRESHOLD = 0.9f;
    private const float MEDIUM_PATTERN_THRESHOLD = 0.55f;
    private const float HARD_PATTERN_THRESHOLD = 0.25f;
    private const float EXTRA_HARD_PATTERN_THRESHOLD = 0.1f;

    private CommanderPatternOrderBase m_pCurrentPattern;
    private int m_iFullHealth;

    public CommanderProgressComponent(int iFullHealth)
    {
        m_iFullHealth = iFullHealth;

        m_pCurrentPattern = new CommanderPatternOrderStart();
    }

    public void Update(int iCurrentHealth)
    {
        // Example: full 200 and current 100 give 0.5, which is below 0.55 but not 0.25, so the
        // medium order is chosen. Checks run from the lowest threshold up, so one big hit can skip
        // bands.
        float fPercentage = (float)iCurrentHealth / (float)m_iFullHealth;
        if(fPercentage < EXTRA_HARD_PATTERN_THRESHOLD)
        {
            if(m_pCurrentPattern is CommandPatternOrderExtraHard)
            {
                // Returning keeps the same object, so the controller's reference check sees no
                // change.
                return;
            }
            m_pCurrentPattern = new CommandPatternOrderExtraHard();
        }
        else if(fPercentage < HARD_PATTERN_THRESHOLD)
        {
            if(m_pCurrentPattern is CommanderPatternOrderHard)
            {
                return;
            }
            m_pCurrentPattern = new CommanderPatternOrderHard();
        }
        else if(fPercentage < MEDIUM_PATTERN_THRESHOLD)
        {
            if(m_pCurrentPattern is CommanderPatternOrderMedium)
            {
                return;
            }
            m_pCurrentPattern = new CommanderPatternOrderMedium();
        }
        else if(fPercentage < EASY_PATTERN_THRESHOLD)
        {
            if(m_pCurrentPattern is CommanderPatternOrderEasy)
            {
                return;
            }
            m_pCurrentPattern = new CommanderPatternOrderEasy();
        }
    }

    public CommanderPatternOrderBase GetCurrentPattern()
    {
        return m_pCurrentPattern;
    }
}
