using System.Collections.Generic;
using UnityEngine;

namespace ViewerReplay
{
	/// <summary>The replay player's timeline: an icon at each frame that has a camera key.</summary>
	public class ReplayMediaPlayerEventController
	{
		private static ReplayMediaPlayerEventController _instance;
		public readonly Dictionary<int, GameObject> Icons = new Dictionary<int, GameObject>();

		public static ReplayMediaPlayerEventController Instance
		{
			get { return _instance ?? (_instance = new ReplayMediaPlayerEventController()); }
		}

		public void RemoveIco(int frame)
		{
			GameObject icon;
			if (Icons.TryGetValue(frame, out icon))
			{
				Object.Destroy(icon);
				Icons.Remove(frame);
			}
		}
	}
}
