/// <summary>
/// Names the building-related actions a button can trigger, from construction and collection to
/// guild screens.
/// </summary>
public enum BuildingButtonType
{
	Build,
	Upgrade,
	Transfer,
	FinishNow,
	Kit,
	Tactics,
	CollectMoney,
	CollectExp,
	CollectUnionPoint,
	Specialists,
	MasterClass,
	CreateGuild,
	AdminGuild,
	MyGuild,
	JoinTheGuild,
	HallOfFame,
}
