/*
 * Mounts a dialog that shows a team's profile. The title shows the team name with a country flag
 * placed to its left, and the body is a TeamProfileContent that receives the TeamInfo. Show sets
 * the title first and then passes the info to the content, which Awake created.
 */
using Library11x11;
using Mobile11x11;
using Selravex;
using Selravex.UI;
using UnityEngine;

public class TeamProfileDialog : MainDialog
{
	private TeamProfileContent _teamProfileContent;

	public float FlagOffset = 25f;

	public static void Show(TeamInfo info)
	{
		TeamProfileDialog teamProfileDialog = SelravexUIRoot.Instance.Mount<TeamProfileDialog>("team_profile_dialog");
		// Mount can return null, and in that case nothing is filled in.
		if (teamProfileDialog != null)
		{
			teamProfileDialog.UpdateTitle(info);
			teamProfileDialog._teamProfileContent.TeamInfo = info;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		CreateDialog();
		_teamProfileContent = AddContent<TeamProfileContent>(GlobalVars.TeamProfileContentPath);
		SetContentPad(10, 10, 10, 10);
	}

	/// <summary>
	/// Places the flag left of the title text, then shifts the title right by half of the flag plus
	/// the gap, so the pair stays centred. For example, with a 200 wide title, a 40 wide flag and
	/// FlagOffset 25, the flag x is -(100+40+25) = -165 and the title moves right by 32.5.
	/// </summary>
	private void UpdateTitle(TeamInfo info)
	{
		TitleText = info.UIName;
		FlagCell flagCell = SelravexUtils.AddChild<FlagCell>(base.TitleLabel.gameObject, GlobalVars.FlagCellPath);
		flagCell.SetId(info.CountryID);
		Vector3 localPosition = new Vector3(0f, 2f, 1f);
		localPosition.x = -((float)TitleLabel.width * 0.5f + (float)flagCell.FlagSprite.width + FlagOffset);
		flagCell.transform.localPosition = localPosition;
		BoxCollider componentInChildren = flagCell.GetComponentInChildren<BoxCollider>();
		// The collider's x centre is set to half its width, which starts the click area at the
		// flag's pivot instead of centring it there.
		componentInChildren.center = new Vector2(componentInChildren.size.x / 2f, componentInChildren.center.y);
		localPosition = TitleLabel.transform.localPosition;
		localPosition.x += ((float)flagCell.FlagSprite.width + FlagOffset) * 0.5f;
		TitleLabel.transform.localPosition = localPosition;
	}
}
