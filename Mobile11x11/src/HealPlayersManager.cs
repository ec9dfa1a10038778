using Mobile11x11;
using System.Collections.Generic;

/// <summary>
/// After a season the players still injured are offered healing, one dialog each, each player
/// once.
/// </summary>
public class HealPlayersManager : Singleton<HealPlayersManager>
{
	private int _open;
	private readonly HashSet<int> _offered = new HashSet<int>();

	public bool NeedToShow
	{
		get { return Injured().Count > 0; }
	}

	/// <summary>One dialog for each injured player; HEAL_DIALOGS_CLOSED when the last is closed.</summary>
	public void ShowHealDialogs()
	{
		EventManager.Instance.addEventListener(InGameEvent.DIALOG_CLOSED, OnDialogClosed);
		foreach (Player player in Injured())
		{
			_offered.Add(player.PlayerId);
			if (HealPlayerDialog.Show(player) != null)
				_open++;
		}
	}

	private void OnDialogClosed(ExtentionBehaviour.CallEventArgs args)
	{
		if (!(args.Content is HealPlayerDialog) || --_open > 0)
			return;
		EventManager.Instance.removeEventListener(InGameEvent.DIALOG_CLOSED, OnDialogClosed);
		EventManager.Instance.callEvent(InGameEvent.HEAL_DIALOGS_CLOSED);
	}

	/// <summary>The injured players not offered healing yet.</summary>
	private List<Player> Injured()
	{
		return Globals.Instance.State.Team.TeamList.FindAll(p => p.HasInjury && !_offered.Contains(p.PlayerId));
	}
}
