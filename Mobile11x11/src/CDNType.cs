/// <summary>
/// Target platforms for content delivery, plus a Common entry not tied to one platform.
/// </summary>
public enum CDNType
{
    Android,
    iOS,
    OSX,
    Web,
    Win,
    Common
}
