/*
 * Shows a player's level including bonuses, with BIG and SMALL size presets, and pulses the number
 * when the game reports that this player's training ended. The training-end listener is held from
 * Start until OnDestroy, and each matching event also rewrites the level from the bound Player.
 */
using Library11x11;
using Mobile11x11;
using Selravex.UI;
using UnityEngine;

public class PlayerLevel : MonoBehaviour
{
	public enum eType
	{
		BIG,
		SMALL
	}
	public SelravexUILabel Level;
	
	public SelravexUISprite Icon;
	
	public TweenScale Tween;
	
	public HeaderHintCreator hintCreator;
	private Player _player;
	private PlayerLevel.eType _type;
	private void Start()
	{
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_TRAINING_END, new System.Action<ExtentionBehaviour.CallEventArgs>(this.OnTrainEnd));
	}
	private void OnDestroy()
	{
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_TRAINING_END, new System.Action<ExtentionBehaviour.CallEventArgs>(this.OnTrainEnd));
	}
	public Player Player
	{
		set
		{
			this._player = value;
			this.Level.text = this._player.LevelWhisBonuses.ToString();
		}
	}
	public int Lvl
	{
		get
		{
			// Reads the level back from the label text, so int.Parse throws if the text is not a
			// plain integer.
			return int.Parse(this.Level.text);
		}
		set
		{
			this.Level.text = value.ToString();
		}
	}
	public PlayerLevel.eType Type
	{
		set
		{
			this._type = value;
			switch (this._type)
			{
			case PlayerLevel.eType.BIG:
				this.Icon.width = 90;
				this.Icon.height = 90;
				this.Level.fontSize = 48;
				return;
			case PlayerLevel.eType.SMALL:
				this.Icon.width = 76;
				this.Icon.height = 76;
				this.Level.fontSize = 42;
				return;
			default:
				return;
			}
		}
	}
	public void OnTweenEnd()
	{
		// Only the end of the forward half starts the reverse, so each training end gives one
		// out-and-back pulse.
		if (this.Tween.direction == AnimationOrTween.Direction.Forward)
		{
			this.Tween.PlayReverse();
		}
	}
	private void OnTrainEnd(ExtentionBehaviour.CallEventArgs callEventArgs)
	{
		// Events are matched by reference, so only a display bound to this exact Player object
		// reacts.
		if ((object)this._player == callEventArgs.Content)
		{
			this.Tween.PlayForward();
			this.Level.text = this._player.LevelWhisBonuses.ToString();
		}
	}
}
