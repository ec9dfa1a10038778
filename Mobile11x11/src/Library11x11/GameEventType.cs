/*
 * Kinds of game event: goal, timeout, walkover and a change of event speed.
 */
namespace Library11x11
{
	public enum GameEventType
	{
		GOAL,
		TIMEOUT,
		WALKOVER,
		EVENT_SPEED_CHANGED
	}
}
