/*
 * Level column cell that shows a player's level with bonuses and pulses it when a new assignment
 * changes that level.
 */
using Mobile11x11;
using Selravex.UI;
using UnityEngine;

public class PlayerLevelCell : BaseCell
{
	public SelravexUILabel Level;
	public SelravexUISprite Icon;
	public TweenScale Tween;
	private void Start()
	{
		this.UpdateOnEvent(InGameEvent.PLAYER_TRAINING_END);
	}
	public override object Data
	{
		set
		{
			// There is no pulse on the first assignment, while Data is still null, or when the
			// level is unchanged.
			if (this.Data != null && (this.Data as Player).LevelWhisBonuses != (value as Player).LevelWhisBonuses)
			{
				this.Tween.PlayForward();
			}
			base.Data = value;
			this.Level.text = (value as Player).LevelWhisBonuses.ToString();
			this.UpdateAlign();
		}
	}
	public void OnTweenEnd()
	{
		if (this.Tween.direction == AnimationOrTween.Direction.Forward)
		{
			this.Tween.PlayReverse();
		}
	}
	protected override void UpdateWidth()
	{
		this.UpdateAlign();
	}
	public override int RowsComparer(BaseRow a, BaseRow b)
	{
		// b is compared to a, so higher levels sort first: level 12 comes above level 9.
		return (b.Data as Player).LevelWhisBonuses.CompareTo((a.Data as Player).LevelWhisBonuses);
	}
}
