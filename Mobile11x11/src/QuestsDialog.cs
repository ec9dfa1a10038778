using Mobile11x11;

/// <summary>
/// The daily quests and the achievements, each with its localized title, progress and
/// reward; a paid quest slot is bought at its price.
/// </summary>
public class QuestsDialog : ListDialog
{
	public static QuestsDialog Show()
	{
		return Open<QuestsDialog>("quests_dialog");
	}

	/// <summary>A paid quest bought shows at once, with the next one's price.</summary>
	protected override void Awake()
	{
		base.Awake();
		RedrawOn(InGameEvent.QUEST_UPDATE);
	}

	protected override void Fill()
	{
		Title = "quests_title";
		Quests quests = Globals.Instance.State.Quests;
		foreach (Quest quest in quests.ActiveDailyQuests)
			AddQuest(quest);
		foreach (Quest quest in quests.ActiveAchievementQuests)
			AddQuest(quest);
		if (quests.IsPaidQuestsAvailable())
			AddRow(Localization.Format("quests_buy_paid", quests.GetCurrentPaidQuestPrice()), () => SFSllxll.Instance.Send("PurchaseQuest"));
	}

	private void AddQuest(Quest quest)
	{
		string title = Localization.Format(quest.Name, quest.NameReplacement ?? new object[0]);
		AddRow(string.Format("{0}  {1}/{2}  {3} {4}", title, quest.CurrentProgress, quest.TotalProgress, quest.RewardBoosters, quest.RewardMoney), null);
	}
}
