using System;
using UnityEngine;

namespace Selravex.Utils
{
	/// <summary>
	/// The game clock. It counts from the device's clock at its start by the frames' time, and
	/// raises its tick once a second.
	/// </summary>
	public class GlobalTimer : ExtentionBehaviour
	{
		public static readonly int EVENT_TICK = TIMER_TICK;
		public static readonly int UPDATE_DELTA_S_EVENT = TIMER_TICK;

		private static GlobalTimer _instance;

		private DateTime _start;
		private float _startTime;
		private int _lastTick;

		public static GlobalTimer Instance
		{
			get
			{
				if (_instance == null)
				{
					GameObject go = new GameObject("GlobalTimer");
					DontDestroyOnLoad(go);
					_instance = go.AddComponent<GlobalTimer>();
				}
				return _instance;
			}
		}

		public DateTime Now
		{
			get { return _start.AddSeconds(Time.time - _startTime); }
		}

		public long UnixTimeMs
		{
			get { return (long)(Now - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds; }
		}

		public int UnixTimeS
		{
			get { return (int)(UnixTimeMs / 1000); }
		}

		private void Awake()
		{
			_start = DateTime.UtcNow;
			_startTime = Time.time;
		}

		private void Update()
		{
			int seconds = (int)(Time.time - _startTime);
			if (seconds > _lastTick)
			{
				_lastTick = seconds;
				callEvent(EVENT_TICK);
			}
		}
	}
}
