/*
 * Lets the player cycle the team's three tactic settings on a working copy, and applies them on
 * save. Awake copies the team's tactic and wires each button to advance its own setting and redraw
 * all three labels. OnSave compares the copy to the team's tactic. Only if something differs does
 * it store the copy on the team and send it to the server. BlockChange disables the buttons but
 * leaves OnSave working.
 */
using System;
using Library11x11;
using Mobile11x11;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// The builder's tactics tab: the general tactic, the attack style and the tackling style, each a
/// button that steps to the next choice. The team takes them, and the server gets them, on save.
/// </summary>
public class BuilderTactics : MonoBehaviour
{
	[SerializeField]
	private UIButton _generalTactic;
	[SerializeField]
	private UIButton _attackStyle;
	[SerializeField]
	private UIButton _tacklingStyle;

	private Tactic _tactic;

	private void Awake()
	{
		Tactic team = Globals.Instance.State.Team.Tactic;
		// A separate Tactic, so clicks don't touch the team's tactic until OnSave.
		_tactic = new Tactic { GeneralTactic = team.GeneralTactic, AttackStyle = team.AttackStyle, TacklingStyle = team.TacklingStyle };
		EventDelegate.Add(_generalTactic.onClick, () => { _tactic.GeneralTactic = Next(_tactic.GeneralTactic); Show(); });
		EventDelegate.Add(_attackStyle.onClick, () => { _tactic.AttackStyle = Next(_tactic.AttackStyle); Show(); });
		EventDelegate.Add(_tacklingStyle.onClick, () => { _tactic.TacklingStyle = Next(_tactic.TacklingStyle); Show(); });
		Show();
	}

	private static T Next<T>(T value)
	{
		T[] values = (T[])Enum.GetValues(typeof(T));
		// Steps to the next value in Enum.GetValues order (by underlying value), wrapping around.
		// With values A, B, C, Next(C) gives index (2 + 1) % 3 = 0, which is A. A value not
		// defined in the enum has index -1 and gives the first value.
		return values[(Array.IndexOf(values, value) + 1) % values.Length];
	}

	private void Show()
	{
		Label(_generalTactic).text = Quest.GetTacticName((long)_tactic.GeneralTactic);
		Label(_attackStyle).text = Quest.GetTacticName((long)_tactic.AttackStyle);
		Label(_tacklingStyle).text = Quest.GetTacticName((long)_tactic.TacklingStyle);
	}

	private static SelravexUILabel Label(UIButton button)
	{
		// Takes the first SelravexUILabel found on the button or its children.
		return button.GetComponentInChildren<SelravexUILabel>();
	}

	public void OnSave()
	{
		Tactic team = Globals.Instance.State.Team.Tactic;
		// When all three settings match, nothing is assigned and nothing is sent.
		if (team.GeneralTactic == _tactic.GeneralTactic && team.AttackStyle == _tactic.AttackStyle && team.TacklingStyle == _tactic.TacklingStyle)
			return;
		Globals.Instance.State.Team.Tactic = _tactic;
		SFSllxll.Instance.UpdateTactics(_tactic);
	}

	public void BlockChange()
	{
		_generalTactic.isEnabled = false;
		_attackStyle.isEnabled = false;
		_tacklingStyle.isEnabled = false;
	}
}
