/*
 * Styles a quest medal. Start tints the stripes with the team's kit colours, and Init sets the
 * background colour, medal sprite and icon from a quest.
 */
using UnityEngine;
using Selravex.UI;
using Mobile11x11;
using selrizo;
using Quest = Mobile11x11.Quest;

public class QuestMedal : MonoBehaviour
{
	[SerializeField]
	private SelravexUISprite _bg;
	[SerializeField]
	private SelravexUISprite _medal;
	[SerializeField]
	private SelravexUISprite _medalIcon;
	[SerializeField]
	private SelravexUISprite _primaryStripes;
	[SerializeField]
	private SelravexUISprite _secondaryStripes;

	public SelravexUISprite Bg { get { return _bg; } }
	
	void Start()
	{
		_primaryStripes.color = Singleton<Globals>.Instance.State.Team.OriginalKit.PrimaryColor;
		_secondaryStripes.color = Singleton<Globals>.Instance.State.Team.OriginalKit.SecondaryColor;
	}

	public void Init(Quest quest)
	{
		// Paid quests take the first colour whatever their type. Unpaid daily quests take the
		// second, and all other unpaid quests take the third.
		_bg.color = quest.IsPaid ? new Color32(94, 177, 200, 255) : quest.Type == QuestType.DAILY ? new Color32(220, 220, 220, 255) : new Color32(255, 223, 144, 255);
		_medal.spriteName = quest.Type == QuestType.DAILY ? "medal" : "medal_achievement";
		_medalIcon.spriteName = quest.Icon;
	}
}
