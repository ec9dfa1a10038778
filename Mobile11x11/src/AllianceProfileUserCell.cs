/*
 * Binds one alliance member's CommonUserInfo to a row of labels, a flag, a rank badge and a VIP
 * icon. Assigning Data stores the info and fills every widget. Refresh repaints from the stored
 * object, re-shows the VIP icon and resizes the name label. Index picks the rank badge, and
 * OnClick opens the player's profile.
 */
using UnityEngine;
using Selravex.UI;

public class AllianceProfileUserCell : MonoBehaviour
{
    /// <summary>
    /// Width given to the team name label when the VIP icon is shown; Refresh applies it before the
    /// name is clamped.
    /// </summary>
    private const int teamNameWithVipWidth = 394;
    [SerializeField]
    private SelravexUILabel _idx;
    [SerializeField]
    private SelravexUISprite _idxBg;
    [SerializeField]
    private Flag _flag;
    [SerializeField]
    private SelravexUILabel _teamName;
    [SerializeField]
    private SelravexUILabel _role;
    [SerializeField]
    private SelravexUILabel _mgrLevel;
    [SerializeField]
    private SelravexUILabel _teamLevel;
    [SerializeField]
    private SelravexUILabel _rating;
    [SerializeField]
    private SelravexUISprite _vipLevelIco;
    private CommonUserInfo _data;
    public CommonUserInfo Data
    {
        get { return _data; }
        set
        {
            // Stores a new CommonUserInfo built from the assigned value rather than the caller's
            // instance, and Refresh reads from this object.
            _data = new CommonUserInfo(value);
            _flag.CountryID = _data.CountryId;
            Utils.ClampTextWithEllipsis(_teamName, _data.DisplayName);
            _mgrLevel.text = _data.ManagerLevel.ToString();
            _teamLevel.text = _data.Level.ToString();
            _role.Alias = _data.Role.Alias();
            _rating.text = _data.Rating.ToString();
            // A positive VIP level is used directly as the sprite name, so level 3 selects sprite
            // "3". Zero or below hides the icon.
            if (_data.VipLevel > 0)
            {
                _vipLevelIco.spriteName = _data.VipLevel.ToString();
            }
            else
            {
                _vipLevelIco.gameObject.SetActive(false);
            }
        }
    }
    public void Refresh()
    {
        _flag.CountryID = _data.CountryId;
        _mgrLevel.text = _data.ManagerLevel.ToString();
        _teamLevel.text = _data.Level.ToString();
        _role.Alias = _data.Role.Alias();
        _rating.text = _data.Rating.ToString();
        if (_data.VipLevel > 0)
        {
            _vipLevelIco.gameObject.SetActive(true);
            _vipLevelIco.spriteName = _data.VipLevel.ToString();
            _teamName.width = teamNameWithVipWidth;
        }
        else
        {
            _vipLevelIco.gameObject.SetActive(false);
        }
        // Clamping runs last so the ellipsis is computed against the width set above for VIP rows.
        Utils.ClampTextWithEllipsis(_teamName, _data.DisplayName);
    }
    /// <summary>
    /// Ranks 1, 2 and 3 get gold, silver and bronze backgrounds. Any other value, including zero or
    /// a negative one, hides the background but still shows the number.
    /// </summary>
    public int Index { set { _idx.text = value.ToString(); _idxBg.gameObject.SetActive(true); switch (value) { case 1: _idxBg.spriteName = "gold_bkg"; break; case 2: _idxBg.spriteName = "silver_bkg"; break; case 3: _idxBg.spriteName = "bronze_bkg"; break; default: _idxBg.gameObject.SetActive(false); break; } } }
    public void OnClick()
    {
        Debug.Log("PvPPlayerProfileDialog.ShowProfile(_data.PlayerId);");
        PvPPlayerProfileDialog.ShowProfile(_data.PlayerId);
    }
}
