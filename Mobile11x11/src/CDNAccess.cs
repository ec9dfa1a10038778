using Selravex.Utils;

/// <summary>
/// Access to the content server's files.
/// </summary>
public class CDNAccess : Singleton<CDNAccess>
{
	/// <summary>
	/// A value that changes every second, to make a request's url new so that no cached copy
	/// answers it.
	/// </summary>
	public static string TimeStamp()
	{
		return GlobalTimer.Instance.UnixTimeS.ToString();
	}
}
