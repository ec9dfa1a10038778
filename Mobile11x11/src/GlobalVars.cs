/*
 * Gathers in one place the resource paths that views, sounds, textures and fonts are loaded by.
 * View paths join the shared Prefabs folder to a file name. The joining happens at compile time,
 * so each one stays a true C# constant, usable wherever a constant is required. Folder paths end
 * in a slash so the caller can append a name, and sound and font paths are written without an
 * extension. Fonts are looked up through GlobalLoad on every read, and the class ends with two
 * numeric ids.
 */
using UnityEngine;

/// <summary>
/// Where the game's views, sounds, fonts and pictures are found. A view's path ends in the name
/// of its prefab; the UI makes the view by that name.
/// </summary>
public static class GlobalVars
{
	/// <summary>
	/// Every view path below begins with this folder, so moving the views means changing only this
	/// constant. For example, "Prefabs/UI/" + "BaseHint.prefab" becomes
	/// "Prefabs/UI/BaseHint.prefab".
	/// </summary>
	private const string Prefabs = "Prefabs/UI/";

	/// <summary>
	/// Each view constant is its prefab's file name under Prefabs. Renaming a prefab without
	/// changing its constant leaves callers pointing at a file that is not there.
	/// </summary>
	public const string AllianceGridFilterButton = Prefabs + "AllianceGridFilterButton.prefab";
	public const string AllianceLogoPath = Prefabs + "AllianceLogo.prefab";
	public const string AllianceLogosListPath = Prefabs + "AllianceLogosList.prefab";
	public const string AllianceMembersContentPath = Prefabs + "AllianceMembersContent.prefab";
	public const string AllianceProfileContentPath = Prefabs + "AllianceProfileContent.prefab";
	public const string AllianceProfileUserCellPath = Prefabs + "AllianceProfileUserCell.prefab";
	public const string AllianceRatingCellPath = Prefabs + "AllianceRatingCell.prefab";
	public const string AllianceRequestsContentPath = Prefabs + "AllianceRequestsContent.prefab";
	public const string AllianceSelectRoleContentPath = Prefabs + "AllianceSelectRoleContent.prefab";
	public const string AllianceSettingsContentPath = Prefabs + "AllianceSettingsContent.prefab";
	public const string AllianceUserCellPath = Prefabs + "AllianceUserCell.prefab";
	public const string BaseHintPath = Prefabs + "BaseHint.prefab";
	public const string BuilderContentPath = Prefabs + "BuilderContent.prefab";
	public const string BuildingImageBoxPath = Prefabs + "BuildingImageBox.prefab";
	public const string BuildingImagePath = Prefabs + "BuildingImage.prefab";
	public const string ChatAdsRowPath = Prefabs + "ChatAdsRow.prefab";
	public const string ChatEventRowPath = Prefabs + "ChatEventRow.prefab";
	public const string ChatMessageRowPath = Prefabs + "ChatMessageRow.prefab";
	public const string ColorItemPath = Prefabs + "ColorItem.prefab";
	public const string ColorPickerPath = Prefabs + "ColorPicker.prefab";
	public const string ChooseCommandContentPath = Prefabs + "ChooseCommandContent.prefab";
	public const string CurrentLeagueInfoContentPath = Prefabs + "CurrentLeagueInfoContent.prefab";
	public const string FlagCellPath = Prefabs + "FlagCell.prefab";
	public const string HallOfFameCellPath = Prefabs + "HallOfFameCell.prefab";
	public const string HallOfFameContentPath = Prefabs + "HallOfFameContent.prefab";
	public const string HeaderCellPath = Prefabs + "HeaderCell.prefab";
	public const string HeaderHintContentPath = Prefabs + "HeaderHintContent.prefab";
	public const string HeaderHintPath = Prefabs + "HeaderHint.prefab";
	public const string InsufficientSpecContentPath = Prefabs + "InsufficientSpecContent.prefab";
	public const string LeagueFinishContentPath = Prefabs + "LeagueFinishContent.prefab";
	public const string LeagueInfoContentPath = Prefabs + "LeagueInfoContent.prefab";
	public const string LeagueRatingContentPath = Prefabs + "LeagueRatingContent.prefab";
	public const string LeagueUpContentPath = Prefabs + "LeagueUpContent.prefab";
	public const string MatchPlayerRowPath = Prefabs + "MatchPlayerRow.prefab";
	public const string MatchResultContentPath = Prefabs + "MatchResultContent.prefab";
	public const string MatchStatisticContentPath = Prefabs + "MatchStatisticContent.prefab";
	public const string MaxPlayerSlotsContentPath = Prefabs + "MaxPlayerSlotsContent.prefab";
	public const string MyLeagueListContentPath = Prefabs + "MyLeagueListContent.prefab";
	public const string MyLeagueUserCellPath = Prefabs + "MyLeagueUserCell.prefab";
	public const string NewsContentPath = Prefabs + "NewsContent.prefab";
	public const string NotEnoughResourcesContentPath = Prefabs + "NotEnoughResourcesContent.prefab";
	public const string NotEnoughVipContentPath = Prefabs + "NotEnoughVipContent.prefab";
	public const string NotificationCntrPath = Prefabs + "NotificationCntr.prefab";
	public const string PaymentItemPath = Prefabs + "PaymentItem.prefab";
	public const string PaymentsContentPath = Prefabs + "PaymentsContent.prefab";
	public const string PerkIconBigPath = Prefabs + "PerkIconBig.prefab";
	public const string PlayerAvatarBigPath = Prefabs + "PlayerAvatarBig.prefab";
	public const string PlayerAvatarPromoPath = Prefabs + "PlayerAvatarPromo.prefab";
	public const string PlayerAvatarSmallPath = Prefabs + "PlayerAvatarSmall.prefab";
	public const string PlayerFlagBigPath = Prefabs + "PlayerFlagBig.prefab";
	public const string PlayerHintContentPath = Prefabs + "PlayerHintContent.prefab";
	public const string PlayerLevelCellPath = Prefabs + "PlayerLevelCell.prefab";
	public const string PlayerLevelPath = Prefabs + "PlayerLevel.prefab";
	public const string PlayerNameCellPath = Prefabs + "PlayerNameCell.prefab";
	public const string PlayerPerksPath = Prefabs + "PlayerPerks.prefab";
	public const string PlayerPositionBigPath = Prefabs + "PlayerPositionBig.prefab";
	public const string PlayerProfileAvatarPath = Prefabs + "PlayerProfileAvatar.prefab";
	public const string PlayerProfileContentPath = Prefabs + "PlayerProfileContent.prefab";
	public const string PlayerProfileShortContentPath = Prefabs + "PlayerProfileShortContent.prefab";
	public const string PlayerProgressBarPath = Prefabs + "PlayerProgressBar.prefab";
	public const string PlayerTalentBigPath = Prefabs + "PlayerTalentBig.prefab";
	public const string PlayersGridBigCellPath = Prefabs + "PlayersGridBigCell.prefab";
	public const string PlayersGridPath = Prefabs + "PlayersGrid.prefab";
	public const string PlayersGridSmallCellPath = Prefabs + "PlayersGridSmallCell.prefab";
	public const string PlusButtonPath = Prefabs + "PlusButton.prefab";
	public const string PromoEuro2016ContentPath = Prefabs + "PromoEuro2016Content.prefab";
	public const string PromoIconPath = Prefabs + "PromoIcon.prefab";
	public const string PromoMiniPackContentPath = Prefabs + "PromoMiniPackContent.prefab";
	public const string PromoNewyearDoubleBoostersPath = Prefabs + "PromoNewyearDoubleBoosters.prefab";
	public const string PvPPlayerProfileContentPath = Prefabs + "PvPPlayerProfileContent.prefab";
	public const string PvPUserTeamListContentPath = Prefabs + "PvPUserTeamListContent.prefab";
	public const string ReconnectContentPath = Prefabs + "ReconnectContent.prefab";
	public const string ReplayRowPath = Prefabs + "ReplayRow.prefab";
	public const string ReplaysDialogContentPath = Prefabs + "ReplaysDialogContent.prefab";
	public const string RolePlayerCellPath = Prefabs + "RolePlayerCell.prefab";
	public const string ShirtCellPath = Prefabs + "ShirtCell.prefab";
	public const string SmallHallOfFameCell = Prefabs + "SmallHallOfFameCell.prefab";
	public const string SmallHallOfFameContentPath = Prefabs + "SmallHallOfFameContent.prefab";
	public const string StitchPath = Prefabs + "Stitch.prefab";
	public const string SubscriptionBoughtContentPath = Prefabs + "SubscriptionBoughtContent.prefab";
	public const string TableHeaderPath = Prefabs + "TableHeader.prefab";
	public const string TableRowPath = Prefabs + "TableRow.prefab";
	public const string TeamProfileContentPath = Prefabs + "TeamProfileContent.prefab";
	public const string TournamentPairItemPath = Prefabs + "TournamentPairItem.prefab";
	public const string TeamsInfoPath = Prefabs + "TeamsInfo.prefab";
	public const string TechIssueContentPath = Prefabs + "TechIssueContent.prefab";
	public const string TextCellPath = Prefabs + "TextCell.prefab";
	public const string TransferContentPath = Prefabs + "TransferContent.prefab";
	public const string TransferDiscountLabelPath = Prefabs + "TransferDiscountLabel.prefab";
	public const string TransferSaleContentPath = Prefabs + "TransferSaleContent.prefab";
	public const string UserValuesPath = Prefabs + "UserValues.prefab";

	/// <summary>Folders: the name of the view or picture follows.</summary>
	public const string DialogButtonsPath = Prefabs + "DialogButtons/";
	/// <summary>
	/// PromoPlayerCellPath and Promo3PlayersContentPath hold the same folder, so the name the
	/// caller appends is what picks the view.
	/// </summary>
	public const string PromoPlayerCellPath = Prefabs + "Promo/";
	public const string Promo3PlayersContentPath = Prefabs + "Promo/";
	/// <summary>
	/// Texture folders sit at the resource root, outside Prefabs, and take a picture's name after
	/// the slash.
	/// </summary>
	public const string HallOfFameTexturesPath = "Textures/HallOfFame/";
	public const string TutorialTexturesPath = "Textures/Tutorial/";

	/// <summary>
	/// Sound paths are relative to the resource root, have no extension, and each names one clip.
	/// </summary>
	public const string SoundButtonClick = "Sounds/button_click";
	public const string SoundCloseClick = "Sounds/close_click";
	public const string SoundError = "Sounds/error";
	public const string SoundPopupWindow = "Sounds/popup_window";
	public const string SoundDialogOpen = "Sounds/dialog_open";
	public const string SoundConstructionComplete = "Sounds/construction_complete";
	public const string SoundTrainingComplete = "Sounds/training_complete";

	/// <summary>
	/// Each read calls GlobalLoad.Get again rather than keeping the Font in this class.
	/// </summary>
	public static Font TahomaFont { get { return GlobalLoad.Get<Font>("Fonts/Tahoma"); } }
	public static Font TahomaBoldFont { get { return GlobalLoad.Get<Font>("Fonts/TahomaBold"); } }

	/// <summary>Shirts from this id on are VIP kits.</summary>
	public const int FirstVipShirtID = 100;
	public const int NewZealandCountryID = 110;
}
