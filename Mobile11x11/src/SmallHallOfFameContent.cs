/*
 * Builds a compact trophy shelf for a given set of tournament ids. It adds one small cell per
 * tournament in the parameter list, open only when its id is in the given list. It then adds
 * stripe rows and applies the same left-edge grid placement as the full hall of fame. Unlike that
 * shelf, it hides no cup and does not scroll.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mobile11x11;

public class SmallHallOfFameContent : MonoBehaviour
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


    /// <summary>
    /// An empty id list draws every cup faded. Contains does a linear scan of the id list for each
    /// tour.
    /// </summary>
    public void init(List<int> touar_ids)
    {
        List<PvPTournamentParamItem> tours = Singleton<Globals>.Instance.Parms.PvPTournamentParams.PvpTourItems;

        foreach (var tour in tours)
        {
            HallOfFameCell cell = Selravex.SelravexUtils.AddChild<HallOfFameCell>(_grid.gameObject, GlobalVars.SmallHallOfFameCell);
            cell.Init(tour.id, touar_ids.Contains(tour.id));
        }

        CreateStripes(tours.Count);

        Vector3 pos = _grid.transform.localPosition;
        float minX = -_scrollView.panel.GetViewSize().x / 2f + _grid.cellWidth / 2f;
        _grid.transform.localPosition = new Vector3(minX, pos.y);
    }

    void CreateStripes(int toursCount)
    {
        // Uses the same formulas as the full shelf: 9 tours give 36 / 7 = 5 shelf stripes and 90 /
        // 9 - 1 = 9 small stripes.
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
