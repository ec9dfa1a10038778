/*
 * Picks one action button for a player row and styles it. A player in training gets Finish, an
 * injured one Heal, and one below 100 stamina gets stamina regeneration. Otherwise the training
 * availability check decides between Train and a greyed-out coach-shortage button. The button
 * switches between its greyed and normal states only when the type enters or leaves the
 * coach-shortage case, and a click sends the chosen type as an int together with the row through
 * callEvent.
 */
using Library11x11;
using Mobile11x11;
using Selravex.UI;
using UnityEngine;

public class PlayerActionCell : BaseCell
{
	public UIButton Button;
	public SelravexUILabel Label;
	public enum ActionType
	{
		None,
		InsufficientCoach,
		Finish,
		Train,
		Heal,
		RegStamina
	}
	private PlayerActionCell.ActionType type;
	public override object Data
	{
		set
		{
			base.Data = value;
			// The previous type is kept so the greyscale, lighting and button state are changed
			// only on a transition into or out of InsufficientCoach, not on every assignment.
			PlayerActionCell.ActionType actionType = this.type;
			Player player = (Player)value;
			
			// Training maps to Finish and injury to Heal, both checked before stamina.
			if (player.Process == ePlayerProcessType.E_TRAINING)
			{
				this.type = PlayerActionCell.ActionType.Finish;
			}
			
			else if (player.HasInjury)
			{
				this.type = PlayerActionCell.ActionType.Heal;
			}
			
			else if (player.Stamina < 100)
			{
				this.type = PlayerActionCell.ActionType.RegStamina;
			}
			
			else
			{
				eShopProblems problems;
				bool trainAvailable = Globals.Instance.CkTrainAvailability(player, out problems);
				
				if (!trainAvailable)
				{
					// A coach shortage takes precedence over XP or manager-level shortages when
					// several problem flags are set at once.
					if ((problems & eShopProblems.E_NOT_ENOUGH_COACH) != 0)
					{
						this.type = PlayerActionCell.ActionType.InsufficientCoach;
					}
					
					else if ((problems & eShopProblems.E_NOT_ENOUGH_RESOURCES_XP) != 0 || 
						(problems & eShopProblems.E_NOT_ENOUGH_MANAGER_LEVEL) != 0)
					{
						this.type = PlayerActionCell.ActionType.Train;
					}
				}
				
				else
				{
					this.type = PlayerActionCell.ActionType.Train;
				}
			}
			
			if (actionType != PlayerActionCell.ActionType.InsufficientCoach && this.type == PlayerActionCell.ActionType.InsufficientCoach)
			{
				this.Button.GetComponent<SelravexUISprite>().SetGrayscale(true);
				this.Button.GetComponent<ButtonScaleLighting>().enabled = false;
				this.Button.SetState(UIButtonColor.State.Disabled, true);
			}
			
			else if (actionType == PlayerActionCell.ActionType.InsufficientCoach && this.type != PlayerActionCell.ActionType.InsufficientCoach)
			{
				this.Button.GetComponent<SelravexUISprite>().SetGrayscale(false);
				this.Button.GetComponent<ButtonScaleLighting>().enabled = true;
				this.Button.SetState(UIButtonColor.State.Normal, true);
			}
			
			switch (this.type)
			{
				case PlayerActionCell.ActionType.InsufficientCoach:
					this.Button.normalSprite = "orange_btn";
					this.Label.Alias = "action_train";
					break;
				case PlayerActionCell.ActionType.Finish:
					this.Button.normalSprite = "green_btn";
					this.Label.Alias = "finish";
					break;
				case PlayerActionCell.ActionType.Train:
					this.Button.normalSprite = "orange_btn";
					this.Label.Alias = "new_train";
					break;
				case PlayerActionCell.ActionType.Heal:
					this.Button.normalSprite = "red_btn";
					this.Label.Alias = "heal";
					break;
				case PlayerActionCell.ActionType.RegStamina:
					this.Button.normalSprite = "red_btn";
					this.Label.Alias = "regenerate_stamina";
					break;
			}
		}
	}
	
	public void OnClick()
	{
		// The receiver gets the numeric ActionType, for example 2 for Finish, so the enum order
		// here must stay in step with whoever handles the event.
		callEvent((int)this.type, this.Row);
	}
}
