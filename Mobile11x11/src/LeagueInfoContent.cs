/*
 * Shows the league ladder: one node per league stage with its name, the points needed and a cup
 * sprite reflecting progress, plus an optional row of division thresholds for the current league.
 * Awake fills every stage node from the game parameters and, only when the player has a current
 * league ID other than 0, highlights that league and fills the division row. Stage nodes and
 * division slots are set up in the inspector and matched to parameter lists by index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mobile11x11;

public class LeagueInfoContent : MonoBehaviour
{
	[Serializable]
	class StageInfoContainer
	{
		public Selravex.UI.SelravexUILabel stageName;
		public UISprite selectRect;
		public UISprite cup;
		public Selravex.UI.SelravexUILabel countCups;
	}

	//Divisions
	[SerializeField, Header("Divisions")]
	GameObject divisionContainer;
	[SerializeField] Selravex.UI.SelravexUILabel leagueLabel;
	/// <summary>
	/// Slot i shows division id i + 1.
	/// </summary>
	[SerializeField] List<DivisionContainer> divisions;

	[Serializable]
	class DivisionContainer
	{
		public GameObject division;
		public UISprite background;
		public Selravex.UI.SelravexUILabel name;
		public UILabel value;
	}

	[SerializeField]
	List<StageInfoContainer> nodeList = new List<StageInfoContainer>();

	public void Awake()
	{
		var m = Globals.Instance.State.LeagueManager;
		InitLeagueStages(Globals.Instance.Parms.LeaguesInfo.Stages);

		if (m.CurrentLeagueID != 0)
		{
			SelectNode(m.CurrentLeague);
		}

		if ((m.CurrentLeagueID != 0) && divisionContainer != null)
		{
			InitDivisions(m.CurrentLeagueParam, m.CurrentDivisionParam);
		}
	}

	/// <summary>
	/// Indexes leagues by the node's position, so the parameter list needs at least as many entries
	/// as nodeList. Every selection rectangle starts hidden.
	/// </summary>
	void InitLeagueStages(List<LeagueParamsInfo.LeagueParam> leagues)
	{
		for (int i = 0; i < nodeList.Count; i++)
		{
			StageInfoContainer container = nodeList[i];
			LeagueParamsInfo.LeagueParam league = leagues[i];

			container.stageName.Alias = league.NameAlias;
			// Shows the minimum points of division 3, falling back to division 1 when the league
			// has no division 3.
			container.countCups.text = (league.GetDivisionById(3) ?? league.GetDivisionById(1)).MinimumPoints.ToString();
			container.selectRect.alpha = 0;
		}
	}

	void InitDivisions(LeagueParamsInfo.LeagueParam currentLeagueParams, LeagueParamsInfo.LeagueDivisionParam currentDivisionParam)
	{
		// A league with one division or none has no division row, so the whole container is
		// hidden.
		if (currentLeagueParams.Divisions.Count <= 1)
		{
			divisionContainer.SetActive(false);
			return;
		}

		leagueLabel.Alias = currentLeagueParams.NameAlias;

		// LeagueNumber is 1-based and leagueColors has seven entries, so league numbers 1 to 7 map
		// to a tint.
		Color32 color = leagueColors[currentLeagueParams.LeagueNumber - 1];

		for (int i = 0; i < divisions.Count; i++)
		{
			DivisionContainer container = divisions[i];
			LeagueParamsInfo.LeagueDivisionParam division = currentLeagueParams.GetDivisionById(i + 1);

			// Only the current division's background is shown, though every slot gets the league
			// tint and its minimum points.
			container.background.gameObject.SetActive((i+1) == (int)currentDivisionParam.Id);
			container.background.color = color;
			container.value.text = division.MinimumPoints.ToString();
		}
	}

	/// <summary>
	/// Index is the 1-based league number. For example, with index 3, nodes 1 and 2 get full "cup-"
	/// sprites, node 3 gets "cupGlow-3" and a visible selection rectangle, and all later nodes keep
	/// their "cupAlpha-" sprites.
	/// </summary>
	void SelectNode(int index)
	{
		for(int i = 0; i < nodeList.Count; i++)
		{
			StageInfoContainer container = nodeList[i];
			container.cup.spriteName = "cupAlpha-" + (i+1);
			container.selectRect.alpha = 0;
		}

		for (int i = 0; i < index; i++)
		{
			StageInfoContainer container = nodeList[i];
			container.cup.spriteName = "cup-" + (i+1);
		}

		nodeList[index-1].cup.spriteName = "cupGlow-" + index;
		nodeList[index - 1].selectRect.alpha = 1;
	}

	void DeselectAll()
	{
		int i = 1;
		foreach(StageInfoContainer nodeContainer in nodeList)
		{
			nodeContainer.cup.spriteName = "cupAlpha-" + i;
			nodeContainer.selectRect.alpha = 0;
			i++;
		}
	}

	/// <summary>
	/// Matches nodes by their stage alias instead of by number. If several match, the last one
	/// wins. If none match, an error is logged and every node stays faded and unselected.
	/// </summary>
	void SelectNode(string name)
	{
		int i = 1;
		int index = -1;
		foreach (StageInfoContainer nodeContainer in nodeList)
		{
			nodeContainer.cup.spriteName = "cupAlpha-" + i;
			nodeContainer.selectRect.alpha = 0;

			if (nodeContainer.stageName.Alias.Equals(name))
			{
				index = i - 1;
			}
			i++;
		}

		if (index == -1)
		{
			Debug.LogError("index == -1");
			return;
		}

		for (int j = 0; j < index; j++)
		{
			StageInfoContainer container = nodeList[j];
			container.cup.spriteName = "cup-" + (j+1);
		}
		nodeList[index].cup.spriteName = "cupGlow-" + (index + 1);
		nodeList[index].selectRect.alpha = 1;
	}

	private static readonly Color32[] leagueColors =
	{
		new Color32(185, 219, 149,  255),
		new Color32(242, 158, 98,   255),
		new Color32(173, 173, 173,  255),
		new Color32(232, 204, 92,   255),
		new Color32(140, 194, 249,  255),
		new Color32(218, 166, 235,  255),
		new Color32(248, 164, 145,  255)
	};
}
