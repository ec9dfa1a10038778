using System.Collections.Generic;
using Selravex;
using UnityEngine;

/// <summary>
/// A framed dialog whose contents are tabs: one tab button each above the content panel, and
/// only the selected tab's content shown. A tab may have its own title.
/// </summary>
public class MainTabsDialog : MainDialog
{
	public List<TabButton> tabButtons = new List<TabButton>();
	public List<GameObject> tabContents = new List<GameObject>();
	public int DefaultTabIndex;

	private readonly List<string> _tabTitles = new List<string>();
	private int _selectedTab = -1;

	public TM AddTabsContent<TM>(string path, string tabAlias, string titleAlias) where TM : Component
	{
		int index = tabContents.Count;
		TabButton tab = gameObject.AddChild<TabButton>(GlobalVars.DialogButtonsPath + "TabButton.prefab");
		tab.name = "Tab_" + tabAlias;
		tab.Label.Alias = tabAlias;
		tab.GetComponent<UISprite>().width = TabButtonWidth;
		tab.transform.localPosition = new Vector3(index * TabButtonWidth, 0f);
		EventDelegate.Add(tab.GetComponent<UIButton>().onClick, () => SelectTab(index));
		tabButtons.Add(tab);

		// Every tab stays active until the dialog starts and selects one, so that whoever adds a
		// tab can set it up first.
		TM content = AddContent<TM>(path);
		tabContents.Add(content.gameObject);
		_tabTitles.Add(titleAlias);
		return content;
	}

	public virtual void SelectTab(int index)
	{
		_selectedTab = index;
		for (int i = 0; i < tabContents.Count; i++)
		{
			tabContents[i].SetActive(i == index);
			tabButtons[i].Selected = i == index;
		}
		_content = tabContents[index];
		if (!string.IsNullOrEmpty(_tabTitles[index]))
		{
			Title = _tabTitles[index];
		}
	}

	/// <summary>The content preloader; alias and width are for a message over it, which this game's preloader does not show.</summary>
	public virtual void ShowContentPreloader(string alias = null, int width = 0)
	{
		base.ShowContentPreloader();
	}

	protected override void Start()
	{
		if (_selectedTab < 0 && tabContents.Count > 0)
		{
			SelectTab(DefaultTabIndex);
		}
		base.Start();
	}
}
