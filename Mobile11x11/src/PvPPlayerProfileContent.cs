/*
 * Fills the profile tab of a PvP opponent from received team info: shirt, flag, clamped team name,
 * VIP badge, manager level, top11 value, alliance block and the count of won cups. Alliance and
 * cup clicks open further dialogs, but both are switched off in match and replay views. The
 * alliance info button is also hidden in the PvP league state or when the local guild house check
 * fails. The info is kept in _myInfo for the click handlers.
 */
using Mobile11x11;
using Selravex.UI;
using UnityEngine;


public class PvPPlayerProfileContent : MonoBehaviour
{
    public BigShirt shirt;
    public Flag flag;

    public SelravexUILabel teamNameLabel;
    public SelravexUILabel teamNameValue;

    public UISprite vipSpr;

    public SelravexUILabel managerLbl;
    public SelravexUILabel topLbl;

    public SelravexUILabel allianceNameLabel;
    public SelravexUILabel allianceNameValue;

    public AllianceLogo allianceLogo;

    public GameObject allianceinfoObj;

    public SelravexUILabel cupsCountLbl;

    public UIButton cupsButton;

    public UISprite infoButton;

    private selrizo.OpponentTeamInfo _myInfo;

    public void InitContent(selrizo.OpponentTeamInfo info)
    {
        shirt.KitInfo = KitInfo.FromTShirt(info.tshirt);
        flag.CountryID = info.country_id;

        // The name may fill the gap between the label's right edge plus 100 and the value's x; for
        // example, a value at 400 and a label at 0 with width 150 leave 150.
        Utils.ClampTextWithEllipsis(teamNameValue, Utils.GetTeamName(info.display_name),
            (int)(teamNameValue.transform.localPosition.x - (teamNameLabel.transform.localPosition.x + teamNameLabel.width + 100)));

        if (info.vip_level == 0)
        {
            vipSpr.gameObject.SetActive(false);
        }
        else
        {
            // The VIP sprite is looked up using the level number as its name; level 0 hides the
            // sprite.
            vipSpr.spriteName = info.vip_level.ToString();
        }

        managerLbl.text = info.manager_level.ToString();

        topLbl.text = info.top11.ToString();

        if (info.alliance != null)
        {
            allianceinfoObj.SetActive(true);
            // This uses the same clamping as the team name, but the value's x is offset by the
            // alliance block's position and the margin is 130.
            Utils.ClampTextWithEllipsis(allianceNameValue, Utils.GetAllianceName(info.alliance.title),
                (int)(allianceinfoObj.transform.localPosition.x + allianceNameValue.transform.localPosition.x - (allianceNameLabel.transform.localPosition.x + allianceNameLabel.width + 130)));

            // The emblem's three colours fill logo slots 0, 1 and 2 as background, primary and
            // secondary.
            AllianceEmblem emblem = new AllianceEmblem(info.alliance.emblem);
            allianceLogo.BgType = AllianceLogo.BackgroundType.Square;
            allianceLogo.LogoType = emblem.Type;
            allianceLogo.SetColor(0, emblem.BackgroundColor);
            allianceLogo.SetColor(1, emblem.PrimaryColor);
            allianceLogo.SetColor(2, emblem.SecondaryColor);

            UIEventListener.Get(infoButton.gameObject).onClick += onAllianceClick;
        }
        else
        {
            allianceinfoObj.SetActive(false);
            allianceLogo.gameObject.SetActive(false);
            allianceNameValue.gameObject.SetActive(false);
        }

        cupsCountLbl.text = info.won_tournaments.Count.ToString();
        // With no cups, or while viewing a match or replay, the button is disabled and greyed;
        // otherwise it opens the hall of fame for the won tournaments.
        if (info.won_tournaments.Count == 0
            || GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW
            || GameManager.Instance.CurrentState.state == eGameState.E_REPLAY_VIEW)
        { 
            cupsButton.isEnabled = false; 
            cupsButton.GetComponent<SelravexUISprite>().SetGrayscale(true); 
        }
        else
        {
            cupsButton.onClick.Add(new EventDelegate(onCupsClick));
        }

        if (!IsAllianceHouseBuilded() || GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW
            || GameManager.Instance.CurrentState.state == eGameState.E_REPLAY_VIEW
            || GameManager.Instance.CurrentState.state == eGameState.E_PVP_LEAGUE)
        {
            // This hides the alliance info button and sets the name's right anchor offset to zero,
            // letting the name take the freed space.
            SetAllianceDisabel();
        }

        // The click handlers read this field only when a click arrives, which is after InitContent
        // has returned.
        _myInfo = info;

    }

    private void onAllianceClick(GameObject go)
    {
        // The game state is checked again at click time, not only when the content was built.
        if (GameManager.Instance.CurrentState.state != eGameState.E_MATCH_VIEW &&
            GameManager.Instance.CurrentState.state != eGameState.E_REPLAY_VIEW)
        {
            AllianceProfileDialog.Show(_myInfo.alliance.id);
        }
    }

    private void onCupsClick()
    {
        SmallHallOfFameDialog.ShowProfile(_myInfo.won_tournaments);
    }


    private void SetAllianceDisabel()
    {
        infoButton.gameObject.SetActive(false);
        allianceNameValue.rightAnchor.absolute = 0;
        allianceNameValue.UpdateAnchors();
    }

    private bool IsAllianceHouseBuilded()
    {
        foreach (Building building in Globals.Instance.State.Buildings)
        {
            // Any guild house building below level 1 makes this false.
            if (building.Type == eBuildingType.GUILD_HOUSE && building.Level < 1)
            {
                return false;
            }
        }
        return true;
    }

    private void OnDestroy()
    {
        cupsButton.onClick.Clear();
        UIEventListener.Get(allianceinfoObj).onClick = null;
    }

}
