/*
 * Fills the info column beside a player's action. It shows the XP cost of the next training, the
 * remaining process time with its booster finish cost, or a transfer price, and hides both labels
 * otherwise. The type follows the same order of checks as the action button: training, then
 * injury, then stamina, then training availability. A Transfer type set from outside through Type
 * is kept, and the checks never recompute it.
 */
using Library11x11;
using Mobile11x11;
using Selravex.UI;
using UnityEngine;

public class PlayerActionInfoCell : BaseCell
{
	public SelravexUILabel TimeLabel;
	public SelravexUILabel ValueLabel;
	public enum InfoType
	{
		None,
		Xp,
		TrainingTime,
		HealingTime,
		Transfer
	}
	private PlayerActionInfoCell.InfoType type;
	public PlayerActionInfoCell.InfoType Type
	{
		get
		{
			return this.type;
		}
		set
		{
			this.type = value;
		}
	}
	public override object Data
	{
		set
		{
			base.Data = value;
			Player player = (Player)value;
			// Transfer can only come from the Type setter; every other type is recomputed here, so
			// reassigning Data leaves a Transfer cell as a Transfer cell.
			if (this.type != PlayerActionInfoCell.InfoType.Transfer)
			{
				this.type = PlayerActionInfoCell.InfoType.None;
				if (player.Process == ePlayerProcessType.E_TRAINING)
				{
					this.type = PlayerActionInfoCell.InfoType.TrainingTime;
				}
				else if (player.HasInjury)
				{
					this.type = PlayerActionInfoCell.InfoType.HealingTime;
				}
				else if (player.Stamina < 100)
				{
					// Below full stamina the regeneration action has no cost or time to show, so
					// both labels are hidden.
					this.type = PlayerActionInfoCell.InfoType.None;
				}
				else
				{
					eShopProblems problems;
					bool trainAvailable = Globals.Instance.CkTrainAvailability(player, out problems);
					if (!trainAvailable)
					{
						// Coach or manager-level shortages hide the info; an XP shortage still
						// shows the XP cost, just as a fully available training does.
						if ((problems & eShopProblems.E_NOT_ENOUGH_COACH) != 0 || (problems & eShopProblems.E_NOT_ENOUGH_MANAGER_LEVEL) != 0)
						{
							this.type = PlayerActionInfoCell.InfoType.None;
						}
						else if ((problems & eShopProblems.E_NOT_ENOUGH_RESOURCES_XP) != 0)
						{
							this.type = PlayerActionInfoCell.InfoType.Xp;
						}
					}
					else
					{
						this.type = PlayerActionInfoCell.InfoType.Xp;
					}
				}
			}
			switch (this.type)
			{
				case PlayerActionInfoCell.InfoType.Xp:
				{
					((Component)this.TimeLabel).gameObject.SetActive(false);
					((Component)this.ValueLabel).gameObject.SetActive(true);
					this.ValueLabel.Alias = "image_value47";
					// The XP figure comes from the threshold entry whose Level equals the player's
					// level; for example, a level 5 player shows the Experience of the level 5
					// entry.
					TrainingThreshold playerThresholds = Globals.Instance.Parms.PlayerThresholds.Find((TrainingThreshold ts) => ts.Level == player.Level);
					this.ValueLabel.Format(new object[]
					{
						"xp_icon_big",
						playerThresholds.Experience
					});
					break;
				}
				case PlayerActionInfoCell.InfoType.TrainingTime:
					((Component)this.TimeLabel).gameObject.SetActive(true);
					((Component)this.ValueLabel).gameObject.SetActive(true);
					// ProcessTime is cast to int before it is formatted into the time label.
					Utils.FormatTime((int)player.ProcessTime, this.TimeLabel, "time", true, null, false, 2);
					this.ValueLabel.Alias = "image_value47";
					this.ValueLabel.Format(new object[]
					{
						"booster_icon_big",
						player.FinishProcessCost
					});
					break;
				case PlayerActionInfoCell.InfoType.Transfer:
					((Component)this.TimeLabel).gameObject.SetActive(false);
					((Component)this.ValueLabel).gameObject.SetActive(true);
					this.ValueLabel.Alias = "image_value47";
					this.ValueLabel.Format(new object[]
					{
						"money_icon_big",
						(player as TransferSlot).Price
					});
					break;
				default:
					((Component)this.TimeLabel).gameObject.SetActive(false);
					((Component)this.ValueLabel).gameObject.SetActive(false);
					break;
			}
			this.UpdateAlign();
		}
	}
	protected override void UpdateWidth()
	{
		this.UpdateAlign();
	}
}
