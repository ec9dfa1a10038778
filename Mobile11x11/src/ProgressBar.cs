using System;
using UnityEngine;

/// <summary>
/// A bar filled to value (0 to 1), or to CurrentValue between StartValue and EndValue. A smooth
/// bar fills over a second, calling OnSmoothUpdate as it goes.
/// </summary>
public class ProgressBar : MonoBehaviour
{
	public UISprite foregroundWidget;
	public int StartValue;
	public int EndValue = 1;
	public bool SmoothUpdate;
	public event Action OnSmoothUpdate;

	private float _value;
	private float _shown;
	private int _fullWidth;

	public double CurrentValue
	{
		get { return StartValue + _value * (EndValue - StartValue); }
		set { this.value = EndValue == StartValue ? 1f : (float)((value - StartValue) / (EndValue - StartValue)); }
	}

	public float value
	{
		get { return _value; }
		set
		{
			_value = Mathf.Clamp01(value);
			if (!SmoothUpdate)
			{
				Show(_value);
			}
		}
	}

	private void Awake()
	{
		_fullWidth = foregroundWidget.width;
	}

	private void Update()
	{
		if (!SmoothUpdate || _shown == _value)
		{
			return;
		}
		float step = Time.deltaTime;
		Show(Math.Abs(_value - _shown) <= step ? _value : _shown + Math.Sign(_value - _shown) * step);
		if (OnSmoothUpdate != null)
		{
			OnSmoothUpdate();
		}
	}

	private void Show(float shown)
	{
		_shown = shown;
		foregroundWidget.width = Mathf.RoundToInt(_fullWidth * shown);
	}
}
