namespace Viewer
{
	/// <summary>
	/// The 3D match viewer's puppeteer, which moves the players on the pitch; the viewer's
	/// scene is not rebuilt here, so it has nothing to move.
	/// </summary>
	public class MasterPuppeteer : Singleton<MasterPuppeteer>
	{
	}

	/// <summary>
	/// The substitutions made in the match being shown, which the viewer's scene lists.
	/// </summary>
	public class SubstitutesHistory : Singleton<SubstitutesHistory>
	{
	}
}

/// <summary>
/// Watches the manager's level to congratulate on a new one.
/// </summary>
public class ManagerNewLevelController : Singleton<ManagerNewLevelController>
{
}
