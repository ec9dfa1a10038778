/*
 * Fills a team profile panel from a TeamInfo, with a player grid, the team name and its skill
 * value. It also places a small avatar for each team player on a field sprite. Assigning TeamInfo
 * does all the work. SetupOnField turns each player's current field position into local
 * coordinates through XForPos and YForPos. Players whose position has no column are hidden instead
 * of placed.
 */
using System;
using Library11x11;
using Mobile11x11;
using Selravex;
using Selravex.UI;
using UnityEngine;

public class TeamProfileContent : MonoBehaviour
{
	[SerializeField]
	private PlayersGrid _grid;

	[SerializeField]
	private SelravexUILabel _teamName;

	[SerializeField]
	private SelravexUILabel _teamBest;

	[SerializeField]
	private SelravexUISprite _field;

	private TeamInfo _info;

	private void Awake()
	{
	}

	/// <summary>
	/// The property is write-only, and each assignment rebuilds the grid and labels and adds one
	/// avatar per player under the field sprite.
	/// </summary>
	public TeamInfo TeamInfo
	{
		set
		{
			_info = value;
			_grid.CreateGrid(_info.TeamList, eGameState.E_WORLD_TOUR, false);
			_teamName.text = _info.UIName;
			_teamBest.text = _info.GetSkill().ToString();
			foreach (Player item in _info.TeamList)
			{
				PlayerAvatar playerAvatar = SelravexUtils.AddChild<PlayerAvatar>(_field.gameObject, GlobalVars.PlayerAvatarSmallPath);
				playerAvatar.Type = PlayerAvatar.eType.SMALL;
				playerAvatar.IsHighlightable = false;
				// The avatar's depth is set to the next free depth under this panel so it draws
				// above the field sprite.
				SelravexUtils.AdjustDepth(playerAvatar.gameObject, NGUITools.CalculateNextDepth(base.gameObject));
				playerAvatar.Player = item;
				playerAvatar.LastName = item.LastName;
				playerAvatar.transform.localScale = new Vector3(0.6f, 0.6f);
				SetupOnField(playerAvatar);
			}
		}
	}

	/// <summary>
	/// XForPos returns 9999 for any position it does not map, and the 9000 threshold catches that
	/// value and hides the avatar. For example, DC_L maps to (-136, -240), but an unmapped position
	/// is deactivated instead of being moved off-screen.
	/// </summary>
	private void SetupOnField(PlayerAvatar a)
	{
		Vector3 localPosition = new Vector3(XForPos(a.Player.CurrentPositionOnField), YForPos(a.Player.CurrentPositionOnField));
		if (localPosition.x > 9000f)
		{
			a.gameObject.SetActive(false);
		}
		else
		{
			a.transform.localPosition = localPosition;
		}
	}

	/// <summary>
	/// Gives the horizontal column for a position. Centre lanes are at 0, the inner pair at ±75,
	/// the outer centre pair at ±136 and the wings at ±282. Left is negative, so DL is -282 and FR
	/// is 282.
	/// </summary>
	private float XForPos(Positions pos)
	{
		switch (pos)
		{
			case Positions.GK:
			case Positions.DC:
			case Positions.DMC:
			case Positions.MC:
			case Positions.AMC:
			case Positions.FC:
			case Positions.DC_C:
			case Positions.DMC_C:
			case Positions.MC_C:
			case Positions.AMC_C:
			case Positions.FC_C:
				return 0f;
			case Positions.DL:
			case Positions.DML:
			case Positions.ML:
			case Positions.AML:
			case Positions.FL:
				return -282f;
			case Positions.DR:
			case Positions.DMR:
			case Positions.MR:
			case Positions.AMR:
			case Positions.FR:
				return 282f;
			case Positions.DC_LC:
			case Positions.DMC_LC:
			case Positions.MC_LC:
			case Positions.AMC_LC:
			case Positions.FC_LC:
				return -75f;
			case Positions.DC_RC:
			case Positions.DMC_RC:
			case Positions.MC_RC:
			case Positions.AMC_RC:
			case Positions.FC_RC:
				return 75f;
			case Positions.DC_L:
			case Positions.DMC_L:
			case Positions.MC_L:
			case Positions.AMC_L:
			case Positions.FC_L:
				return -136f;
			case Positions.DC_R:
			case Positions.DMC_R:
			case Positions.MC_R:
			case Positions.AMC_R:
			case Positions.FC_R:
				return 136f;
			default:
				// This sentinel value marks a position that is not shown on the field.
				return 9999f;
		}
	}

	/// <summary>
	/// Gives the vertical row for a position, rising from the goalkeeper at -420 to forwards at
	/// 415. Wide defenders (-300) sit lower than central defenders (-240).
	/// </summary>
	private float YForPos(Positions pos)
	{
		switch (pos)
		{
			case Positions.GK:
				return -420f;
			case Positions.DL:
			case Positions.DR:
				return -300f;
			case Positions.DC:
			case Positions.DC_LC:
			case Positions.DC_RC:
			case Positions.DC_L:
			case Positions.DC_C:
			case Positions.DC_R:
				return -240f;
			case Positions.DML:
			case Positions.DMC:
			case Positions.DMR:
			case Positions.DMC_LC:
			case Positions.DMC_RC:
			case Positions.DMC_L:
			case Positions.DMC_C:
			case Positions.DMC_R:
				return -68f;
			case Positions.ML:
			case Positions.MC:
			case Positions.MR:
			case Positions.MC_LC:
			case Positions.MC_RC:
			case Positions.MC_L:
			case Positions.MC_C:
			case Positions.MC_R:
				return 92f;
			case Positions.AML:
			case Positions.AMC:
			case Positions.AMR:
			case Positions.AMC_LC:
			case Positions.AMC_RC:
			case Positions.AMC_L:
			case Positions.AMC_C:
			case Positions.AMC_R:
				return 254f;
			case Positions.FL:
			case Positions.FC:
			case Positions.FR:
			case Positions.FC_LC:
			case Positions.FC_RC:
			case Positions.FC_L:
			case Positions.FC_C:
			case Positions.FC_R:
				return 415f;
			default:
				// Every position listed in XForPos is also listed here, so this default is only
				// reached for positions that are already hidden.
				return 0f;
		}
	}
}
