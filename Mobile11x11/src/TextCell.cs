/*
 * Table text cell. When its Param is a CellType, it formats the assigned data object into a string
 * for that type: championship standings, upcoming championship pods or replay results. Each case
 * casts Data to the type it expects, picks a font and, for name columns, turns on ellipsis
 * clamping. League types fall to the default branch and leave an empty label. Clamped text is
 * fitted to the cell width minus 10. When the width changes outside a data assignment and clamping
 * is on, UpdateWidth runs the Data setter again so the ellipsis fits the new width.
 */
using UnityEngine;
using Mobile11x11;
using Selravex.UI;

public class TextCell : BaseCell {
    public SelravexUILabel Label;

    /// <summary>
    /// Reset on each CellType data assignment and set again only by the name cases; UpdateWidth
    /// reads it to decide whether to run the setter again.
    /// </summary>
    public bool ClampTextWithEllipsis = false;

    public enum CellType {
        // Championship tournament
        ChampionshipTeamName,
        ChampionshipTeamMatches,
        ChampionshipTeamWin,
        ChampionshipTeamDraw,
        ChampionshipTeamLose,
        ChampionshipTeamGoals,
        ChampionshipTeamPoints,
        ChampionshipHomeTeamName,
        ChampionshipGuestTeamName,
        ChampionshipMatсhResult,

        // League tournament
        LeagueOpponentName,
        LeagueMatchResult,
        LeaguePoints,
        LeagueTourNumber,

        // Replays
        ReplaysOpponentName,
        ReplaysMatchResult,
        ReplaysTournament,
        ReplaysDate,
    }

    /// <summary>
    /// True only from a data assignment until the UpdateWidth call that ends it; it tells
    /// UpdateWidth the text was just computed.
    /// </summary>
    private bool dataSetted = false;

    public override object Data {
        set {
            // base.Data stores the value; formatting happens only when the base cell's Param holds
            // a CellType, otherwise the label text is left as is.
            base.Data = value;
            if (Param is CellType) {
                string str = string.Empty;
                CellType type = (CellType)Param;
                
                // Cleared so a cell reused for a non-name type stops clamping.
                ClampTextWithEllipsis = false;
                ChampionshipPod pod;

                switch (type) {
                    // Набор данных для заполнения чемпионата
                    case CellType.ChampionshipTeamName:
                        ClampTextWithEllipsis = true;
                        Label.overflowMethod = UILabel.Overflow.ClampContent;
                        Label.trueTypeFont = GlobalVars.TahomaBoldFont;
                        // Every standings case expects Data to be a ChampionshipParticipant.
                        str = ((ChampionshipParticipant)Data).UIName;
                        break;

                    case CellType.ChampionshipTeamMatches:
                        str = ((ChampionshipParticipant)Data).GamesPlayed.ToString();
                        break;
                    
                    case CellType.ChampionshipTeamWin:
                        str = ((ChampionshipParticipant)Data).Wins.ToString();
                        break;
                    
                    case CellType.ChampionshipTeamDraw:
                        str = ((ChampionshipParticipant)Data).Draws.ToString();
                        break;
                    
                    case CellType.ChampionshipTeamLose:
                        str = ((ChampionshipParticipant)Data).Loses.ToString();
                        break;
                    
                    case CellType.ChampionshipTeamGoals: 
                        // Goals read scored:allowed, so 12 scored and 5 allowed gives "12:5".
                        str = ((ChampionshipParticipant)Data).ScoredGoals.ToString() + ":" + ((ChampionshipParticipant)Data).AllowedGoals.ToString();
                        break;
                   
                    case CellType.ChampionshipTeamPoints: 
                        str = ((ChampionshipParticipant)Data).Score.ToString();
                        Label.trueTypeFont = GlobalVars.TahomaBoldFont;
                        break;

                    // Таблица предстоящих матчей
                    case CellType.ChampionshipHomeTeamName:
                        ClampTextWithEllipsis = true;
                        Label.overflowMethod = UILabel.Overflow.ClampContent;
                        pod = (ChampionshipPod)Data;
                        str = pod.Team0.UIName;
                        // The home name is bold only when team 0 has the strictly higher score; a
                        // draw leaves both names in the regular font.
                        Label.trueTypeFont = pod.GetScore(pod.Team0) > pod.GetScore(pod.Team1) ? GlobalVars.TahomaBoldFont : GlobalVars.TahomaFont;
                        break;
                    
                    case CellType.ChampionshipGuestTeamName:
                        ClampTextWithEllipsis = true;
                        Label.overflowMethod = UILabel.Overflow.ClampContent;
                        pod = (ChampionshipPod)Data;
                        str = pod.Team1.UIName;
                        Label.trueTypeFont = pod.GetScore(pod.Team1) > pod.GetScore(pod.Team0) ? GlobalVars.TahomaBoldFont : GlobalVars.TahomaFont;
                        break;

                    case CellType.ChampionshipMatсhResult:
                        // Team 0's score comes first, matching the home and guest name columns.
                        str = ((ChampionshipPod)Data).GetScore(((ChampionshipPod)Data).Team0).ToString() + ":" + ((ChampionshipPod)Data).GetScore(((ChampionshipPod)Data).Team1).ToString();
                        Label.trueTypeFont = GlobalVars.TahomaBoldFont;
                        break;

                    // Таблица результатов реплеев
                    case CellType.ReplaysOpponentName:
                        // Unlike the championship name cases, this case leaves the label's
                        // overflow method unchanged.
                        ClampTextWithEllipsis = true;
                        str = ((ReplayData)Data).GuestTeamName;
                        Label.trueTypeFont = GlobalVars.TahomaBoldFont;
                        break;
                    
                    case CellType.ReplaysMatchResult:
                        str = ((ReplayData)Data).Score.Home.ToString() + ":" + ((ReplayData)Data).Score.Guest.ToString();
                        // A penalty home score above -1 appends the shootout; a 1:1 score with
                        // penalties 4:3 gives "1:1(4:3)".
                        if (((ReplayData)Data).PenaltyScore.Home > -1) {
                            str += "(" + ((ReplayData)Data).PenaltyScore.Home + ":" + ((ReplayData)Data).PenaltyScore.Guest + ")";
                        }
                        Label.trueTypeFont = GlobalVars.TahomaBoldFont;
                        break;
                    
                    case CellType.ReplaysTournament: 
                        // The match type's string form is used as the Localization key.
                        str = (string)Localization.Get(((ReplayData)Data).MatchType.ToString());
                        Label.trueTypeFont = GlobalVars.TahomaBoldFont;
                        break;
                    
                    case CellType.ReplaysDate:
                        str = ((ReplayData)Data).Date;
                        break;

                    default:
                        break;
                }

                if (ClampTextWithEllipsis) {
                    // A cell 150 wide clamps the text to 140.
                    Utils.ClampTextWithEllipsis(Label, str, Width - 10);
                } else {
                    Label.text = str;
                }
            }

            dataSetted = true;

            // UpdateWidth sees dataSetted true, skips running the setter again and clears the
            // flag.
            UpdateWidth();
        }
    }

    protected override void UpdateWidth() {
        // ResizeFreely labels keep their own width; every other overflow mode follows the cell
        // width.
        if (Label.overflowMethod != UILabel.Overflow.ResizeFreely) {
            Label.width = Width;
        }
        UpdateAlign();

        // Runs the setter again with the current data so the clamped text is redone; that setter's
        // UpdateWidth call skips this branch, so the recursion stops after one level.
        if (!dataSetted && ClampTextWithEllipsis) {
            Data = Data;
        }
     
        dataSetted = false;
    }

    public override void UpdateAlign() {
        // Fixed-width labels align by themselves with the content at the origin; ResizeFreely
        // labels use the base cell's alignment.
        if (Label.overflowMethod != UILabel.Overflow.ResizeFreely) {
            content.transform.localPosition = Vector3.zero;
            if (Align == CellDataAlign.Left) {
                Label.alignment = NGUIText.Alignment.Left;
            } else if (Align == CellDataAlign.Right) {
                Label.alignment = NGUIText.Alignment.Right;
            } else {
                Label.alignment = NGUIText.Alignment.Center;
            }
        } else {
            base.UpdateAlign();
        }
    }
}
