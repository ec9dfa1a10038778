using System.Collections.Generic;
using UnityEngine;

/// <summary>The replay editor's row of camera keys, each placed along it by its frame.</summary>
public class AnimKeyCameraUIController : MonoBehaviourSingleton<AnimKeyCameraUIController>
{
	public float PixelsPerFrame = 1f;

	public void Reposition()
	{
		List<UICameraAnimationKey> keys = new List<UICameraAnimationKey>(GetComponentsInChildren<UICameraAnimationKey>());
		keys.Sort((a, b) => a.FrameKey.CompareTo(b.FrameKey));
		foreach (UICameraAnimationKey key in keys)
			key.transform.localPosition = new Vector3(key.FrameKey * PixelsPerFrame, 0f, 0f);
	}
}
