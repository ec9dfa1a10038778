using UnityEngine;

/// <summary>
/// A button grows a little while it is pressed; turned off, it stays as it is.
/// </summary>
public class ButtonScaleLighting : MonoBehaviour
{
	public float PressedScale = 1.1f;

	private void OnPress(bool pressed)
	{
		if (enabled)
		{
			transform.localScale = Vector3.one * (pressed ? PressedScale : 1f);
		}
	}
}
