/// <summary>
/// Two callbacks: one sets up notifications, the other receives a game event.
/// </summary>
public interface INotifiableInterface {
	void SetNotifications();
}

public interface IGameEventListener {
	void InitEvent (Library11x11.AbstractGameEvent _event);
}
