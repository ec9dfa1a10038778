using System.Collections.Generic;
using Library11x11;
using Mobile11x11;
using Viewer.Views;
using ViewerReplay;

/// <summary>
/// The replay being watched: its frames, each with the events that happen in it, its teams,
/// scores and statistics.
/// </summary>
public class ReplayDataController : MonoBehaviourSingleton<ReplayDataController>, IViewerDataController
{
	public readonly List<Frame> Frames = new List<Frame>();
	private ReplayData _replay;

	public void Load(ReplayData replay)
	{
		_replay = replay;
		Frames.Clear();
		foreach (List<Frame> period in replay.Periods.Values)
			Frames.AddRange(period);
	}

	public eMatchType MatchType { get { return _replay.MatchType; } }
	public int MatchInfo1 { get { return _replay.MatchInfo1; } }
	public int MatchInfo2 { get { return _replay.MatchInfo2; } }
	public TeamForReplay GetPlayerTeam { get { return _replay.PlayerTeam; } }
	public TeamForReplay GetOpponentTeam { get { return _replay.OpponentTeam; } }
	public StatisticsForReplay MatchFinalStatistic { get { return _replay.Statistic; } }
	public Scores GetFinalScores() { return _replay.Score; }
	public Scores GetPenaltyScore() { return _replay.PenaltyScore; }

	/// <summary>A frame past the replay's end has no events.</summary>
	public Frame GetFrameByNumber(int frame)
	{
		return frame >= 0 && frame < Frames.Count ? Frames[frame] : new Frame();
	}
}
