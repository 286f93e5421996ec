/// <summary>
/// Holds two string constants: a primary service configuration ID and a title ID.
/// </summary>
public class XboxOneLiveConfig
{
    public const string PRIMARY_SERVICE_CONFIG_ID = "YOUR_PRIMARY_SERVICE_CONFIG_ID";
    public const string TITLE_ID = "YOUR_TITLE_ID";
}
