/// <summary>
/// The asset bundles the game downloads. Its assets all ship in Resources, so there are none to
/// hold; ReinitGame drops it with the other singletons.
/// </summary>
public class BundleManager : Singleton<BundleManager>
{
}
