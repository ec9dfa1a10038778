using System.Collections.Generic;

namespace Viewer
{
	/// <summary>
	/// The replay's camera animation: a key at each frame where the camera moves, and how it gets
	/// there from the key before. Drawing the camera is the renderer's, which is not rebuilt;
	/// here the key the camera stands at is kept.
	/// </summary>
	public class CameraManager : MonoBehaviourSingleton<CameraManager>
	{
		public enum eAnimationCameraKeyType
		{
			Liner,
			Teleport,
			Curve
		}

		public readonly SortedDictionary<int, eAnimationCameraKeyType> Keys = new SortedDictionary<int, eAnimationCameraKeyType>();
		public int CurrentKey = -1;

		public void Delete(int frame)
		{
			Keys.Remove(frame);
		}

		public void UpdateKeyType(int frame, eAnimationCameraKeyType type)
		{
			Keys[frame] = type;
		}

		public void UpdateCameraTransform(int frame)
		{
			CurrentKey = frame;
		}
	}
}
