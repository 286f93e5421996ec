/// <summary>
/// Single-method contract; each implementer decides what GoBack does.
/// </summary>
public interface BackButtonBehaviour
{
    void GoBack();
}
