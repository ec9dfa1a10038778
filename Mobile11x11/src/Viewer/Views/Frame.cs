using Library11x11;
using System.Collections.Generic;

namespace Viewer.Views
{
	/// <summary>
	/// One frame of a match as the viewer plays it: the game events that happen in it.
	/// </summary>
	public class Frame
	{
		public List<AbstractGameEvent> GameEvents = new List<AbstractGameEvent>();
	}
}
