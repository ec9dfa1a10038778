using Library11x11;
using System.Collections.Generic;

namespace Viewer.GameEvents
{
	/// <summary>
	/// Hands the viewer's messages the events of each frame the match reaches, by event type.
	/// A derived observer says where a frame's events come from.
	/// </summary>
	public class GameEventObserver
	{
		private static GameEventObserver _instance;
		private readonly Dictionary<GameEventType, List<IGameEventListener>> _listeners = new Dictionary<GameEventType, List<IGameEventListener>>();
		private readonly Dictionary<int, List<AbstractGameEvent>> _frames = new Dictionary<int, List<AbstractGameEvent>>();
		protected int lastCheckedFrameNumber = -1;

		public static GameEventObserver Instance
		{
			get { return _instance ?? (_instance = new GameEventObserver()); }
		}

		/// <summary>The observer the viewer's listeners join, such as a replay's.</summary>
		public static void Use(GameEventObserver observer)
		{
			_instance = observer;
		}

		public static void Delete()
		{
			if (_instance != null)
				_instance.OnDelete();
			_instance = null;
		}

		public void AddListener(GameEventType type, IGameEventListener listener)
		{
			List<IGameEventListener> listeners;
			if (!_listeners.TryGetValue(type, out listeners))
				_listeners[type] = listeners = new List<IGameEventListener>();
			listeners.Add(listener);
		}

		public void RemoveListener(GameEventType type, IGameEventListener listener)
		{
			List<IGameEventListener> listeners;
			if (_listeners.TryGetValue(type, out listeners))
				listeners.Remove(listener);
		}

		/// <summary>An event the match will meet at frame.</summary>
		public void AddEvent(int frame, AbstractGameEvent gameEvent)
		{
			List<AbstractGameEvent> events;
			if (!_frames.TryGetValue(frame, out events))
				_frames[frame] = events = new List<AbstractGameEvent>();
			events.Add(gameEvent);
		}

		public void NotifyListeners(AbstractGameEvent gameEvent)
		{
			List<IGameEventListener> listeners;
			if (!_listeners.TryGetValue(gameEvent.EventType, out listeners))
				return;
			foreach (IGameEventListener listener in listeners.ToArray())
				listener.InitEvent(gameEvent);
		}

		protected virtual List<AbstractGameEvent> GetAllEventInFrame(int frame)
		{
			List<AbstractGameEvent> events;
			return _frames.TryGetValue(frame, out events) ? events : new List<AbstractGameEvent>();
		}

		/// <summary>Notifies the events of every frame up to the current one not yet checked.</summary>
		public virtual void Update()
		{
			int frame = Singleton<TimeController>.Instance.Frame;
			for (int i = lastCheckedFrameNumber + 1; i <= frame; i++)
				GetAllEventInFrame(i).ForEach(NotifyListeners);
			lastCheckedFrameNumber = frame;
		}

		public void OnDelete()
		{
			_listeners.Clear();
			_frames.Clear();
		}
	}
}
