/*
 * Match playback speed multipliers whose values equal the factor, 1 through 4.
 */
using UnityEngine;

namespace Viewer {
	public enum eMatchTimeSpeed {
		x1	= 1,
		x2	= 2,
		x3	= 3,
		x4	= 4
	}
}
