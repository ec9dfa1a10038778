/// <summary>
/// List filter ids 0 to 10 in one number range, across the three groups FilterGroup names.
/// </summary>
public enum FilterType    : int {
	eAll=0, eGk, eDefence, eMidfield, eAttack,
	eAllQuests = 5, 
	eDailyQuests, 
	eAchievements, //7
	eTable, //8
	eResults, //9
	eFixtures //10
};
public enum FilterGroup    : int { Players=0, Quests, Championship };
