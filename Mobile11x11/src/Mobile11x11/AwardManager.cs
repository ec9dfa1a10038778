/*
 * Computes match rewards from global game state. CalcAwardXP turns the opponent's Top11 value and
 * the bonus factors into experience. GetCurrentResourceAward reads the prize from the active world
 * tour or championship. AwardPlayerFriendlies combines points, money and XP for a friendly result
 * and can add them to the player's resources.
 */
using Mobile11x11;
using UnityEngine;
using Selravex.Yaml;

namespace Mobile11x11
{
	public class AwardManager : Singleton<AwardManager>
	{
        /// <summary>
        /// AWARD_C1 is the exponent on the opponent's Top11 value, AWARD_C2 divides the product,
        /// and results of 1000 or more are rounded using AWARD_SIGNIFICANT_DIGITS.
        /// </summary>
        private const float AWARD_C1 = 1.6f;
        private const float AWARD_C2 = 10;
        private const int AWARD_SIGNIFICANT_DIGITS = 3;

		public AwardManager()
		{
		}

        public int CalcAwardXP(eMatchResultType matchResult, float additionalMultiplier = 1)
        {
            float opponentTop11 = (float)Globals.Instance.State.CurrentMatch.OpponentTop11;
            
            float rawXP = 0;
            switch(matchResult)
            {
                case eMatchResultType.E_VICTORY:
                    // Example: Top11 100 with all factors at 1 gives 100^1.6 ≈ 1584.9; divided by
                    // 10 that is 158.5, rounded up to 159.
                    rawXP = Mathf.Ceil(Mathf.Pow(opponentTop11, AWARD_C1) *
                            Globals.Instance.State.StadiumUpgrades.ExpBonusFactor *
                            Globals.Instance.State.VipRank.ExpBonusFactor *
                            additionalMultiplier / AWARD_C2);
                    break;
                case eMatchResultType.E_DRAW:
                    // Half of the victory formula before rounding up; the same inputs give 79.2,
                    // so the result is 80.
                    rawXP = Mathf.Ceil(Mathf.Pow(opponentTop11, AWARD_C1) *
                            Globals.Instance.State.StadiumUpgrades.ExpBonusFactor *
                            Globals.Instance.State.VipRank.ExpBonusFactor *
                             additionalMultiplier / AWARD_C2 * 0.5f);
                    break;
                case eMatchResultType.E_LOSE:
                    return 0;
            }
            
            int result = (int)Mathf.Ceil(rawXP);
            // digits is the power of ten just below the result, so rounding applies from 1000
            // upward; 159 has digits 2 and stays as it is.
            int digits = (int)Mathf.Floor(Mathf.Log10((float)result));
            if (digits >= AWARD_SIGNIFICANT_DIGITS)
            {
                result = Utils.RoundUpToFirstDigits(result, AWARD_SIGNIFICANT_DIGITS);
            }

            Debug.Log("<color = red> CalcAwardXP:" + result +" </color>");

            return result;
            
        }

        public void GetCurrentResourceAward(eMatchType type, eMatchResultType matchResult, out int money, out int xp, out int mxp)
		{
			money = 0;
			xp = 0;
			mxp = 0;

			// The out values were zeroed first, so PVP league types return all zeros and world
			// tour leaves mxp at 0.
			switch (type)
			{
                case eMatchType.WORLD_TOUR:
                    Debug.Log("LT:"+Globals.Instance.State.WorldTour.LastTournament);
                    Globals.Instance.State.WorldTour.LastTournament.GetCurrentMatchPrize(matchResult, out money, out xp);
                    break;
				case eMatchType.CHAMPIONSHIP:
					Globals.Instance.State.Championship.CurrentDivision.GetCurrentMatchPrize(matchResult, out money, out xp, out mxp);
					break;
				case eMatchType.PVP_LEAGUE:
				case eMatchType.FAKE_PVP_LEAGUE:
					break;
			}
		}

        public void AwardPlayerFriendlies(out int points, out int money, out int xp, bool addResource = true)
        {
            int score1 = Globals.Instance.State.CurrentMatch.ScorePlayer;
            int score2 = Globals.Instance.State.CurrentMatch.ScoreOpponent;

            int scoreDiff = score1 - score2;

            // Wins and draws share this branch; a loss goes to the else branch and yields zeros,
            // with nothing added.
            if (scoreDiff >= 0)
            {
                int oppTop11 = Globals.Instance.State.CurrentMatch.OpponentTop11;
                float resultMultiplier = scoreDiff > 0 ? 1.0f : 0.5f;

                // Draws get half the points. Example: 40 reward points, stadium factor 1.2, VIP
                // factor 1 and a draw give 40 * 1.2 * 0.5 = 24.
                points = Mathf.CeilToInt(Globals.Instance.State.PvPHelper.CalcRewardPoints(oppTop11) * 
                    Globals.Instance.State.StadiumUpgrades.PvPBonusFactor * 
                    Globals.Instance.State.VipRank.PVPBonusFactor * resultMultiplier);

                Debug.LogFormat("<color=red>CalcRewardPoints:{0} StadiumUpgradesBonusFactor:{1} VipRankBonusFactor:{2}  resultMultiplier{3}   Tottal:{4}</color>",
                    Globals.Instance.State.PvPHelper.CalcRewardPoints(oppTop11),
                    Globals.Instance.State.StadiumUpgrades.PvPBonusFactor,
                    Globals.Instance.State.VipRank.PVPBonusFactor,
                    resultMultiplier,
                    points
                    );

                // Money is paid only on a win, as the sum of the stadium and VIP money bonuses.
                money = scoreDiff > 0 ? 
                    Globals.Instance.State.StadiumUpgrades.MoneyBonus + 
                    Globals.Instance.State.VipRank.MoneyBonus 
                    : 0;

                xp = CalcAwardXP(scoreDiff > 0 ? eMatchResultType.E_VICTORY : eMatchResultType.E_DRAW);
                // With addResource false the values are only computed and returned; nothing is
                // added to the player's resources.
                if (addResource)                    
                {
                    Globals.Instance.State.LeagueManager.AddPoints(points);
                    Globals.Instance.State.Resources.AddResourceCount(eCurrency.E_XP, xp);

                    if (money > 0)
                    {
                        Globals.Instance.State.Resources.AddResourceCount(eCurrency.E_MONEY, money);
                    }
                }
            }
            else
            {
                points = 0;
                money = 0;
                xp = 0; 
            }
        }
    }
}
