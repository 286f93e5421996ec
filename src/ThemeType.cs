/// <summary>
/// Two themes; Day is 0 and so is the default value.
/// </summary>
public enum ThemeType
{
    Day,
    Night,
}
