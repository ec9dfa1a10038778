/*
 * Fills one leaderboard row from a RatingPlayer by copying its position, team name, level and
 * rating into labels, choosing a background sprite for places one to three, and switching on one
 * of three rating-change indicators. RatingPlayer only holds the values passed to its constructor.
 * Init only switches indicators on, so it relies on the row prefab starting with all three
 * inactive.
 */
using UnityEngine;
using Selravex.UI;


public class RatingRow : MonoBehaviour
{
  public SelravexUILabel rowNumberLbl;
  public SelravexUILabel nameLbl;
  public SelravexUILabel lvlLbl;
  public SelravexUILabel ratingLbl;
  public UISprite posBgSpr;
  public GameObject upArrow;
  public GameObject downArrow;
  public GameObject nullDiff;
  string firsPlaceSprName = "gold";
  string secondPlaceSprName = "silver";
  string thirdPlaceSprName = "bronze";
  string elsePlaceSprName = "else_bg";
  public void Init(RatingPlayer _player)
  {
    rowNumberLbl.text    =  _player.numberInTop.ToString();
    nameLbl.text         =  _player.teamName;
    lvlLbl.text          =  _player.lvl.ToString();
    ratingLbl.text       =  _player.rating.ToString();

    // Places 1, 2 and 3 get the gold, silver and bronze sprites; any other number, including 0 or
    // a negative, gets the plain background.
    if (_player.numberInTop == 1)
      posBgSpr.spriteName = firsPlaceSprName;
    else if (_player.numberInTop == 2)
      posBgSpr.spriteName = secondPlaceSprName;
    else if (_player.numberInTop == 3)
      posBgSpr.spriteName = thirdPlaceSprName;
    else posBgSpr.spriteName = elsePlaceSprName;
    
    if (_player.diff == 0)
      nullDiff.SetActive(true);
    else if (_player.diff > 0)
    {
      upArrow.SetActive(true);
      // int.ToString adds no sign to positive numbers, so the plus is prepended here: a diff of 3
      // shows "+3", while a diff of -2 already shows "-2" below.
      upArrow.GetComponentInChildren<SelravexUILabel>().text = "+" + _player.diff.ToString();
    }
    else if (_player.diff < 0)
    {
      downArrow.SetActive(true);
      downArrow.GetComponentInChildren<SelravexUILabel>().text = _player.diff.ToString();
    }
  }
}
public class RatingPlayer
{
  public int rating;
  public int lvl;
  public int numberInTop;
  public string teamName;
  public int diff;
  /// <summary>
  /// The argument order differs from the field order: the name comes third and the position in the
  /// top comes last.
  /// </summary>
  public RatingPlayer(int _rating, int _lvl, string _name, int _diff, int topNumber)
  {
    rating = _rating;
    lvl = _lvl;
    teamName = _name;
    diff = _diff;
    numberInTop = topNumber;
  }
}
