/*
 * Fills the hall-of-fame shelf when it starts. It adds one cell per tournament whose cup is not
 * hidden, adds decorative stripe rows sized from the tournament count, and pins the grid to the
 * left edge of the view. If any listed cup has been won, a coroutine waits for the end of the
 * frame and springs the scroll view toward a won cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mobile11x11;

public class HallOfFameContent : MonoBehaviour
{
    [SerializeField]
    UIScrollView _scrollView;
    [SerializeField]
    UIGrid _grid;
    [SerializeField]
    UIGrid _shelfStripesGrid;
    [SerializeField]
    UIGrid _smallStripesGrid;
    [SerializeField]
    GameObject _shelfStripe;
    [SerializeField]
    GameObject _smallStripe;

    void Start()
    {
        List<PvPTournamentParamItem> tours = Singleton<Globals>.Instance.Parms.PvPTournamentParams.PvpTourItems;

        // This is reassigned for every won cup in list order. After the loop it holds the last won
        // cup shown, or null when no cup is won.
        HallOfFameCell firstCell = null;

        foreach (var tour in tours)
        {
            if (tour.HideCup())
                continue;

            int cupsCount = Singleton<Globals>.Instance.State.PvPTournamentManager.GetWonCountById(tour.id);

            HallOfFameCell cell = Selravex.SelravexUtils.AddChild<HallOfFameCell>(_grid.gameObject, GlobalVars.HallOfFameCellPath);
            cell.Init(tour);

            if (cupsCount > 0)
                firstCell = cell;
        }

        // Passes the full list count, so hidden tours are counted too.
        CreateStripes(tours.Count);

        Vector3 pos = _grid.transform.localPosition;
        // Puts the first column's center half a cell inside the view's left edge. For example, an
        // 800-wide view with 100-wide cells gives minX = -350. The z coordinate is reset to 0.
        float minX = -_scrollView.panel.GetViewSize().x / 2f + _grid.cellWidth / 2f;
        _grid.transform.localPosition = new Vector3(minX, pos.y);

        if (firstCell != null)
            StartCoroutine(TweenScrollToObjectCoroutine(firstCell.gameObject));
    }

    IEnumerator TweenScrollToObjectCoroutine(GameObject go)
    {
        // The scroll waits for the end of the frame, so it reads the cell position after this
        // frame's updates of the newly added cells.
        yield return new WaitForEndOfFrame();
        TweenScrollToObject(go);
    }

    void TweenScrollToObject(GameObject go)
    {
        float objX = go.transform.localPosition.x;

        // The width assumes two cells per column: 7 cells of width 100 give ceil(3.5) * 100 = 400.
        float gridWidth = Mathf.CeilToInt(_grid.GetChildList().Count / 2f) * _grid.cellWidth;
        float distFromCenter = _scrollView.panel.width / 2f - _grid.cellWidth / 2f;
        float newX = objX - distFromCenter;

        // A cell that is already on the first screen leaves the scroll as it is. Example: panel
        // width 300 and cell width 100 give distFromCenter 100. An objX of 400 gives newX 300,
        // which is clamped to 400 - 300 = 100, so the view springs to x = -100.
        if (newX < 0)
            return;

        float maxDist = gridWidth - _scrollView.panel.width;
        newX = Mathf.Clamp(newX, 0, maxDist);

        Vector3 endPosition = new Vector3(-newX, 0, 0);
        SpringPosition.Begin(_scrollView.gameObject, endPosition, 10);
    }

    void CreateStripes(int toursCount)
    {
        // These counts use integer division. For example, 14 tours give 8 shelf stripes and 140 /
        // 9 - 1 = 14 small stripes. Zero tours give a small count of -1, so that loop does not
        // run.
        int shelfStripesCount = toursCount * 4 / 7;
        for (int i = 0; i < shelfStripesCount; i++)
        {
            GameObject go = Instantiate(_shelfStripe) as GameObject;
            go.gameObject.transform.parent = _shelfStripesGrid.transform;
            go.gameObject.transform.localScale = Vector3.one;
        }
        _shelfStripesGrid.Reposition();

        int smallStripesCount = toursCount * 10 / 9 - 1;
        for (int i = 0; i < smallStripesCount; i++)
        {
            GameObject go = Instantiate(_smallStripe) as GameObject;
            go.gameObject.transform.parent = _smallStripesGrid.transform;
            go.gameObject.transform.localScale = Vector3.one;
        }
        _smallStripesGrid.Reposition();
    }
}
