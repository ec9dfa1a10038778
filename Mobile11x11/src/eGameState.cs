/// <summary>
/// Loading stages (auth, bundle download, CDN access, parameter load, lobby choice, init) and
/// screens in one enum; values follow declaration order from E_UNDEFINED=0, so inserting a member
/// shifts every later one.
/// </summary>
public enum eGameState {
    E_UNDEFINED,
    E_START,
    E_PLATFORM_AUTH,
    E_BUNDLE_DOWNLOAD,
    E_CDN_ACCESS,
    E_LOAD_PARAMETERS,
    E_CHOOSE_LOBBY,
    E_LOADING,
    E_INIT,
    E_RESTORE_MATCH,
    E_MAIN_SCREEN,
    E_MATCH_VIEW,
    E_TEAM_BUILDER,
    E_TEAM_TACTICS,
    E_TEAM_SUBSTITUTION,
    E_PLAYER_LIST,
    E_TRANSFER,
    E_PAYMENT,
    E_UPGRADE_DIALOG,
    E_WORLD_TOUR,
    E_WT_ZONE,
    E_WT_SUBZONE,
    E_WT_TOURNMENT,
    E_PVP_LEAGUE,
    E_CHAMPIONSHIP,
    E_CHAMPIONSHIP_REPLAY,
    E_TEST_SCENE,
    E_REPLAY_VIEW,
    E_MASTERCLASS,
    E_MATCH_CENTRE,
    #region Pvp_new
    E_PVP_TOURS_LIST,
    E_PVP_TOURNMENT,
    E_PVP_TOURNMENT_SCHEDULE,
    #endregion
}
