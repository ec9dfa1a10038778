/*
 * Helper extensions for PvP code. One maps a PvP tournament stage to its time slot identifier; the
 * other checks whether a team belongs to the logged-in user.
 */
using Library11x11;
using selrizo;
using UnityEngine;

public static class PvPRestoreExtensions
{
    public static TimeNumber ToTimeNumber (this PvPState state)
    {
        switch (state) {
            case PvPState.E_STATE_QUALIFY:
                return TimeNumber.E_TIME_QUALIFY;
            case PvPState.E_STATE_WORLD_CUP_32:
                return TimeNumber.E_TIME_WORLD_CUP_1;
            case PvPState.E_STATE_WORLD_CUP_16:
                return TimeNumber.E_TIME_WORLD_CUP_2;
            case PvPState.E_STATE_WORLD_CUP_FINALS:
                return TimeNumber.E_TIME_WORLD_CUP_FINAL;
            // An unmapped stage is logged as an error and falls back to the qualifying time slot
            // instead of throwing.
            default:
                Debug.LogError("Cant convert PvPState to timeNumber!!!");
                return TimeNumber.E_TIME_QUALIFY;
        }
    }

    /// <summary>
    /// Matches the team's profile id against the user id held by the server connection.
    /// </summary>
    public static bool IsUserTeam (this Team team)
    {
        return team.profile_id == SFSllxll.Instance.UserData.UserID;
    }
}
