using System.Collections.Generic;
using Viewer.Views;

/// <summary>
/// The replay being watched: its frames, each with the events that happen in it.
/// </summary>
public class ReplayDataController : MonoBehaviourSingleton<ReplayDataController>
{
	public readonly List<Frame> Frames = new List<Frame>();

	/// <summary>A frame past the replay's end has no events.</summary>
	public Frame GetFrameByNumber(int frame)
	{
		return frame >= 0 && frame < Frames.Count ? Frames[frame] : new Frame();
	}
}
