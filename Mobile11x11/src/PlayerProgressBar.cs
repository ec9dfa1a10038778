/*
 * Shows one skill of a player as a label, a number and a bar filled out of MAX_SKILL. SetData
 * stores the player and the skill kind and then fills the bar. UpdateData refreshes from the
 * stored player, so it must come after SetData or _player is null.
 */
using Mobile11x11;
using Selravex.UI;
using UnityEngine;
using Skill = Library11x11.Skill;

/// <summary>
/// One skill of a player as a named bar: the skill's value out of MAX_SKILL.
/// </summary>
public class PlayerProgressBar : MonoBehaviour
{
	public enum ValueType
	{
		Tackling,
		Passing,
		Athleticism,
		Shooting,
		Technical,
		OneOnOne,
		Reaction,
		GkTechnical,
		Positioning,
	}

	public const int MAX_SKILL = 100;

	public SelravexUILabel NameLabel;
	public SelravexUILabel ValueLabel;
	public ProgressBar Bar;

	private Player _player;

	public ValueType Type { get; private set; }

	public int Width
	{
		get { return Bar.foregroundWidget.width; }
		set { Bar.foregroundWidget.width = value; }
	}

	public void SetData(Player player, ValueType type)
	{
		_player = player;
		Type = type;
		// For example, GkTechnical gives the alias skill_gktechnical.
		NameLabel.Alias = "skill_" + type.ToString().ToLowerInvariant();
		UpdateData();
	}

	public void UpdateData()
	{
		int value = _player.getSkill(ToSkill(Type));
		ValueLabel.text = value.ToString();
		Bar.EndValue = MAX_SKILL;
		Bar.CurrentValue = value;
	}

	public static Skill ToSkill(ValueType type)
	{
		// Matches by exact name, so every ValueType name must also be a Skill name, or Enum.Parse
		// throws ArgumentException.
		return (Skill)System.Enum.Parse(typeof(Skill), type.ToString());
	}
}
