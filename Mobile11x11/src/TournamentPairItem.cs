/*
 * Fills one pairing row of a tournament bracket: team names, shirts, player highlight and, for
 * completed matches, scores with penalty and technical-loss handling. SetData clears the texts
 * before filling them and stores both teams' profile ids. The two click handlers then use those
 * ids to open a player profile.
 */
using UnityEngine;
using Selravex.UI;

public class TournamentPairItem : MonoBehaviour
{
	[SerializeField]
	private UIWidget container;
    [SerializeField]
    private SelravexUISprite bg1, bg2;
    [SerializeField]
    private SelravexUILabel teamName1, teamName2, score1, score2;
    [SerializeField]
    private ShirtCell shirt1, shirt2;
    [SerializeField]
    private SelravexUISprite scoreBg1, scoreBg2;

	private long team0Id = -1;
	private long team1Id = -1;

	public UIWidget Container { get { return container; } }

	/// <summary>
	/// A null pair leaves the row unchanged. Texts are cleared first so a reused row shows nothing
	/// stale.
	/// </summary>
	public void SetData(PVPTournamentPair pair, bool matchCompleted)
	{
		if (pair == null) return;

		teamName1.text = string.Empty;
		teamName2.text = string.Empty;
		score1.text = string.Empty;
		score2.text = string.Empty;

		// When both sides lost technically, both scores show "-" on red backgrounds.
		if (matchCompleted && pair.Team0TechLoss && pair.Team1TechLoss)
		{
			score1.text = score2.text = "-";
            SetScoreBackGroundColor(Color.red);
		}
		else if (matchCompleted) 
		{
			SetScoreTeam(score1, scoreBg1, pair.Score0, pair.PenaltyScore0, pair.Team0TechLoss);
			SetScoreTeam(score2, scoreBg2, pair.Score1, pair.PenaltyScore1, pair.Team1TechLoss);
			SetScoreBackGroundColor(Color.red, (pair.Team0TechLoss || pair.Team1TechLoss));

            // The team with the higher total is drawn in bold, and on a tie neither is.
            if (pair.TotalSore0 > pair.TotalSore1)
                teamName1.trueTypeFont = GlobalVars.TahomaBoldFont;
            else if (pair.TotalSore1 > pair.TotalSore0)
                teamName2.trueTypeFont = GlobalVars.TahomaBoldFont;
		}
        // Anchors are refreshed after the score texts change, because SetScoreTeam moves the score
        // background's left anchor.
        Utils.UpdateAnchors(gameObject);

		// team0
		if (pair.Team0 != null)
		{
			team0Id = pair.Team0.ProfileId;
			Utils.ClampTextWithEllipsis(teamName1, pair.Team0.UIName);
			shirt1.KitInfo = pair.Team0.Kit;
            // The user's own team gets a highlight color and every other team gets white.
            bg1.color = pair.Team0.IsPlayer ? NGUIMath.HexToColor(0xffd500ff) : Color.white;
		}
		else
		{
			// A missing team shows a dash only when it was marked as a technical loss.
			teamName1.text = pair.Team0TechLoss ? "—" : string.Empty;
		}

		// team1
		if (pair.Team1 != null)
		{
			team1Id = pair.Team1.ProfileId;
			Utils.ClampTextWithEllipsis(teamName2, pair.Team1.UIName);
			shirt2.KitInfo = pair.Team1.Kit;
			bg2.color = pair.Team1.IsPlayer ? NGUIMath.HexToColor(0xffd500ff) : Color.white;
		}
		else
		{
            teamName2.text = pair.Team1TechLoss ? "—" : string.Empty;
		}
		
		shirt1.gameObject.SetActive(pair.Team0 != null);
		shirt2.gameObject.SetActive(pair.Team1 != null);
	}

    public void UpdateFormat()
    {
    }

    /// <summary>
    /// With check false nothing changes, so the red background in SetData appears only when a
    /// technical loss occurred.
    /// </summary>
    private void SetScoreBackGroundColor(Color color, bool check = true)
    {
        if (check)
            scoreBg2.color = scoreBg1.color = color;
    }

    /// <summary>
    /// A technical loss shows "0". A penalty of -1 or less means no shoot-out, giving "2" on a
    /// narrow background. Otherwise it shows "2(4)" with the left anchor widened from -56 to -100.
    /// </summary>
    private void SetScoreTeam(SelravexUILabel label, SelravexUISprite bgscore, int score, int penalty, bool techLose)
    {
        if (techLose)
            label.text = "0";
        else
        {
            if (penalty > -1)
            {
               label.text = string.Format("{0}({1})", score, penalty);
               bgscore.leftAnchor.absolute = -100;
            }
            else
            {
               label.text = score.ToString();
               bgscore.leftAnchor.absolute = -56; 
            }
        }
       
    }

    /// <summary>
    /// Opens a profile only for positive ids, so the initial -1 of an unset team opens nothing.
    /// </summary>
    private void ShowProfile(long id)
    {
        if (id > 0)
        {
            PvPPlayerProfileDialog.ShowProfile(id);
        }
    }

    public void OnClickTeam0()
    {
        Debug.Log("TournamentPairItem.ShowProfile( Team0 id:"+team0Id + ");");
        this.ShowProfile(team0Id);
    }

    public void OnClickTeam1()
    {
        Debug.Log("TournamentPairItem.ShowProfile( Team1 id:" + team1Id + ");");
        this.ShowProfile(team1Id);
    }

}
