/// <summary>
/// Singleton flag, held in memory, for whether the first sign-in has completed; UserSignedOut
/// clears it.
/// </summary>
class TemporaryData : Singleton<TemporaryData>
{
    private bool m_bFirstSignInComplete;

    public void FirstSignInComplete()
    {
        m_bFirstSignInComplete = true;
    }

    public bool IsFirstSignInComplete()
    {
        return m_bFirstSignInComplete;
    }

    public void UserSignedOut()
    {
        m_bFirstSignInComplete = false;
    }
}
