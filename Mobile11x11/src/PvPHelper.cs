/*
 * Maps a team power to reward points by linear interpolation between configured (power, points)
 * pairs; pairs must be added and then sorted by power before CalcRewardPoints is used.
 */
using Selravex.Utils;
using System.Collections.Generic;
using UnityEngine;

public class PvPHelper
{
    private List<KeyValuePair<int, int>> PowerPointsParam;

    public PvPHelper()
    {
        PowerPointsParam = new List<KeyValuePair<int, int>>();
    }

    public void AddPowerPointParam(int power, int points)
    {
        PowerPointsParam.Add(new KeyValuePair<int, int>(power, points));
    }

    public void SortPowerPoints()
    {

        PowerPointsParam.Sort((a, b) => { return a.Key >= b.Key ? 1 : -1; });
    }
    /// <summary>
    /// Finds the first pair with a key of at least power and interpolates between it and the pair
    /// before it, extrapolating with the two end pairs. With (100,10) and (200,30): power 150 gives
    /// 20, and power 250 gives 40. At least two pairs with distinct keys are needed.
    /// </summary>
    public float CalcRewardPoints(int power)
    {
        int indX = PowerPointsParam.Count - 1;
        int indY = indX - 1;

        for (int i = 0; i < PowerPointsParam.Count; i++)
        {
            if (PowerPointsParam[i].Key >= power)
            {
                indY = Mathf.Max(i - 1, 0);
                indX = indY + 1;
                break;
            }
        }
        var dif = (float)(power - PowerPointsParam[indY].Key) / (float)(PowerPointsParam[indX].Key - PowerPointsParam[indY].Key);

        return Mathf.LerpUnclamped(PowerPointsParam[indY].Value, PowerPointsParam[indX].Value, dif);
    }
}
