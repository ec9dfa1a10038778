using Library11x11;
using Mobile11x11;
using Viewer.GameEvents;
using Viewer.Views;
using ViewerReplay;

namespace Viewer
{
	/// <summary>
	/// The match viewer's scene controller. It plays the match once the server's results of its
	/// periods are in (or the replay chosen), a frame each update, handing each frame's events to
	/// the viewer's messages; at the end the result screen follows, and a match played is kept
	/// as a replay.
	/// </summary>
	public class ViewerController : MonoBehaviourSingleton<ViewerController>
	{
		public bool matchReplay;
		private bool _playing;
		private bool _begun;
		private bool _ended;
		private float _pausedFor;

		public ViewerController() : base(false)
		{
		}

		private void Awake()
		{
			matchReplay = GameManager.Instance.CurrentState.state == eGameState.E_REPLAY_VIEW;
			TimeController.Instance.Frame = 0;
			TimeController.Instance.Pause = false;
			GameEventObserver.Delete();
			ReplayGameEventObserver.Delete();
			if (matchReplay)
				GameEventObserver.Use(ReplayGameEventObserver.Instance);
		}

		private void Update()
		{
			if (!_playing)
				_playing = matchReplay || DataController.Instance.gameFrames.ContainsKey(TimeNumber.SECOND);
			if (!_playing || _ended)
				return;
			TimeController clock = TimeController.Instance;
			if (!_begun)
				Begin();
			if (_pausedFor > 0)
				_pausedFor -= UnityEngine.Time.deltaTime;
			else
				clock.Tick();
			ReplayTimeController.Instance.Frame = clock.Frame;
			GameEventObserver.Instance.Update();
			if (clock.Frame >= clock.TottalCountGameFrame - 1)
				End();
		}

		/// <summary>The whole match's frames on the clock, and its events with the observer.</summary>
		private void Begin()
		{
			_begun = true;
			System.Collections.Generic.List<Frame> frames = DataController.Instance.AllFrames;
			TimeController.Instance.TottalCountGameFrame = frames.Count;
			if (matchReplay)
			{
				// The replay's whistles get their messages before it plays, as rewinding shows them.
				UI.ViewerGameMessage.Instance.OnReplayStart();
				return;
			}
			for (int i = 0; i < frames.Count; i++)
				frames[i].GameEvents.ForEach(e => GameEventObserver.Instance.AddEvent(i, e));
		}

		private void End()
		{
			_ended = true;
			if (matchReplay)
			{
				MatchStatisticDialog.Show(MatchStatisticDialog.DialogType.Replay);
				return;
			}
			Globals.Instance.State.CurrentMatch.Play();
			MatchRecordController.Instance.Record();
			MatchStatisticDialog.Show(MatchStatisticDialog.DialogType.End);
		}

		/// <summary>The break between periods: the clock waits for the seconds given.</summary>
		public void ShowInsetsDialog(float seconds)
		{
			_pausedFor = seconds;
		}

		/// <summary>No player of the team stays substituted out once the match is left.</summary>
		public void ResetPlayersData()
		{
			foreach (Player player in Globals.Instance.State.Team.TeamList)
				player.SubstOut = 0;
		}
	}
}
