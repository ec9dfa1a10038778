/*
 * Opens a player profile dialog whose content depends on the profile type: a short layout for
 * opponents and the full layout otherwise. Show builds the content first, then puts the name and a
 * flag into the title, then passes the type and player to the content. Transfer views close when
 * the player is bought, and squad-list views close when the player is sold. Destroying the dialog
 * notifies the tutorial controller, and showing it fires the tutorial's player-profile trigger.
 */
using Library11x11;
using Mobile11x11;
using Selravex.UI;

public class PlayerProfileDialog : MainDialog
{
	private PlayerProfileContent _playerProfileContent;
	public float FlagOffset = 25f;

	public static void Show(PlayerProfileContent.ProfileType type, Player player)
	{
		PlayerProfileDialog playerProfileDialog = SelravexUIRoot.Instance.Mount<PlayerProfileDialog>("player_profile_dialog", null);
		if (playerProfileDialog != null)
		{
			// InitContent must run first, since it creates _playerProfileContent, which the
			// following lines use.
			playerProfileDialog.InitContent(type);
			playerProfileDialog.UpdateTitle(player);
			playerProfileDialog._playerProfileContent.Type = type;
			playerProfileDialog._playerProfileContent.Player = player;
			switch (type)
			{
			case PlayerProfileContent.ProfileType.Transfer:
				EventManager.Instance.addEventListener(InGameEvent.PLAYER_BOUGHT, new System.Action<ExtentionBehaviour.CallEventArgs>(playerProfileDialog.OnPlayerBought));
				break;
			case PlayerProfileContent.ProfileType.PlayersList:
				EventManager.Instance.addEventListener(InGameEvent.PLAYER_SOLD, new System.Action<ExtentionBehaviour.CallEventArgs>(playerProfileDialog.OnPlayerSold));
				break;
			}
		}
	}
	protected override void Awake()
	{
		base.Awake();
	}
	public void InitContent(PlayerProfileContent.ProfileType type)
	{
		this.CreateDialog();
		this.infoMenuAlias.Add("menu_player");
		if (type == PlayerProfileContent.ProfileType.Opponent)
		{
			this._playerProfileContent = this.AddContent<PlayerProfileContent>(GlobalVars.PlayerProfileShortContentPath);
			// The padding values differ between the short opponent layout and the full layout.
			this.SetContentPad(25, 40, 50, 40);
		}
		else
		{
			this._playerProfileContent = this.AddContent<PlayerProfileContent>(GlobalVars.PlayerProfileContentPath);
			this.SetContentPad(15, 40, 55, 40);
		}
		this._playerProfileContent.Dialog = this;
		this.dialogScript.InfoBtn.gameObject.SetActive(true);
	}
	private void UpdateTitle(Player player)
	{
		this.TitleText = player.FirstName + " " + player.LastName;
		FlagCell flagCell = Selravex.SelravexUtils.AddChild<FlagCell>(this.TitleLabel.gameObject, GlobalVars.FlagCellPath);
		flagCell.Data = player;
		UnityEngine.Vector3 localPosition = new UnityEngine.Vector3(0f, 0f, 1f);
		// The flag sits to the left of the centred title: with a title 200 wide, a flag 40 wide
		// and the default offset of 25, x = -(100 + 40 + 25) = -165.
		localPosition.x = -(this.TitleLabel.width * 0.5f + (float)flagCell.FlagSprite.width + this.FlagOffset);
		flagCell.transform.localPosition = localPosition;
		UnityEngine.BoxCollider component = flagCell.GetComponentInChildren<UnityEngine.BoxCollider>();
		// Setting the centre to half the collider's width makes the collider extend from the
		// cell's origin to its full width, rather than around the origin.
		component.center = new UnityEngine.Vector2(component.size.x / 2f, component.center.y);
		localPosition = this.TitleLabel.transform.localPosition;
		// The title moves right by half of the flag width plus the offset, 32.5 in the example
		// above, so the title and flag stay centred together.
		localPosition.x += ((float)flagCell.FlagSprite.width + this.FlagOffset) * 0.5f;
		this.TitleLabel.transform.localPosition = localPosition;
	}
	private void OnPlayerBought(ExtentionBehaviour.CallEventArgs callEventArgs)
	{
		this.DestroyDialog(null);
	}
	private void OnPlayerSold(ExtentionBehaviour.CallEventArgs callEventArgs)
	{
		this.DestroyDialog(null);
	}
	protected override void OnDestroy()
	{
		base.OnDestroy();
		// Both listeners are removed whatever type Show subscribed for.
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_BOUGHT, new System.Action<ExtentionBehaviour.CallEventArgs>(this.OnPlayerBought));
		EventManager.Instance.removeEventListener(InGameEvent.PLAYER_SOLD, new System.Action<ExtentionBehaviour.CallEventArgs>(this.OnPlayerSold));
		MonoBehaviourSingleton<TutorialController>.Instance.PlayerProfileClosed();
	}
	protected override void OnShow()
	{
		base.OnShow();
		MonoBehaviourSingleton<TutorialController>.Instance.OnTrigger(eTutorTrigger.PLAYER_PROFILE);
	}
}
