/*
 * Shows a timed on-screen message for match events: goals, period ends, walkovers and a speed
 * change each set the label alias and font size, then hide it after four seconds. Start subscribes
 * to four event types and OnDestroy unsubscribes the same four; InitEvent is the callback that
 * picks the alias. Messages for repeatable events are cached in a frame-keyed dictionary, which
 * OnReplayStart can prefill from recorded frames so a replay shows the same text. Period-end
 * messages can also open an insets dialog, once per frame, outside replays.
 */
using Viewer;
using Viewer.GameEvents;
using Viewer.UI;
using Viewer.Views;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Library11x11;
using Mobile11x11;
using Selravex.UI;

namespace Viewer.UI
{
	public class ViewerGameMessage : MonoBehaviourSingleton<ViewerGameMessage>, IGameEventListener
	{
		//===============================================================
		// labesl
		//===============================================================
		public static string goalAlias   = "goal_message";
		public static string timeOutAlias = "time_out_message";
		public static string endGameAlias = "end_game_message";
		public static string startExtraTimeAlias = "extra_time_match";
		public static string startSecondAddTimeAlias = "start_second_add_time_message";
		public static string startPenaltyAlias = "penalty_kicks_match";
		public static string walkoverAlias = "walkover_message";

		/// <summary>
		/// ShowLabel picks the font size by alias; any alias it does not match, goals included,
		/// uses GOAL_FONT_SIZE.
		/// </summary>
		public static int GOAL_FONT_SIZE = 174;
		public static int END_GAME_FONT_SIZE = 100;
		public static int TIMEOUT_FONT_SIZE = 100;
		public static int SECOND_EXTRA_TIME_SIZE = 100;

		[SerializeField]
		private GameObject _textObj;

		[SerializeField]
		private SelravexUILabel _label;

		//===============================================================
		// private Properties
		//===============================================================
		private Dictionary<int, string> _messages = new Dictionary<int, string>();
		/// <summary>
		/// Set once OnReplayStart stores the end-game message, after which further calls return at
		/// once.
		/// </summary>
		private bool hasAllMessageInfo = false;

		/// <summary>
		/// Frames whose period-end message was already considered for the insets dialog.
		/// </summary>
		private List<int> _showInsetsDialogInFrame = new List<int> ();
		/// <summary>
		/// Frame of the latest TIMEOUT or WALKOVER event; ShowLabel uses it as the key for
		/// _showInsetsDialogInFrame.
		/// </summary>
		private int eventFrame = 0;

		public ViewerGameMessage() : base(false)
		{
		}

		//===============================================================
		// Universal
		//===============================================================
		void Start ()
		{
			_label.Alias = goalAlias;
			_textObj.SetActive(false);
			
			// init observer
			GameEventObserver.Instance.AddListener(GameEventType.GOAL, this);
			GameEventObserver.Instance.AddListener (GameEventType.TIMEOUT, this);
			GameEventObserver.Instance.AddListener (GameEventType.WALKOVER, this);
			GameEventObserver.Instance.AddListener (GameEventType.EVENT_SPEED_CHANGED, this);
		}

		void OnDestroy ()
		{
			GameEventObserver.Instance.RemoveListener(GameEventType.GOAL, this);
			GameEventObserver.Instance.RemoveListener (GameEventType.TIMEOUT, this);
			GameEventObserver.Instance.RemoveListener (GameEventType.WALKOVER, this);
			GameEventObserver.Instance.RemoveListener (GameEventType.EVENT_SPEED_CHANGED, this);
		}

		//===============================================================
		// API
		//===============================================================

		public void OnReplayStart ()
		{	
			// prevent to call
			if (hasAllMessageInfo)
				return;
			
			// The last period is PENALTY if recorded, else EXTRA_TIME if recorded, else SECOND; a
			// timeout inside it means the match ended.
			TimeNumber lastTimeNumber = TimeNumber.SECOND;
			
			// find last time number
			if (Singleton<DataController>.Instance.gameFrames.ContainsKey(TimeNumber.PENALTY))
				lastTimeNumber = TimeNumber.PENALTY;
			else if(Singleton<DataController>.Instance.gameFrames.ContainsKey(TimeNumber.EXTRA_TIME))
				lastTimeNumber = TimeNumber.EXTRA_TIME;
			
			// Running frame index across all periods in iteration order, never reset per period;
			// it is the key stored in _messages.
			int frameCounter = 0;
			foreach (KeyValuePair<TimeNumber, List<Frame>> kvp in Singleton<DataController>.Instance.gameFrames)
			{
				foreach(Frame frame in kvp.Value)
				{								
					foreach(AbstractGameEvent _event in frame.GameEvents)
					{
						if(_event.EventType == GameEventType.TIMEOUT)
						{		
							if(!_messages.ContainsKey(frameCounter))
							{	
								// Example: with only FIRST and SECOND recorded, a FIRST timeout
								// stores timeOutAlias and a SECOND timeout stores endGameAlias and
								// sets hasAllMessageInfo.
								if(lastTimeNumber != kvp.Key)
								{
									switch(kvp.Key)
									{
									case TimeNumber.FIRST:
										_messages.Add(frameCounter, timeOutAlias);
										break;
									case TimeNumber.SECOND:
										_messages.Add(frameCounter, startExtraTimeAlias);
										break;
									case TimeNumber.EXTRA_TIME:
										_messages.Add(frameCounter, startPenaltyAlias);
										break;
									}
										
								}
								else
								{
									_messages.Add(frameCounter, endGameAlias);
									hasAllMessageInfo = true;
								}
							}
						}
						if(_event.EventType == GameEventType.WALKOVER)
						{
							// An entry already stored for this frame, such as a timeout message,
							// takes precedence over the walkover message.
							if(!_messages.ContainsKey(frameCounter))
							{	
								_messages.Add(frameCounter, walkoverAlias);
							}
						}
					}
					
					frameCounter++;
				}
			}
		}
		
		/// <summary>
		/// Raises the event.
		/// for the events that occur repeatedly we use the current frame as a key
		/// </summary>
		/// <param name="_event">Event.</param>
		public void InitEvent(AbstractGameEvent _event)
		{	 
			
			switch( _event.EventType )
			{
			case GameEventType.WALKOVER:
				Debug.Log ("GameEventType.WALKOVER !~~~~~~~~~~!!!!!!!!!!!!!!!!!!!!!!!!!");
				eventFrame = Singleton<TimeController>.Instance.Frame ;
				// Reuses the cached alias for this frame, otherwise caches walkoverAlias so a
				// rewind to this frame shows the same text.
				if(_messages.ContainsKey(eventFrame))		
				{			
					ShowLabel(_messages[eventFrame]);
				}
				else
				{	
					_messages.Add(eventFrame, walkoverAlias);
					ShowLabel(_messages[eventFrame]);
				}								
				break;
			case GameEventType.GOAL:
				ShowLabel(goalAlias);
				break;
			case GameEventType.TIMEOUT:
				eventFrame = Singleton<TimeController>.Instance.Frame ;
				if(_messages.ContainsKey(eventFrame))		
				{
					Debug.LogFormat ("This message is exist!!");
					ShowLabel(_messages[eventFrame]);
				}
				else
				{		
					string messageAlias = timeOutAlias;
					TimeNumber currentTimeNumber = Singleton<DataController>.Instance.GetCurrentTimeNumber();

					// A period-transition message is chosen when additional times must be
					// generated or this is not the final period; a PENALTY period keeps
					// timeOutAlias because the switch has no case for it.
					if(Singleton<MatchRecordController>.Instance.needGenerateAditionTimes || (currentTimeNumber != Singleton<DataController>.Instance.GetLastTimeNumberInMatch()))
					{
						switch(currentTimeNumber)
						{
						case TimeNumber.FIRST:
							messageAlias = timeOutAlias;
							break;
						case TimeNumber.SECOND:
							messageAlias = startExtraTimeAlias;
							break;
						case TimeNumber.EXTRA_TIME:
							messageAlias = startPenaltyAlias;
							break;
						}
					}
					else
						messageAlias = endGameAlias;
					
					ShowLabel(messageAlias);
					// Cached after showing, so a later visit to this frame takes the branch above.
					_messages.Add(eventFrame, messageAlias);
				}
				break;
			case GameEventType.EVENT_SPEED_CHANGED:
				ShowLabel (startSecondAddTimeAlias);
				break;
			default:
				break;
			}
		}
		
		
		/// <summary>
		/// Shows the label.
		/// </summary>
		private void ShowLabel(string alias)
		{		
			_label.Alias = alias;
			if(alias == timeOutAlias || alias == startExtraTimeAlias || alias == startPenaltyAlias 
			   || alias == endGameAlias)
			{
				// Considered only outside match replays and once per frame; the frame is recorded
				// even when the check below blocks the dialog.
				if(!ViewerController.Instance.matchReplay && !_showInsetsDialogInFrame.Contains(eventFrame))
				{					
					DataController dc = Singleton<DataController> .Instance;
					
					// Shown only in the final period of matches other than PVP league or
					// tournament. The duration is 3 seconds divided by the integer speed, so speed
					// 2 gives 1.5 seconds.
					if(dc.GetLastTimeNumberInMatch()-dc.GetCurrentTimeNumber() == 0 &&
					   dc.MatchType != eMatchType.PVP_LEAGUE && dc.MatchType != eMatchType.PVP_TOURNAMENT)
						ViewerController.Instance.ShowInsetsDialog (3f/((int)TimeController.Instance.TimeSpeed));
					_showInsetsDialogInFrame.Add (eventFrame);
				}
			}

			if(alias == timeOutAlias || alias == startExtraTimeAlias || alias == startPenaltyAlias)
				_label.fontSize = TIMEOUT_FONT_SIZE;
			else if(alias == endGameAlias)
				_label.fontSize = END_GAME_FONT_SIZE;
			else if(alias == startSecondAddTimeAlias)
				_label.fontSize = SECOND_EXTRA_TIME_SIZE;
			else
				_label.fontSize = GOAL_FONT_SIZE;

			if(_textObj == null)
			{
				// Falls back to the first child when the serialized reference is missing.
				_textObj = this.transform.GetChild(0).gameObject;
			}

			_textObj.SetActive(true);
			// Stopping earlier HideLabel coroutines restarts the four-second timer, so an older
			// timer cannot hide a newer message early.
			StopAllCoroutines ();
			StartCoroutine(HideLabel(4));
		}

		private IEnumerator HideLabel(float dt)
		{
			yield return new WaitForSeconds (dt);
			_textObj.SetActive (false);
		}
		
		
	}
}
