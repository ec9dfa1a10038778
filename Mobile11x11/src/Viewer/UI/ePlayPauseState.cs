/*
 * Viewer playback state numbered from 1, so the default 0 matches no member.
 */
using UnityEngine;

namespace Viewer.UI {
	public enum ePlayPauseState {
		Play = 1,
		Pause = 2
	}
}
