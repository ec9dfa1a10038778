/// <summary>
/// Two values that go together, such as a perk and its level.
/// </summary>
public class Pair<T1, T2>
{
	public T1 First;
	public T2 Second;

	public Pair(T1 first, T2 second)
	{
		First = first;
		Second = second;
	}
}
