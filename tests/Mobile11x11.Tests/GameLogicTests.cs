/*
 * Exercises the game's logic managers without a network. Each test builds the protocol objects the
 * server would send, such as a league, quests, a tournament schedule or a promo notification. It
 * hands them to a manager directly or through EventManager.callEvent, then checks the derived
 * state. NewGame resets the game and sets the user id to 7, the id the league and tournament data
 * use for the player's own entry, so tests that compare against the player call it first.
 * EngineHost.Frame runs where a result only shows after a frame, such as a dialog opening or a
 * reward being applied.
 */
using System.Collections.Generic;
using selrizo;
using UnityEngine;
using Xunit;
using Building = Mobile11x11.Building;
using Player = Mobile11x11.Player;
using Quests = Mobile11x11.Quests;
using SeasonStatus = Mobile11x11.SeasonStatus;

namespace Mobile11x11.Tests
{
    // The game's logic jobs, fed with what the server would send: the league and season, quests,
    // PvP tournaments, match rewards, promo activation and the hack report's file.
    public class GameLogicTests
    {
        /// <summary>
        /// The player's profile id. League members and tournament participants carry it so the
        /// player's own row can be found.
        /// </summary>
        private const long UserId = 7;

        private static void NewGame()
        {
            TestGame.New();
            SFSllxll.Instance.UserData.UserID = UserId;
        }

        /// <summary>
        /// Sets only the id and the points, the two fields the ranking looks at.
        /// </summary>
        private static PvPLeagueMember Member(long id, long points)
        {
            return new PvPLeagueMember { profile_id = id, league_points = points };
        }

        [Fact]
        public void LeagueSortsItsMembersAndFollowsTheSeasonFromEndToReward()
        {
            NewGame();
            LeagueManager league = Globals.Instance.State.LeagueManager;
            PvPLeague data = new PvPLeague { league_id = 5, league_level = 1, division_level = 1 };
            data.members.AddRange(new[] { Member(1, 50), Member(3, 80), Member(UserId, 80) });
            // Worked ranking: the player (7) and profile 3 both have 80, and the higher id wins
            // the tie. That puts the player first, 3 second and 1 third on 50.
            EventManager.Instance.callEvent(InGameEvent.SFS_PVP_LEAGUE_RESPONSE, data);

            // Equal points rank the higher profile id first.
            Assert.Equal(1, league.Position);
            Assert.Equal(100, league.MinimumPointsForNextLeague);

            // The season end carries no payload. It moves the status to FINISHED, and the season
            // stops counting as active.
            EventManager.Instance.callEvent(InGameEvent.SFS_PVP_SEASON_END);
            Assert.Equal(SeasonStatus.FINISHED, league.SeasonStatus);
            Assert.False(league.IsInActiveSeason);

            // A season starting before the reward was taken waits for it.
            EventManager.Instance.callEvent(InGameEvent.SFS_PVP_SEASON_START);
            Assert.Equal(SeasonStatus.ON_UPDATE, league.SeasonStatus);
            Assert.True(league.SeasonRewardAvailable);

            // The reward's points, its 15 boosters, the return to ACTIVE and the finish dialog are
            // checked only after a frame has run.
            EventManager.Instance.callEvent(InGameEvent.SFS_PVP_SEASON_REWARD_RECEIVED, new SeasonReward { points = 40, boosters = 15 });
            EngineHost.Frame();
            Assert.Equal(SeasonStatus.ACTIVE, league.SeasonStatus);
            Assert.Equal(40, league.CurrentPoints);
            Assert.Equal(15, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST));
            Assert.NotNull(SelravexUIRoot.Instance.GetModuleComponent<LeagueFinishDialog>());
        }

        /// <summary>
        /// Every quest built here has progress 1 of 3 and an empty reward; only id, type and
        /// visibility differ.
        /// </summary>
        private static selrizo.Quest Quest(int id, QuestType type, bool show)
        {
            return new selrizo.Quest { id = id, type = type, show = show, reward = new Reward(), total_progress = 3, current_progress = 1 };
        }

        [Fact]
        public void QuestsSplitDailyFromAchievementsAndPricePaidQuestsOnlyWhenTheManagerIsAdvanced()
        {
            NewGame();
            // paid and dailyPaid at 1 record one paid quest already bought today, which makes the
            // next price the second stage's.
            selrizo.Quests fromServer = new selrizo.Quests { paid = 1, dailyPaid = 1 };
            selrizo.Quest tactics = Quest(37, QuestType.DAILY, true);
            tactics.description_param.Add("400");
            // Quest 43 is hidden, and 99 is daily and shown yet still left out of the active
            // dailies; 13 is the only achievement.
            fromServer.quests.AddRange(new[] { tactics, Quest(43, QuestType.DAILY, false), Quest(13, QuestType.ACHIEVEMENT, true), Quest(99, QuestType.DAILY, true) });
            DetailedProfile profile = new DetailedProfile { quests = fromServer, activity_info = new ActivityInfo() };
            Quests quests = Globals.Instance.State.Quests;
            quests.InitFromProfile(profile);

            Assert.Equal(new[] { 37 }, quests.ActiveDailyQuests.ConvertAll(q => q.Id));
            Assert.Equal(new[] { 13 }, quests.ActiveAchievementQuests.ConvertAll(q => q.Id));
            Assert.Equal("quest_37_title", quests.ActiveDailyQuests[0].Name);
            // A tactics quest names the tactic its parameter stands for: 400 is an attacking one.
            Assert.Equal("tactic_attack", quests.ActiveDailyQuests[0].NameReplacement[0]);

            // Level 2 fails the paid-quest check and level 3 passes it, so the boundary lies
            // between these two values.
            Globals.Instance.State.ManagerLevel = 2;
            Assert.False(quests.IsPaidQuestsAvailable());
            Globals.Instance.State.ManagerLevel = 3;
            Assert.True(quests.IsPaidQuestsAvailable());
            // The next purchase of the day is the second: its stage costs 20.
            Assert.Equal(20, quests.GetCurrentPaidQuestPrice());
        }

        /// <summary>
        /// A finished final won 2 to 1 by winner, with the player and profile 8 as participants.
        /// Swapping the arguments turns it into the player's loss.
        /// </summary>
        private static PvPTournamentSchedule Final(long winner, long loser)
        {
            PvPTournamentSchedule schedule = new PvPTournamentSchedule
            {
                playoff = new PvPTournamentMatch
                {
                    stage = Stage.FINAL, state = MatchState.FINISHED,
                    team1 = new TeamScore { profile_id = winner, score = 2 }, team2 = new TeamScore { profile_id = loser, score = 1 },
                },
            };
            schedule.participants.Add(new PvPTournamentParticipant { profile_id = UserId, display_name = "Us" });
            schedule.participants.Add(new PvPTournamentParticipant { profile_id = 8, display_name = "Them" });
            return schedule;
        }

        [Fact]
        public void TournamentCountsAWonFinalAndStartsItsCooldownButNotALostOne()
        {
            NewGame();
            PVPTournamentManager tournaments = Globals.Instance.State.PvPTournamentManager;
            // Tournament 1 is the one whose win count and cooldown are checked after each final.
            tournaments.OnJoinTournament(1);
            Assert.True(tournaments.IsInTournament);

            tournaments.UpdateTournamentScheduleData(Final(UserId, 8));
            Assert.True(tournaments.TournamentData.IsFinished);
            Assert.False(tournaments.TournamentData.UserFinishedState.isUserLose);
            Assert.Equal(1, Globals.Instance.Parms.PvPTournamentParams.GetItemByID(1).WinCount);
            // A won final starts a cooldown of 600 for tournament 1, and Update(100) brings it to
            // 500. Update's argument is taken off the cooldown in the same units.
            Assert.Equal(600, tournaments.GetCooldownById(1));
            tournaments.Update(100);
            Assert.Equal(500, tournaments.GetCooldownById(1));

            tournaments.UpdateTournamentScheduleData(Final(8, UserId));
            Assert.True(tournaments.TournamentData.UserFinishedState.isUserLose);
            // The lost final marks the player as losing but leaves the win count at 1 from the
            // earlier win.
            Assert.Equal(1, Globals.Instance.Parms.PvPTournamentParams.GetItemByID(1).WinCount);
        }

        /// <summary>
        /// Eleven players all at the same level, so the rival's strength follows from that one
        /// level.
        /// </summary>
        private static TeamInfo Opponent(int level)
        {
            TeamInfo team = new TeamInfo();
            for (int i = 0; i < 11; i++)
                team.TeamList.Add(new Player { Level = level });
            return team;
        }

        [Fact]
        public void FriendlyRewardsGivePointsAndXpByTheRivalsStrengthHalvedForADrawAndNothingForALoss()
        {
            NewGame();
            MatchKeeper match = Globals.Instance.State.CurrentMatch;
            match.Opponent = Opponent(50);
            int points, money, xp;

            // A 2 to 1 win earns full points and XP, 10 and 53 against a level-50 rival. Both are
            // added to the league points and the XP balance.
            match.ScorePlayer = 2; match.ScoreOpponent = 1;
            AwardManager.Instance.AwardPlayerFriendlies(out points, out money, out xp);
            // 50 is on the curve at 10 points; XP is ceil(50^1.6 / 10).
            Assert.Equal(10, points);
            Assert.Equal(53, xp);
            Assert.Equal(10, Globals.Instance.State.LeagueManager.CurrentPoints);
            Assert.Equal(53, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_XP));

            match.ScorePlayer = 1; match.ScoreOpponent = 1;
            // Worked draw: points and XP are halved and rounded up, 10 to 5 and 53 to 27, and
            // money is 0.
            AwardManager.Instance.AwardPlayerFriendlies(out points, out money, out xp, false);
            Assert.Equal(new[] { 5, 0, 27 }, new[] { points, money, xp });

            match.ScorePlayer = 0; match.ScoreOpponent = 1;
            // A loss gives nothing. CurrentPoints still reads 10 afterwards, so the draw awarded
            // with false added nothing to it.
            AwardManager.Instance.AwardPlayerFriendlies(out points, out money, out xp);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { points, money, xp });
            Assert.Equal(10, Globals.Instance.State.LeagueManager.CurrentPoints);
        }

        [Fact]
        public void PromoOfferOpensOnceOnTheBlankMainScreenAfterTheTutorial()
        {
            NewGame();
            // The tutorial is marked finished, an office at level 1 is added and the main-screen
            // state is set. These are the conditions the offer needs to open.
            TutorialController.Instance.InitFromProfile(new List<string> { "FINISH" });
            Globals.Instance.State.Buildings.Add(new Building(new selrizo.Building { id = (int)eBuildingType.OFFICE, level = 1 }));
            GameManager.Instance.SetState(eGameState.E_MAIN_SCREEN);
            // An end time of long.MaxValue / 2 keeps the offer active for the whole test.
            PromoNotification notification = new PromoNotification { euro = new Euro { active = true, end_time = long.MaxValue / 2 } };

            Globals.Instance.State.PromoManager.UpdatePromoOffers(notification);
            EngineHost.Frame();
            PromoDialog dialog = SelravexUIRoot.Instance.GetModuleComponent<PromoDialog>();
            Assert.NotNull(dialog);

            // Once the dialog is closed, the same notification must not open it again.
            dialog.DestroyDialog();
            EngineHost.Frame();
            Globals.Instance.State.PromoManager.UpdatePromoOffers(notification);
            EngineHost.Frame();
            Assert.Null(SelravexUIRoot.Instance.GetModuleComponent<PromoDialog>());
        }

        [Fact]
        public void HackReportIsWrittenToItsFileInAFolderMadeForIt()
        {
            // A new, GUID-named folder under the temp path does not exist yet, so Save has to
            // create it before writing the report.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "hack-" + System.Guid.NewGuid().ToString("N"));
            string file = folder + "/report.txt";
            HackDetect.Save("speed", file);
            Assert.Equal("speed", System.IO.File.ReadAllText(file).Trim());
            // Removed recursively so repeated runs leave nothing behind.
            System.IO.Directory.Delete(folder, true);
        }
    }
}
