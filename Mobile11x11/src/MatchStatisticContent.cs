/*
 * Fills a two-column statistics table, column 1 for the player's team and column 2 for the
 * opponent, and adds a TeamsInfo header as a child. For the End dialog it reads live viewer
 * statistics, swapping home and guest when the local team played away; every other dialog type
 * reads the replay controller's final statistics as stored. OnEnable refreshes the header names
 * whenever the panel is shown again.
 */
using UnityEngine;
using Library11x11;
using ViewerReplay;

public class MatchStatisticContent : MonoBehaviour
{
	public Selravex.UI.SelravexUILabel Goals1;
	public Selravex.UI.SelravexUILabel Goals2;

	public Selravex.UI.SelravexUILabel Shots1;
	public Selravex.UI.SelravexUILabel Shots2;

	public Selravex.UI.SelravexUILabel AccuratePass1;
	public Selravex.UI.SelravexUILabel AccuratePass2;

	public Selravex.UI.SelravexUILabel YellowCards1;
	public Selravex.UI.SelravexUILabel YellowCards2;

	public Selravex.UI.SelravexUILabel RedCards1;
	public Selravex.UI.SelravexUILabel RedCards2;

	public Selravex.UI.SelravexUILabel Fouls1;
	public Selravex.UI.SelravexUILabel Fouls2;
	
	public Selravex.UI.SelravexUILabel Corners1;
	public Selravex.UI.SelravexUILabel Corners2;
	
	public Selravex.UI.SelravexUILabel BallPossession1;
	public Selravex.UI.SelravexUILabel BallPossession2;

	private TeamsInfo teamsInfo;
	
	/// <summary>
	/// Each call adds another TeamsInfo child at local Y 385.
	/// </summary>
	public void Init(MatchStatisticDialog.DialogType type)
	{
		teamsInfo = Selravex.SelravexUtils.AddChild<TeamsInfo>(gameObject, GlobalVars.TeamsInfoPath);
		teamsInfo.transform.localPosition = new Vector3(0, 385);
		
		int possP, possO;

		// Only End uses live data; all other dialog types, StartMatch included, read the replay
		// statistics.
		if (type == MatchStatisticDialog.DialogType.End) {
			teamsInfo.Init(1610);
			Statistics stats = Viewer.DataController.Instance.MatchStatistic;

			if (Viewer.DataController.Instance.LocalTeamIsHome) {
				this.Goals1.text = stats.Scores.Home.ToString();
				this.Goals2.text = stats.Scores.Guest.ToString();

				// Shots appear as total/on target, e.g. "12/5".
				this.Shots1.text = stats.Shots.Home + "/" + stats.ShotsOnGoal.Home;
				this.Shots2.text = stats.Shots.Guest + "/" + stats.ShotsOnGoal.Guest;

				// Live passes are raw counts turned into a rounded percent: 45 accurate of 60
				// gives "75%".
				this.AccuratePass1.text = Mathf.Round(stats.AccuratePasses.Home * 100f / stats.AllPasses.Home) + "%";
				this.AccuratePass2.text = Mathf.Round(stats.AccuratePasses.Guest * 100f / stats.AllPasses.Guest) + "%";

				this.YellowCards1.text = stats.YellowCards.Home.ToString();
				this.YellowCards2.text = stats.YellowCards.Guest.ToString();

				this.RedCards1.text = stats.RedCards.Home.ToString();
				this.RedCards2.text = stats.RedCards.Guest.ToString();

				this.Fouls1.text = stats.Fouls.Home.ToString();
				this.Fouls2.text = stats.Fouls.Guest.ToString();

				this.Corners1.text = stats.Corners.Home.ToString();
				this.Corners2.text = stats.Corners.Guest.ToString();
				
				possP = stats.BallPossession.Home;
				possO = stats.BallPossession.Guest;
			} else {
				// The local team played away, so guest values fill column 1.
				this.Goals1.text = stats.Scores.Guest.ToString();
				this.Goals2.text = stats.Scores.Home.ToString();

				this.Shots1.text = stats.Shots.Guest + "/" + stats.ShotsOnGoal.Guest;
				this.Shots2.text = stats.Shots.Home + "/" + stats.ShotsOnGoal.Home;

				this.AccuratePass1.text = Mathf.Round(stats.AccuratePasses.Guest * 100f / stats.AllPasses.Guest) + "%";
				this.AccuratePass2.text = Mathf.Round(stats.AccuratePasses.Home * 100f / stats.AllPasses.Home) + "%";

				this.YellowCards1.text = stats.YellowCards.Guest.ToString();
				this.YellowCards2.text = stats.YellowCards.Home.ToString();

				this.RedCards1.text = stats.RedCards.Guest.ToString();
				this.RedCards2.text = stats.RedCards.Home.ToString();

				this.Fouls1.text = stats.Fouls.Guest.ToString();
				this.Fouls2.text = stats.Fouls.Home.ToString();

				this.Corners1.text = stats.Corners.Guest.ToString();
				this.Corners2.text = stats.Corners.Home.ToString();
				
				possP = stats.BallPossession.Guest;
				possO = stats.BallPossession.Home;
			}
		} else {
			teamsInfo.Init(MonoBehaviourSingleton<ReplayDataController>.Instance.GetPlayerTeam, MonoBehaviourSingleton<ReplayDataController>.Instance.GetOpponentTeam, 1610);
			
			StatisticsForReplay stats = MonoBehaviourSingleton<ReplayDataController>.Instance.MatchFinalStatistic;

			this.Goals1.text = stats.Scores.Home.ToString();
			this.Goals2.text = stats.Scores.Guest.ToString();

			this.Shots1.text = stats.Shots.Home + "/" + stats.ShotsOnGoal.Home;
			this.Shots2.text = stats.Shots.Guest + "/" + stats.ShotsOnGoal.Guest;

			// Replay statistics already hold the accuracy percent, so it is shown as is.
			this.AccuratePass1.text = stats.AccuratePasses.Home + "%";
			this.AccuratePass2.text = stats.AccuratePasses.Guest + "%";

			this.YellowCards1.text = stats.YellowCards.Home.ToString();
			this.YellowCards2.text = stats.YellowCards.Guest.ToString();

			this.RedCards1.text = stats.RedCards.Home.ToString();
			this.RedCards2.text = stats.RedCards.Guest.ToString();

			this.Fouls1.text = stats.Fouls.Home.ToString();
			this.Fouls2.text = stats.Fouls.Guest.ToString();

			this.Corners1.text = stats.Corners.Home.ToString();
			this.Corners2.text = stats.Corners.Guest.ToString();
			
			possP = stats.BallPossession.Home;
			possO = stats.BallPossession.Guest;
		}
		
		// Both shares are rounded separately from the same total, e.g. 3 and 1 units give 75% and
		// 25%.
		BallPossession1.text = Mathf.RoundToInt(possP * 100f / (possP + possO)).ToString() + "%";
		BallPossession2.text = Mathf.RoundToInt(possO * 100f / (possP + possO)).ToString() + "%";
	}
	
	/// <summary>
	/// teamsInfo is null until Init has run, so an enable before Init skips the refresh.
	/// </summary>
	void OnEnable()
	{
		if (teamsInfo != null) {
			teamsInfo.UpdateNames();
		}
	}
}
