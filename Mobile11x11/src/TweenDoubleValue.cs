/// <summary>
/// Counts a number from one value to another over the tween's duration; onUpdate lets its
/// owner show value as it goes.
/// </summary>
public class TweenDoubleValue : UITweener
{
	public double from;
	public double to;
	public double value;
	public System.Collections.Generic.List<EventDelegate> onUpdate = new System.Collections.Generic.List<EventDelegate>();

	public void PlayForward(long target)
	{
		PlayForward(value, target);
	}

	public void PlayForward(double start, long target)
	{
		from = start;
		to = target;
		ResetToBeginning();
		PlayForward();
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = isFinished ? to : from + (to - from) * factor;
		EventDelegate.Execute(onUpdate);
	}
}
