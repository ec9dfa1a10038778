/*
 * Fills a scrollable grid with one rating cell per alliance from the last fetched alliance list,
 * clearing old cells first and laying the grid out again once they are gone.
 */
using System.Collections.Generic;
using UnityEngine;

using Mobile11x11;



public class LeagueRatingContent : MonoBehaviour
{
	public UIGrid grid;
	public UIScrollView scrollView;
	public Color selectColor;	
	
	
	System.Collections.IEnumerator Start()
	{
		Transform gridTr = grid.transform;
		for (int i = 0; i < gridTr.childCount; i ++)
			Destroy(gridTr.GetChild(i).gameObject);
		grid.Reposition();
		scrollView.ResetPosition();
		
		List<AllianceInfo> alliances = Globals.Instance.State.Alliance.LastListAlliances;
		GameObject gridGo = grid.gameObject;
		for (int i = 0; i < alliances.Count; i ++)
		{
			RatingCell cell = Selravex.SelravexUtils.AddChild<RatingCell>(gridGo, GlobalVars.AllianceRatingCellPath);
			// Ranks are one-based: index 0 gets rank 1.
			cell.Init(alliances[i], i + 1, selectColor);
		}
		// Destroy removes objects only at frame end, so this second layout waits until the old
		// cells are gone.
		yield return new WaitForEndOfFrame();
		grid.Reposition();
		scrollView.ResetPosition();
	}
	
	void OnEnable()
	{
		StartCoroutine(Start());
	}
}
