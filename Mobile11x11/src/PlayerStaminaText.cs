/*
 * Shows a player's stamina as a percentage over a background tinted by Utils.GetStaminaColor. The
 * display refreshes when a stamina-change event carries this same Player object.
 */
using Library11x11;
using Mobile11x11;
using Selravex.UI;

public class PlayerStaminaText : UnityEngine.MonoBehaviour
{
	public UISprite Bg;
	public SelravexUILabel StaminaLabel;
	private Player _player;
	private void Start()
	{
		EventManager.Instance.addEventListener(InGameEvent.PLAYER_STAMINA_CHANGED, new System.Action<ExtentionBehaviour.CallEventArgs>(this.UpdateData));
	}
	private void OnDestroy()
	{
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_STAMINA_CHANGED, new System.Action<ExtentionBehaviour.CallEventArgs>(this.UpdateData));
	}
	public Player Player
	{
		get
		{
			return this._player;
		}
		set
		{
			this._player = value;
			this.SetStamina(this._player.Stamina);
		}
	}
	private void SetStamina(int val)
	{
		// A stamina of 75 shows as "75%".
		this.StaminaLabel.text = val + "%";
		this.Bg.color = Utils.GetStaminaColor(val);
	}
	private void UpdateData(ExtentionBehaviour.CallEventArgs arg)
	{
		// The match is by reference, so stamina changes for other players are ignored.
		if ((object)this._player == arg.Content)
		{
			this.SetStamina(this._player.Stamina);
		}
	}
}
