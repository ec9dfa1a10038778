/*
 * Fills one row of a league member list: a rank badge, a shirt, stats, a VIP badge, the team and
 * alliance names, and a highlight when the row belongs to the signed-in user. Awake adds the shirt
 * child at shirtPos and SetData fills it, so SetData needs Awake to have run. SetData also stores
 * the member's profileID, and a click opens that profile in the dialog.
 */
using UnityEngine;
using selrizo;


[RequireComponent(typeof(UISprite))]
public class MyLeagueUserCell : MonoBehaviour
{
	public Transform shirtPos;
	public Selravex.UI.SelravexUISprite indexBg;
	public Selravex.UI.SelravexUISprite vipSp;
	public Selravex.UI.SelravexUILabel indexLbl;
	public Selravex.UI.SelravexUILabel nameLbl;
	public Selravex.UI.SelravexUILabel allianceLbl;
	public Selravex.UI.SelravexUILabel managerLvlLbl;
	public Selravex.UI.SelravexUILabel top11Lbl;
	public Selravex.UI.SelravexUILabel cupsCountLbl;

	protected ShirtCell shirtCell;
	
	[System.NonSerialized]
	public long profileID;

	/// <summary>
	/// The name and alliance labels get this width when the VIP sprite is hidden, so they take over
	/// its space.
	/// </summary>
	private const int noVipNameWidth = 860;

	private void Awake() {

		shirtCell = Selravex.SelravexUtils.AddChild <ShirtCell>(gameObject, GlobalVars.ShirtCellPath);
		shirtCell.transform.localPosition = new Vector3(shirtPos.localPosition.x, shirtPos.localPosition.y);		
	}

	/// <summary>
	/// Returns true only for the signed-in user's row, which tells the caller which row it tinted.
	/// </summary>
	public bool SetData(PvPLeagueMember member, int index, Color selectColor) {

		profileID = member.profile_id;

		SetIndex(index);
		shirtCell.SetData(member.tshirt);
		
		managerLvlLbl.text = member.manager_level.ToString();
		top11Lbl.text = member.top11.ToString();
		cupsCountLbl.text = member.league_points.ToString();

		if(member.vip_level > 0)
		{
			// The VIP level number is used directly as the sprite name, so level 3 selects the
			// sprite "3".
			vipSp.spriteName = member.vip_level.ToString();
		}
		else
		{
			vipSp.gameObject.SetActive(false);
			nameLbl.width = noVipNameWidth;
			allianceLbl.width = noVipNameWidth;
		}
		
		Utils.ClampTextWithEllipsis(nameLbl, Utils.GetTeamName(member.team_name));
		
		if(string.IsNullOrEmpty(member.alliance_title))
		{
			allianceLbl.enabled = false;
		}
		else
		{
			Utils.ClampTextWithEllipsis(allianceLbl, Utils.GetAllianceName(member.alliance_title));
			// When an alliance line is shown, the name moves up to y 23 to make room for it;
			// without one, the name keeps its prefab position.
			nameLbl.gameObject.transform.localPosition = new Vector3(nameLbl.gameObject.transform.localPosition.x, 23f);
		}
		
		if(member.profile_id == SFSllxll.Instance.UserData.UserID) 
		{
			GetComponent<UISprite>().color = selectColor;
			return true;
		}

		return false;
	}

	void SetIndex(int index) {
		indexLbl.text = index.ToString();
		indexBg.gameObject.SetActive(true);
				
		// Only ranks 1 to 3 get a medal background; any other index, including 0 or a negative,
		// hides the badge but still shows the number.
		switch(index) {
		case 1:
			indexBg.spriteName = "gold_bkg";
			break;
		case 2:
			indexBg.spriteName = "silver_bkg";
			break;
		case 3:
			indexBg.spriteName = "bronze_bkg";
			break;
		default:
			indexBg.gameObject.SetActive (false);
			break;
		}
	}
	
	public void OnClick()
	{
		Debug.Log("MyLeagueUserCell.ShowProfile(" + profileID + ");");
		PvPPlayerProfileDialog.ShowProfile(profileID);
	}
}
