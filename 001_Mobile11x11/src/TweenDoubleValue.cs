/// <summary>
/// Counts a number from one value to another over the tween's duration; its owner shows value.
/// </summary>
public class TweenDoubleValue : UITweener
{
	public double from;
	public double to;
	public double value;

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
	}
}
