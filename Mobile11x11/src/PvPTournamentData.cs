using Mobile11x11;
using System.Collections.Generic;
using selrizo;

/// <summary>
/// A PvP tournament's schedule from the server: its participants and its play-off tree, read
/// into pairs by stage (the final first).
/// </summary>
public class PVPTournamentScheduleInfo
{
	public readonly List<PvPTournamentParticipant> Participants;
	public readonly PvPTournamentMatch Playoff;

	public PVPTournamentScheduleInfo(PvPTournamentSchedule schedule)
	{
		Participants = schedule.participants;
		Playoff = schedule.playoff;
	}

	/// <summary>Every match of the tree, each stage after the one it leads to.</summary>
	public List<PvPTournamentMatch> Matches
	{
		get
		{
			List<PvPTournamentMatch> matches = new List<PvPTournamentMatch>();
			Queue<PvPTournamentMatch> next = new Queue<PvPTournamentMatch>();
			if (Playoff != null)
				next.Enqueue(Playoff);
			while (next.Count > 0)
			{
				PvPTournamentMatch match = next.Dequeue();
				matches.Add(match);
				if (match.first_prev != null) next.Enqueue(match.first_prev);
				if (match.second_prev != null) next.Enqueue(match.second_prev);
			}
			return matches;
		}
	}

	public PVPTournamentPair GetPair(PvPTournamentMatch match)
	{
		return new PVPTournamentPair(this, match);
	}

	public PvPTeamInfo GetTeam(long profileId)
	{
		PvPTournamentParticipant participant = Participants.Find(p => p.profile_id == profileId);
		if (participant == null)
			return null;
		PvPTeamInfo team = new PvPTeamInfo();
		team.ProfileId = participant.profile_id;
		team.Name = participant.display_name;
		team.Kit = KitInfo.FromTShirt(participant.tshirt);
		team.IsPlayer = participant.profile_id == SFSllxll.Instance.UserData.UserID;
		return team;
	}
}

/// <summary>
/// One match of the play-off as the schedule shows it. A side with no score in a finished
/// match did not play it: a technical loss.
/// </summary>
public class PVPTournamentPair
{
	public PvPTeamInfo Team0;
	public PvPTeamInfo Team1;
	public int Score0;
	public int Score1;
	public int PenaltyScore0;
	public int PenaltyScore1;
	public bool Team0TechLoss;
	public bool Team1TechLoss;

	public PVPTournamentPair(PVPTournamentScheduleInfo schedule, PvPTournamentMatch match)
	{
		bool finished = match.state == MatchState.FINISHED;
		if (match.team1 != null)
		{
			Team0 = schedule.GetTeam(match.team1.profile_id);
			Score0 = match.team1.score;
			PenaltyScore0 = match.team1.penalty;
		}
		if (match.team2 != null)
		{
			Team1 = schedule.GetTeam(match.team2.profile_id);
			Score1 = match.team2.score;
			PenaltyScore1 = match.team2.penalty;
		}
		Team0TechLoss = finished && match.team1 == null;
		Team1TechLoss = finished && match.team2 == null;
	}

	public int TotalSore0 { get { return Team0TechLoss ? -1 : Score0 + PenaltyScore0; } }
	public int TotalSore1 { get { return Team1TechLoss ? -1 : Score1 + PenaltyScore1; } }
}

/// <summary>
/// Where the player stands in a PvP tournament: the stage being played, the player's own
/// current match, and, once out or done, whether the player lost.
/// </summary>
public class PVPTournamentData
{
	public class UserState
	{
		public Stage userStage;

		public override bool Equals(object obj)
		{
			UserState other = obj as UserState;
			return other != null && other.userStage == userStage;
		}

		public override int GetHashCode()
		{
			return userStage.GetHashCode();
		}
	}

	public class FinishedState
	{
		public bool isUserLose;
	}

	public readonly PvPTournamentParamItem Params;
	public readonly PVPTournamentScheduleInfo Schedule;
	public Stage CurrentStage = Stage.UNDEFINED;
	public bool IsFinished;
	public UserState UserCurrentState;
	public FinishedState UserFinishedState;

	public PVPTournamentData(PvPTournamentParamItem param) : this(param, null)
	{
	}

	public PVPTournamentData(PvPTournamentParamItem param, PVPTournamentScheduleInfo schedule)
	{
		Params = param;
		Schedule = schedule;
		if (schedule == null || schedule.Playoff == null)
			return;

		long userId = SFSllxll.Instance.UserData.UserID;
		IsFinished = schedule.Playoff.state == MatchState.FINISHED;
		foreach (PvPTournamentMatch match in schedule.Matches)
		{
			// The stage in play is the widest one with a match not finished; stages run from
			// the widest (the highest number) to the final (1).
			if (match.state != MatchState.FINISHED && (CurrentStage == Stage.UNDEFINED || match.stage > CurrentStage))
				CurrentStage = match.stage;

			bool userPlays = (match.team1 != null && match.team1.profile_id == userId) || (match.team2 != null && match.team2.profile_id == userId);
			if (!userPlays)
				continue;
			if (match.state != MatchState.FINISHED)
			{
				UserCurrentState = new UserState { userStage = match.stage };
			}
			else if (LostBy(match, userId))
			{
				UserFinishedState = new FinishedState { isUserLose = true };
			}
		}
		if (IsFinished && UserFinishedState == null)
			UserFinishedState = new FinishedState { isUserLose = false };
	}

	private static bool LostBy(PvPTournamentMatch match, long userId)
	{
		TeamScore user = match.team1 != null && match.team1.profile_id == userId ? match.team1 : match.team2;
		TeamScore rival = user == match.team1 ? match.team2 : match.team1;
		return rival != null && rival.score + rival.penalty > user.score + user.penalty;
	}
}
