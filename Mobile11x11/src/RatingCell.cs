/*
 * Shows one alliance row in a ranking list: its emblem logo, flag, title, member count over the
 * level's maximum, points and a rank badge. Awake adds the logo child at logoPos, so Data must be
 * set after Awake. Init sets Data and the badge, and tints the row when it is the player's own
 * alliance. A click opens that alliance's profile.
 */
using UnityEngine;
using System;
using Mobile11x11;
  
public class RatingCell : MonoBehaviour {
	
	[SerializeField]
	Flag _flag;
	
	[SerializeField]
    Selravex.UI.SelravexUILabel _title;

	[SerializeField]
	Selravex.UI.SelravexUILabel indexLbl;
	
	[SerializeField]
	UISprite indexBg;
	
	[SerializeField]
	Selravex.UI.SelravexUILabel _members;
	
	[SerializeField]
	Selravex.UI.SelravexUILabel _rating;
	public Transform logoPos;
	
	private AllianceLogo _logo;
	
	void Awake ()
    {
		_logo = Selravex.SelravexUtils.AddChild<AllianceLogo>(gameObject, GlobalVars.AllianceLogoPath);
		_logo.BgType = AllianceLogo.BackgroundType.Square;
        // The logo is created square and sized once here, so each Data assignment only changes its
        // type and colours.
        _logo.SetSize(212);
           
		_logo.transform.localPosition = logoPos.localPosition;
    }
	
    AllianceInfo _data;
    
	public AllianceInfo Data {
        get {
            return _data;
        }
        set {
            _data = value;
            _logo.LogoType = _data.Emblem.Type;
           	// The emblem colours fill the logo's slots in a fixed order: 0 is the background, 1
           	// the primary colour and 2 the secondary colour.
           	_logo.SetColor(0, _data.Emblem.BackgroundColor);
	        _logo.SetColor(1, _data.Emblem.PrimaryColor);
	        _logo.SetColor(2, _data.Emblem.SecondaryColor);
                        
            _flag.CountryID = _data.CountryID;
            _title.text = _data.Title;                                                                        
            
           	// The maximum comes from the alliance's level, so 12 members at a level that allows 30
           	// shows "12/30".
           	_members.text = _data.MembersCount.ToString() + "/" + Globals.Instance.Parms.AllianceParam.MaxMembers(_data.Level);
            
            _rating.text = _data.Points.ToString();     
        }
    }

	public void Init(AllianceInfo data, int number, Color selectColor)
	{
		Data = data;

        SetIndex(number);			

		// The null check keeps players without a local alliance away from the ID comparison; only
		// a matching ID tints the row.
		if(Globals.Instance.State.Alliance.Local != null && data.ID == Globals.Instance.State.Alliance.Local.ID)
        {
        	GetComponent<UISprite>().color = selectColor;
        }
	}
	
	public void OnCellClick() 
	{
		AllianceProfileDialog.Show(_data.ID);
	}

	void SetIndex(int index) {
		indexLbl.text = index.ToString();
		indexBg.gameObject.SetActive(true);
				
		// Only ranks 1 to 3 get a medal background; any other index hides the badge but keeps the
		// number.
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
}
