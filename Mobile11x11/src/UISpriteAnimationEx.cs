using UnityEngine;

/// <summary>
/// Plays a sprite animation: the sprite shows the frames NamePrefix0, NamePrefix1, ... in turn.
/// </summary>
[RequireComponent(typeof(UISprite))]
public class UISpriteAnimationEx : MonoBehaviour
{
	public string NamePrefix;
	public int FrameCount = 1;
	public int FramesPerSecond = 30;

	private bool _playing;
	private float _time;

	public void StartPlay()
	{
		_playing = true;
		_time = 0f;
		GetComponent<UISprite>().spriteName = NamePrefix + 0;
	}

	private void Update()
	{
		if (!_playing)
		{
			return;
		}
		_time += Time.deltaTime;
		GetComponent<UISprite>().spriteName = NamePrefix + (int)(_time * FramesPerSecond) % Mathf.Max(1, FrameCount);
	}
}
