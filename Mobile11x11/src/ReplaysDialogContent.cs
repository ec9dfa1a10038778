/*
 * Shows the replay list and a play button for the selected replay. Start builds the table and
 * button, then listens for REPLAYS_UPDATED, which rebuilds the rows and refreshes the button;
 * OnDestroy removes that listener. Rows are always built from a reversed copy of the controller's
 * list. StartReplay loads the selected replay and then switches the game to replay view, or shows
 * an error dialog when loading reports an error.
 */
using System.Collections.Generic;
using Mobile11x11;
using UnityEngine;

public class ReplaysDialogContent : MonoBehaviour
{
  [SerializeField]
  ReplaysTable _replaysTable;
  [SerializeField]
  DialogButtonCreator _playButtonCreator;
  DialogButton _playButton;

  // Use this for initialization
  void Start()
  {
    Init();
    // UpdateButton must run after Init, because Init is what creates _playButton.
    UpdateButton();
    EventManager.Instance.addEventListener(InGameEvent.REPLAYS_UPDATED, UpdateReplays);
  }

  void OnDestroy()
  {
    EventManager.Instance.removeEventListener(InGameEvent.REPLAYS_UPDATED, UpdateReplays);    
  }

  public void Init()
  {
    // Reversing a copy leaves the controller's own list in its original order.
    var replaysList = new List<ReplayData>(Globals.Instance.State.ReplayController.Replays);
    replaysList.Reverse();
    _replaysTable.CreateTable(replaysList, -1);
    _replaysTable.SelectFirst();
    _playButton = _playButtonCreator.CreateButton();
  }

  public void StartReplay()
  {
    // Relies on a selected row; UpdateButton disables the play button when there are no replays.
    Globals.Instance.State.ReplayController.LoadReplayById(_replaysTable.SelectedRow.Id, OnReplayLoaded);
  }

  void OnReplayLoaded(string error)
  {
    // A null or empty error string means the replay loaded.
    if (string.IsNullOrEmpty(error))
    {
      GameManager.Instance.SetState(eGameState.E_REPLAY_VIEW);
    }
    else
    {
      Utils.ShowMessageDialog("error", "replay_cant_be_load", true, true, true, "ok");
    }
  }

  void UpdateButton()
  {
    if (Globals.Instance.State.ReplayController.Replays.Count > 0)
    {
      _playButton.ButtonEnabled = true;
    }
    else
    {
      _playButton.ButtonEnabled = false;
    }
  }

  void UpdateReplays(ExtentionBehaviour.CallEventArgs arg)
  {
    // Rows come from a reversed copy of the controller's list, as in Init.
    var replaysList = new List<ReplayData>(Globals.Instance.State.ReplayController.Replays);
    replaysList.Reverse();
    _replaysTable.SetRows(replaysList);
    UpdateButton();
    _replaysTable.SelectFirst();
  }
}
