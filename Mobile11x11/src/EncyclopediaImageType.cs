/// <summary>
/// Encyclopedia image kinds; None is value 0, so it is the default for an unset field.
/// </summary>
public enum EncyclopediaImageType
{
    None,
    ScreenshotTexture,
    ScreenshotSprite,
    CommonWithMipmaps,
    Common,
    MatchCentre,
    Specialists,
    MasterClass,
    Building,
}
