/*
 * GameTimeInfo takes its baseline counters from a server profile. It then updates full and active
 * time on each GlobalTimer tick by scaling the time elapsed since that baseline by TimeSpeed, and
 * it keeps an optional PvP start time with a flag that says whether one is set. BuildingList and
 * PlayerList are list wrappers; PlayerList can build players from kickers, and ShopUnit pairs a
 * building parameter with a level.
 */
using Mobile11x11;
using Selravex.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using selrizo;
using Mobile11x11;
namespace Mobile11x11
{
	public class GameTimeInfo
	{
		private XmlNode _info;
		
		protected long _initTime;
		protected double _fullTimeOnInit;
		protected double _activeTimeOnInit;
		
		protected long _serverTime;
		
		protected long _localDiff;
		protected long _serverDiff;
		
		// Время начала PvP (в Unix-формате (seconds))
		protected long _pvpStartTime;
		protected bool _pvpStartTimeSet;
		
		public long LaunchCount { get; set; }
		public long LastActivity { get; set; }
		
		public double FullTime { get; set; }
		public double ActiveTime { get; set; }
		
		public int TimeSpeed { get; set; }
		
		public long PvPStartTime
		{
			get { return _pvpStartTime; }
		}

		public bool PvPStartTimeSet
		{
			get { return _pvpStartTimeSet; }
		}
		
		public GameTimeInfo ()
		{
		}
		
		/// <summary>
		/// Stores the profile baselines and the current time before subscribing TimerTick, so the
		/// first tick already has an origin to measure from.
		/// </summary>
		public void InitFromProfile(DetailedProfile profile)
		{
			LaunchCount = profile.activity_info.launches;
			TimeSpeed = profile.activity_info.speed;
			LastActivity = Utils.ConvertServerTimeFromMs(profile.activity_info.last_active_date);
			Debug.Log(string.Format("All Time : {0}", profile.activity_info.all_time));
			_fullTimeOnInit = Utils.ConvertServerTimeFromMs(profile.activity_info.all_time);
			_activeTimeOnInit = Utils.ConvertServerTimeFromMs(profile.activity_info.active_time);
			
			_initTime = Singleton<Globals>.Instance.GetSelravexTime();
			
			GlobalTimer.Instance.addEventListener (GlobalTimer.EVENT_TICK, TimerTick);
		}
		
		private void TimerTick(ExtentionBehaviour.CallEventArgs callEventArgs)
		{
			// Both totals advance by the same scaled amount: for example, 10 units elapsed at
			// speed 3 adds 30 to each baseline.
			long diff = (Singleton<Globals>.Instance.GetSelravexTime() - _initTime) * TimeSpeed;
			FullTime = _fullTimeOnInit + diff;
			ActiveTime = _activeTimeOnInit + diff;
		}
		
		/// <summary>
		/// Goes negative if LastActivity lies ahead of the current time.
		/// </summary>
		public long GetTimeFromLastActivity()
		{
			long curTime = Singleton<Globals>.Instance.GetSelravexTime();
			long timeDiff = curTime - LastActivity;
			
			return timeDiff;
		}
		
		/// <summary>
		/// date is milliseconds since the Unix epoch in UTC, shown as local HH:MM without seconds;
		/// for example, 90000 gives 00:01 UTC, shifted by the local offset.
		/// </summary>
		public string LocalTimeFormat(long date)
		{
			DateTime newDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
			newDate = newDate.AddMilliseconds(date).ToLocalTime();
			
			string retS = string.Format("{0:D2}:{1:D2}", newDate.Hour, newDate.Minute);
			return retS;
		}
		
		/// <summary>
		/// Relative form: now 1000 plus timeout 30 gives 1030; an int argument resolves here rather
		/// than to the long overload.
		/// </summary>
		public void SetPvPStartTime(int timeout)
		{
			_pvpStartTime = GlobalTimer.Instance.UnixTimeS + timeout;
			_pvpStartTimeSet = true;
		}
		public void SetPvPStartTime(long timeStamp)
		{
			_pvpStartTime = timeStamp;
			_pvpStartTimeSet = true;
		}
		/// <summary>
		/// Clears only the flag, and the stored time is kept.
		/// </summary>
		public void ResetPvPStartTimeSet()
		{
			_pvpStartTimeSet = false;
		}
	}
	
	public class BuildingList : List<Building>
	{
		public BuildingList(List<Building> list) : base(list) { }
		public BuildingList() : base() { }
	}
	
	public class PlayerList : List<Player>
	{
		/// <summary>
		/// Every player gets a kit made from the same shirt.
		/// </summary>
		public PlayerList(List<selrizo.Kicker> kickers, Tshirt shirt, bool opponentKicker = false)
		{
			foreach (var kicker in kickers)
			{
				Player newPlayer = new Player();
				newPlayer.UpdateFromKicker(kicker, opponentKicker);
				newPlayer.KitInfo = KitInfo.FromTShirt(shirt);
				Add(newPlayer);
			}
		}
		public PlayerList(List<Player> list) : base(list) { }
		public PlayerList() : base() { }
		
		/// <summary>
		/// Lowest number in 1 to 99 that no player uses, for example 3 for {1,2,4}, or -1 when all
		/// 99 are taken.
		/// </summary>
		public int GetFirstAvailableNumber()
		{
			List<int> tmp = new List<int>();
			ForEach(delegate(Player obj) { tmp.Add(obj.Number); });
			for(int i = 1; i <= 99; ++i)
			{
				if (!tmp.Contains(i))
					return i;
			}
			return -1;
		}
	}
	
	public class ShopUnit
	{
		protected BuildingParm _bldParm;
		
		public ShopUnit () {}
		
		public BuildingParm BuildingParam
		{
			get
			{
				return _bldParm;
			}
			set
			{
				_bldParm = value;
			}
		}
		
		public int Level { get; set; }
	}
}
