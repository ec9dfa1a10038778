/*
 * On Awake, fills the player grid with either the user's team or the current match opponent's
 * team, as chosen by isPlayer. In match view the grid is built in substitution mode, and in
 * team-builder mode otherwise.
 */
using Mobile11x11;
using UnityEngine;

public class BuilderGridContent : MonoBehaviour
{
    public PlayersGrid Grid;

    public bool isPlayer = true;

    void Awake()
    {
        Grid.UpdateAnchors();

        PlayerList list = isPlayer
                                ?
                                    Globals.Instance.State.Team.TeamList
                                :
                                    Globals.Instance.State.CurrentMatch.Opponent != null
                                        ?
                                            Globals.Instance.State.CurrentMatch.Opponent.TeamList
                                        :
                                            null;


        // With isPlayer false and no opponent, the list is null and no grid is built, but clip
        // softness is still applied below.
        if (list != null)
        {
            if (GameManager.Instance.CurrentState.state == eGameState.E_MATCH_VIEW)
            {
                Grid.CreateGrid(list, eGameState.E_TEAM_SUBSTITUTION);
            }
            else
            {
                Grid.CreateGrid(list, eGameState.E_TEAM_BUILDER);
            }
        }
        
        Grid.ScrollView.panel.clipSoftness = new Vector2(0.0f, 10.0f);
    }
}
