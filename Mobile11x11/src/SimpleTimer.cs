using System;

/// <summary>
/// A countdown driven by its owner's Update: from time it counts up to period, then calls back,
/// and starts again when it repeats.
/// </summary>
public class SimpleTimer
{
	private float _time;
	private float _period;
	private Action _callback;
	private bool _repeat;
	private bool _running;

	public void Init(float time, float period, Action callback, bool repeat)
	{
		_time = time;
		_period = period;
		_callback = callback;
		_repeat = repeat;
		_running = false;
	}

	public void Start()
	{
		_running = true;
	}

	public void Stop()
	{
		_running = false;
	}

	public void Update(float deltaTime)
	{
		if (!_running)
		{
			return;
		}
		_time += deltaTime;
		if (_time < _period)
		{
			return;
		}
		_time -= _period;
		_running = _repeat;
		_callback();
	}
}
