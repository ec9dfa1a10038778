using Mobile11x11;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// A hint's content for a player: name, level and stamina, refreshed before the hint shows.
/// </summary>
public class PlayerHintContent : MonoBehaviour
{
	public SelravexUILabel NameLabel;
	public SelravexUILabel LevelLabel;
	public SelravexUILabel StaminaLabel;

	private Player _player;

	public void SetData(Player player)
	{
		_player = player;
		UpdateTable();
	}

	public void UpdateTable()
	{
		NameLabel.text = _player.FirstName + " " + _player.LastName;
		LevelLabel.text = _player.LevelWhisBonuses.ToString();
		StaminaLabel.text = _player.Stamina + "%";
	}
}
