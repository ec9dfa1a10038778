/*
 * Shop and pack vocabulary: label badges, pack kinds, subscription kinds, platforms, and a
 * bit-flag set of shop problems.
 */
namespace Mobile11x11 {
	public enum ePackLabelType {
		NONE,
		MOST_POPULAR,
		BEST_PRICE
	}
	
	public enum ePackType {
		CONSUMABLE,
		SUBSCRIPTION,
		THREE_KICKERS,
		TAPJOY,
		KEEPER
	}
    
    public enum eSubscriptionType {
		NONE,
		BOOSTER
	}
	
	public enum ePlatform {
		NONE,
		iOS,
		Android,
		Simulator,		
		WinPhone,
		WinStore
	}
	
	/// <summary>
	/// Each problem is one bit, so several are reported together; missing money and XP give
	/// 0x0002|0x0004 = 0x0006, and E_NONE (0) means no problem at all.
	/// </summary>
	[System.Flags]
	public enum eShopProblems {
		E_NONE = 0,
		E_DEPENDENCY_ISSUE = 0x0001,
		E_NOT_ENOUGH_RESOURCES_MONEY = 0x0002,
		E_NOT_ENOUGH_RESOURCES_XP = 0x0004,
		E_NOT_ENOUGH_BOOSTERS = 0x0008,
		E_NOT_ENOUGH_BUILDER = 0x0010,
		E_NOT_ENOUGH_SPACE_FOR_PLAYER = 0x0020,
		E_UPGRADE_NOT_FOUND = 0x0040,
		E_NOT_ENOUGH_MANAGER_LEVEL = 0x0080,
		E_NOT_ENOUGH_VIP_LEVEL = 0x0100,
		E_NOT_ENOUGH_COACH = 0x0200,
		E_NOT_ENOUGH_VETERAN = 0x0400,
		E_NOT_ENOUGH_DOCTOR = 0x0800,
		E_NOT_ENOUGH_SURGEON = 0x1000,
		E_TO_HIGH_MANAGER_LEVEL = 0x2000,
		E_NOT_ENOUGH_RESOURCES_UNION_POINTS = 0x4000
	}
}
