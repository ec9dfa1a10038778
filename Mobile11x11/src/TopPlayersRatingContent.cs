/*
 * Init builds fourteen RatingPlayer entries with random values and adds a RatingRow prefab
 * instance under the grid for each. OnEnable finds the grid if it isn't assigned, repositions it
 * and resets the scroll view.
 */
using System.Collections.Generic;
using UnityEngine;

public class TopPlayersRatingContent : MonoBehaviour
{
  [SerializeField]
  private GameObject _grid;

  [SerializeField]
  private GameObject RatingRow;

  void OnEnable ()
  {
    if (_grid == null)
      _grid = GetComponentInChildren<UIGrid>().gameObject;
    _grid.GetComponent<UIGrid>().Reposition();
    _grid.GetComponentInParent<UIScrollView>().ResetPosition();
  }

  public void Init()
  {
    List<RatingPlayer> topPlayers = new List<RatingPlayer>();
    
    // Positions run from 1 to 14. Random.Range excludes its integer maximum, so ratings fall in 50
    // to 1499, levels in 2 to 98 and diffs in -5 to 5.
    for (int i = 1; i < 15; i++)
    {
      topPlayers.Add(new RatingPlayer(Random.Range(50, 1500), Random.Range(2, 99), "Vasilii Vasia Vasilievich", Random.Range(-5, 6), i));
    }
    
    // Indexes 0 to 13 cover the fourteen entries built above.
    for (int i = 0; i < 14; i++)
    {
      GameObject ratingRow = NGUITools.AddChild(_grid, this.RatingRow);
      ratingRow.GetComponent<RatingRow>().Init(topPlayers[i]);
    }
  }
}
