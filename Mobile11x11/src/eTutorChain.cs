/// <summary>
/// Tutorial chain ids counted from NONE=0 in declaration order, e.g. BUILD_STADIUM is 2 and
/// MINI_PACK_PROMO is 31; adding at the end keeps earlier numbers.
/// </summary>
public enum eTutorChain
{
	NONE = 0,
	INIT_MONEY,
	BUILD_STADIUM,
	BUILD_SHOP,
	BUILD_OFFICE,
	OFFICE_ACHIEVEMENT_REWARD,
	CHOOSE_COMMAND,
	CHOOSE_FORM,
	FULLSCREEN,
	WORLD_TOUR,
	WT_FIRST_WIN,
	RESOURCES,
	BUILD_FIELD,
	TRAIN,
	ACHIEVED_REWARD,
	SUBSTITUTION,
	PVP,
	PVP_MATCH,
	TRANSFER,
	TRANSFER_BUY_SCOUT,
	TRANSFER_GIVE_BOOSTERS,
	TRANSFER_FINISH,
	CHAMPIONSHIP,
	FINISH,
	MANAGER_LEVEL,
	COLLECT_XP,
	COLLECT_MONEY,
	STARTER_PROMO,
	TACTIC_TAB,			// New Tutor Content
	ROLES_TAB,			// New Tutor Content
	STADIUM_UPGRADE,		// New Tutor Content
	MINI_PACK_PROMO
};

/// <summary>
/// A separate id set: TRANSFER here is 1, while eTutorChain.TRANSFER is 18.
/// </summary>
public enum eTutorMultiChain {
	NONE = 0,
	TRANSFER = 1
}
