// Stand-in for the game server's data: one account, its club, its league and its rivals, kept in
// memory. Each request the client sends is answered from it, with the messages a server would
// send back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using selrizo;

namespace Server
{
    public class GameAccount
    {
        public const long ProfileId = 1001;

        /// <summary>What goes to every player in the room, not just the one who asked.</summary>
        public static readonly HashSet<string> RoomMessages = new HashSet<string> { "ChatMessage" };
        public const int Positions = 11;

        private readonly SFSSerializer _serializer = new SFSSerializer();
        private readonly Dictionary<string, Func<byte[], List<KeyValuePair<string, object>>>> _handlers;

        public readonly DetailedProfile Profile;
        public readonly PvPLeague League;
        public readonly List<FullAllianceInfo> Alliances;
        /// <summary>The alliance the account owns at first.</summary>
        public readonly FullAllianceInfo Alliance;

        /// <summary>The offers running, sent at login: the Euro offer, for a week.</summary>
        public readonly PromoNotification Promo = new PromoNotification { euro = new Euro { active = true, end_time = Now + 7L * 24 * 3600 * 1000 } };

        public GameAccount()
        {
            Profile = NewProfile();
            League = new PvPLeague { league_id = 1, league_level = 1, division_level = 1 };
            League.members.Add(Member(ProfileId, Profile.display_name, Profile.pvp_league.points));
            AddRivals(20);
            Alliances = NewAlliances();
            Alliance = Alliances[0];
            _handlers = new Dictionary<string, Func<byte[], List<KeyValuePair<string, object>>>>
            {
                { "LoginRequest", body => Reply("Profile", Login(), "PvPLeague", League, "BoostersChange", Boosters(), "PromoNotification", Promo) },
                { "RequestPvpLeague", body => Reply("PvPLeague", League) },
                { "ChatRequest", body => Reply("ChatMessage", Chat(Read<ChatRequest>(body))) },
                { "GetAllianceRatingList", body => Reply("AllianceRating", Rating()) },
                { "PurchaseQuest", body => BuyPaidQuest() },
                { "RequestTransferInit", body => Reply("Transfer", NewTransfer()) },
                { "GenerateTransfer", body => RefreshTransfer() },
                { "PurchaseKicker", body => Buy(Read<PurchaseKicker>(body).id) },
                { "SellKicker", body => Sell(Read<UpdateKicker>(body).kicker_id) },
                { "ExchangeBoosters", body => Exchange(Read<ExchangeBoosters>(body)) },
                { "PlayerTrainingRequest", body => Train(Read<UpdateKicker>(body).kicker_id) },
                { "RequestBoostTraining", body => BoostTraining(Read<UpdateKicker>(body).kicker_id) },
                { "UpdateKicker", body => SpendSkillPoints(Read<UpdateKicker>(body)) },
                { "HealInjuryRequest", body => Heal(Read<HealInjuryRequest>(body).kicker_id) },
                { "GetPvPProfileInfo", body => Rival(Read<ShortProfile>(body).profile_id) },
                { "UpdateCommonInfo", body => Rename(Read<UpdateCommonInfo>(body)) },
                { "RequestLocalAllianceInfo", body => LocalAlliance() },
                { "RequestAllianceInfo", body => RemoteAlliance(Read<common.Int64>(body).value) },
                { "UpdateLocalAlliance", body => UpdateAlliance(Read<AllianceShort>(body)) },
                { "UpdateRole", body => SetRole(Read<AllianceMemberInfo>(body)) },
                { "ApproveJoiningToAlliance", body => Approve(Read<ApproveJoiningToAlliance>(body)) },
                { "JoinToAlliance", body => JoinAlliance(Read<common.Int64>(body).value) },
                { "LeaveFromAlliance", body => LeaveAlliance() },
                { "DisbandLocalAlliance", body => LeaveAlliance() },
                { "RestorePayment", body => Credit(Read<RestorePayment>(body)) },
                { "SendPvPTournamenList", body => Reply("WaitingPvPTournaments", TournamentList()) },
                { "SendPvPTournamenJoin", body => JoinTournament(Read<WaitingPvPTournament>(body).id) },
                { "SendPvPTournamenLeave", body => LeaveTournament() },
                { "SendPvPTournamenSchedule", body => _schedule == null ? Reply() : Reply("PvPTournamentSchedule", _schedule) },
                { "RequestSeasonReward", body => ClaimSeasonReward() },
                { "JoinLeagueMatcher", body => Reply("PvPTimeOrder", FindMatch(Read<JoinLeagueMatcher>(body).team)) },
                { "SaveArrangementRequest", body => SaveArrangement(Read<SaveArrangementRequest>(body)) },
                { "UpdateTacticsRequest", body => { Profile.club_info.strategy = Read<UpdateTacticsRequest>(body).strategy; return Reply(); } },
                { "RequestStartTime", body => Ready(Read<PvPTimeOrder>(body)) },
            };
        }

        // What is told unasked once its time (server milliseconds) has come.
        private readonly List<KeyValuePair<long, KeyValuePair<string, object>>> _later = new List<KeyValuePair<long, KeyValuePair<string, object>>>();

        /// <summary>The messages whose time has come, taken from those waiting.</summary>
        public List<KeyValuePair<string, object>> Due()
        {
            long now = Now;
            List<KeyValuePair<string, object>> due = _later.FindAll(l => l.Key <= now).ConvertAll(l => l.Value);
            _later.RemoveAll(l => l.Key <= now);
            return due;
        }

        /// <summary>The answers to a request; a request the server does not know gets none.</summary>
        public List<KeyValuePair<string, object>> Handle(string command, byte[] body)
        {
            Func<byte[], List<KeyValuePair<string, object>>> handler;
            return _handlers.TryGetValue(command, out handler) ? handler(body) : new List<KeyValuePair<string, object>>();
        }

        public T Read<T>(byte[] body)
        {
            return (T)_serializer.Deserialize(new MemoryStream(body), null, typeof(T));
        }

        private static List<KeyValuePair<string, object>> Reply(params object[] commandsAndMessages)
        {
            List<KeyValuePair<string, object>> replies = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < commandsAndMessages.Length; i += 2)
                replies.Add(new KeyValuePair<string, object>((string)commandsAndMessages[i], commandsAndMessages[i + 1]));
            return replies;
        }

        private Profile Login()
        {
            long now = Now;
            Profile.activity_info.launches++;
            Profile.activity_info.last_active_date = now;
            foreach (Kicker trained in Profile.kickers.FindAll(k => k.training_end_date > 0 && k.training_end_date <= now))
            {
                trained.level++;
                trained.training_end_date = 0;
            }
            return new Profile
            {
                account = new selrizo.Account { login = "device", auth_type = common.AuthType.NONE },
                detailed_profile = Profile,
                login_notifications = new LoginNotifications
                {
                    server_timestamp = now,
                    season_status = _reward != null ? SeasonStatus.READY_FOR_REWARD : SeasonStatus.PLAYABLE_SEASON_STAGE,
                    global_map_status = SeasonStatus.PLAYABLE_SEASON_STAGE,
                    season_end_date = _seasonEnd,
                },
            };
        }

        private const long SeasonMs = 7L * 24 * 3600 * 1000;
        private long _seasonStart = Now, _seasonEnd = Now + SeasonMs;
        // The ended season's reward, until the client asks for it.
        private SeasonReward _reward;

        /// <summary>
        /// Ends the season: the standings give the player's place, a record when it is his best,
        /// and ten boosters for each rival ranked below; his points give the division he reaches,
        /// which he plays the next season in (a change of league or division), carrying the points
        /// its parameters give. The next season starts at once.
        /// </summary>
        public List<KeyValuePair<string, object>> EndSeason()
        {
            ProfilePvPLeague mine = Profile.pvp_league;
            List<PvPLeagueMember> ranked = new List<PvPLeagueMember>(League.members);
            ranked.Sort((a, b) => a.league_points == b.league_points ? b.profile_id.CompareTo(a.profile_id) : b.league_points.CompareTo(a.league_points));
            int position = ranked.FindIndex(m => m.profile_id == ProfileId) + 1;
            PvPLeagueRecord record = new PvPLeagueRecord { league_level = League.league_level, division_level = League.division_level, position = position };
            bool better = Above(record, mine.pvp_league_record);
            if (better)
                mine.pvp_league_record = record;
            // The alliances' members keep the league points they ended the season with.
            foreach (FullAllianceInfo alliance in Alliances)
                foreach (AllianceMemberInfo member in alliance.members)
                {
                    PvPLeagueMember rival = League.members.Find(m => m.profile_id == member.player_id);
                    if (rival != null)
                        member.prev_season_points = (int)rival.league_points;
                }
            int boosters = 10 * (ranked.Count - position);
            Profile.club_info.boosters += boosters;

            Parameters.Division division = Parameters.DivisionFor(mine.points);
            bool changed = division.League != League.league_level || division.Id != League.division_level;
            mine.season_id++;
            mine.league_id = ++League.league_id;
            mine.league_level = League.league_level = division.League;
            mine.division_level = League.division_level = division.Id;
            mine.points = division.PointsForNextSeason;
            League.members.RemoveAll(m => m.profile_id != ProfileId);
            League.members[0].league_points = mine.points;
            AddRivals(0);
            _reward = new SeasonReward { points = mine.points, boosters = boosters, current_position = position, new_record = better ? record : null };
            // Dated a minute back, so that a client whose clock runs a little behind sees it begun.
            _seasonStart = Now - 60 * 1000;
            _seasonEnd = _seasonStart + SeasonMs;
            return changed ? Reply("SeasonEnd", null, "PvPLeague.Change", League, "SeasonStart", null) : Reply("SeasonEnd", null, "SeasonStart", null);
        }

        /// <summary>Whether a record ranks above another, or none: a higher league, then a higher division (a lower id), then a better place.</summary>
        private static bool Above(PvPLeagueRecord record, PvPLeagueRecord other)
        {
            if (other == null)
                return true;
            if (record.league_level != other.league_level)
                return record.league_level > other.league_level;
            if (record.division_level != other.division_level)
                return record.division_level < other.division_level;
            return record.position < other.position;
        }

        /// <summary>The league's seven rivals, each with points times his number: the first league's "Club 1"..., another's "Club 2.1"...</summary>
        private void AddRivals(int points)
        {
            for (int i = 1; i <= 7; i++)
            {
                int number = (League.league_level - 1) * 10 + i;
                League.members.Add(Member(ProfileId + number, League.league_level == 1 ? "Club " + i : "Club " + League.league_level + "." + i, points * i));
            }
        }

        /// <summary>The ended season's reward, once, and the player's assignment to the season begun.</summary>
        private List<KeyValuePair<string, object>> ClaimSeasonReward()
        {
            if (_reward == null)
                return Reply("SeasonReward", new SeasonReward { points = Profile.pvp_league.points });
            SeasonReward reward = _reward;
            _reward = null;
            return Reply("SeasonReward", reward, "BoostersChange", Boosters(),
                "PvpSeason", new PvpSeason { season_id = Profile.pvp_league.season_id, start_date = _seasonStart, finish_date = _seasonEnd });
        }

        /// <summary>
        /// A paid quest bought for boosters, at the parameters' price for the day's purchase
        /// number: the first of the parameters' paid quests not held yet; it joins the quests,
        /// which go back whole.
        /// </summary>
        private List<KeyValuePair<string, object>> BuyPaidQuest()
        {
            Quests quests = Profile.quests;
            long price = Parameters.PaidQuestPrice(quests.dailyPaid + 1);
            int id = Parameters.PaidQuestIds.Find(paid => !quests.quests.Exists(q => q.id == paid));
            if (Profile.club_info.boosters < price || id == 0)
                return Reply("BoostersChange", Boosters());
            Profile.club_info.boosters -= price;
            quests.paid++;
            quests.dailyPaid++;
            Quest quest = new Quest { id = id, type = QuestType.DAILY, show = true, current_progress = 0, total_progress = 3, reward = new Reward { boosters = new Int64ValueAndDelta { delta = 20 } } };
            // The tactics quest names the tactic to win with.
            if (id == 47)
                quest.description_param.Add("700");
            quests.quests.Add(quest);
            return Reply("Quests", quests, "PurchaseQuest", new PurchaseQuest { id = id, boosters = new Int64ValueAndDelta { value = Profile.club_info.boosters, delta = -price } },
                "BoostersChange", Boosters());
        }

        private int _nextKickerId = 100;

        // The Euro offer's discount, in percent, as the client shows it.
        private const int EuroDiscount = 50;

        /// <summary>
        /// Six players for sale for money, dearer the better they are; while the Euro offer runs,
        /// those of its countries for its discount.
        /// </summary>
        private Transfer NewTransfer()
        {
            Profile.transfer.kickers.Clear();
            bool euro = Promo.euro != null && Promo.euro.active && Promo.euro.end_time > Now;
            for (int i = 0; i < 6; i++)
            {
                Kicker kicker = Kicker(i + 5);
                kicker.id = _nextKickerId++;
                kicker.current_position = Position.UNDEFINED_POSITION;
                long price = 1500 + 500 * i;
                if (euro && Parameters.EuroCountries.Contains(kicker.country_id))
                    price = price * (100 - EuroDiscount) / 100;
                Profile.transfer.kickers.Add(new TransferKicker { id = kicker.id, price = price, price_type = ResourceType.MONEY, kicker = kicker });
            }
            Profile.transfer.transfer_meta.update_time = Now + 3600 * 1000;
            return Profile.transfer;
        }

        /// <summary>A new list for boosters: one more for each refresh of the day.</summary>
        private List<KeyValuePair<string, object>> RefreshTransfer()
        {
            TransferMeta meta = Profile.transfer.transfer_meta;
            meta.quantity++;
            Profile.club_info.boosters -= meta.quantity;
            return Reply("Transfer", NewTransfer(), "BoostersChange", Boosters());
        }

        /// <summary>A player bought joins the team for his price; the list loses him.</summary>
        private List<KeyValuePair<string, object>> Buy(int id)
        {
            TransferKicker offer = Profile.transfer.kickers.Find(k => k.id == id);
            if (offer == null || Profile.club_info.money < offer.price)
                return Reply("Transfer", Profile.transfer);
            Profile.club_info.money -= offer.price;
            Profile.transfer.kickers.Remove(offer);
            Profile.kickers.Add(offer.kicker);
            return Reply("PurchaseKicker", new PurchaseKicker { id = id, currency = new Int64ValueAndDelta { value = Profile.club_info.money, delta = -offer.price }, currency_type = offer.price_type, kicker = offer.kicker },
                "Transfer", Profile.transfer);
        }

        /// <summary>A player sold leaves the team for his price.</summary>
        private List<KeyValuePair<string, object>> Sell(int id)
        {
            Kicker kicker = Profile.kickers.Find(k => k.id == id);
            if (kicker == null)
                return Reply();
            Profile.kickers.Remove(kicker);
            Profile.club_info.money += kicker.price;
            return Reply("SellKickerResponse", new SellKickerResponse { kicker_id = id, money = new Int64ValueAndDelta { value = Profile.club_info.money, delta = kicker.price } });
        }

        /// <summary>
        /// Resources bought for boosters: a hundredth of a booster for each coin, a twentieth for
        /// each XP point, dearer for a large amount, as the client shows it.
        /// </summary>
        private List<KeyValuePair<string, object>> Exchange(ExchangeBoosters exchange)
        {
            float ratio = exchange.type == ResourceType.MONEY ? 0.01f : exchange.type == ResourceType.XP ? 0.05f : 0f;
            int cost = Math.Max(1, (int)(ratio * exchange.currency));
            cost = (int)(cost * Math.Max((float)Math.Log10(cost) - 1, 1));
            if (ratio == 0f || Profile.club_info.boosters < cost)
                return Reply("BoostersChange", Boosters());
            Profile.club_info.boosters -= cost;
            long total = exchange.type == ResourceType.MONEY ? Profile.club_info.money += exchange.currency : Profile.club_info.xp += exchange.currency;
            return Reply("BoostersChange", Boosters(-cost),
                "ExchangeBoosters", new ExchangeBoosters { type = exchange.type, currency = total });
        }

        private const long TrainingMs = 3600 * 1000;
        private const int BoostSeconds = 600;

        private static long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); } }

        /// <summary>What ends a wait at once: a booster for each ten minutes left, begun or not.</summary>
        private static long BoostCost(long endTime)
        {
            return (long)Math.Ceiling(Math.Max(0, endTime - Now) / 1000.0 / BoostSeconds);
        }

        /// <summary>The account's boosters, as the client is told them after a change of delta.</summary>
        private BoostersChange Boosters(long delta = 0)
        {
            return new BoostersChange { boosters = Profile.club_info.boosters, delta = delta };
        }

        /// <summary>
        /// A training costs XP by the player's level and talent, kept to its first three digits,
        /// and takes one of the coaches for an hour; no player goes above the manager's level.
        /// </summary>
        private List<KeyValuePair<string, object>> Train(int id)
        {
            Kicker kicker = Profile.kickers.Find(k => k.id == id);
            int coaches = Profile.specialists.Find(s => s.name == "COACH").level;
            if (kicker == null || kicker.training_end_date > Now || kicker.level >= Profile.club_info.manager_level || Profile.kickers.FindAll(k => k.training_end_date > Now).Count >= coaches)
                return Reply();
            float price = 100 * kicker.level * (1f + kicker.talent * 0.1f);
            float unit = (float)Math.Pow(10, (int)Math.Log10(price) - 2);
            long cost = (long)(Math.Floor(price / unit) * unit);
            if (Profile.club_info.xp < cost)
                return Reply();
            Profile.club_info.xp -= cost;
            kicker.training_end_date = Now + TrainingMs;
            return Reply("LevelUpResponse", new LevelUpResponse { id = id, level = kicker.level, end_time = kicker.training_end_date, xp_left = Profile.club_info.xp });
        }

        /// <summary>A training ended at once: a booster for each ten minutes left, and the level.</summary>
        private List<KeyValuePair<string, object>> BoostTraining(int id)
        {
            Kicker kicker = Profile.kickers.Find(k => k.id == id);
            if (kicker == null || kicker.training_end_date <= Now)
                return Reply();
            long cost = BoostCost(kicker.training_end_date);
            if (Profile.club_info.boosters < cost)
                return Reply("BoostersChange", Boosters());
            Profile.club_info.boosters -= cost;
            kicker.training_end_date = 0;
            kicker.level++;
            return Reply("BoostersChange", Boosters(-cost),
                "LevelUpResponse", new LevelUpResponse { id = id, level = kicker.level, end_time = 0, xp_left = Profile.club_info.xp });
        }

        /// <summary>
        /// A player's skills as the manager spent his points: a keeper's four and athleticism, an
        /// outfield player's four and athleticism; a point raises one by one, and none goes down.
        /// </summary>
        private List<KeyValuePair<string, object>> SpendSkillPoints(UpdateKicker update)
        {
            Kicker kicker = Profile.kickers.Find(k => k.id == update.kicker_id);
            if (kicker == null || update.skill == null)
                return Reply();
            bool keeper = kicker.position == Position.GK;
            int[] before = SkillValues(kicker.skill, keeper), after = SkillValues(update.skill, keeper);
            int spent = 0;
            for (int i = 0; i < before.Length; i++)
            {
                if (after[i] < before[i])
                    return Reply();
                spent += after[i] - before[i];
            }
            if (spent > kicker.skill_points)
                return Reply();
            Skill skill = kicker.skill;
            skill.athleticism = update.skill.athleticism;
            if (keeper)
            {
                skill.one_on_one = update.skill.one_on_one;
                skill.reaction = update.skill.reaction;
                skill.gk_technical = update.skill.gk_technical;
                skill.positioning = update.skill.positioning;
            }
            else
            {
                skill.tackling = update.skill.tackling;
                skill.passing = update.skill.passing;
                skill.shooting = update.skill.shooting;
                skill.dribbling = update.skill.dribbling;
            }
            kicker.skill_points -= spent;
            return Reply();
        }

        private static int[] SkillValues(Skill skill, bool keeper)
        {
            return keeper
                ? new[] { skill.one_on_one, skill.reaction, skill.gk_technical, skill.positioning, skill.athleticism }
                : new[] { skill.tackling, skill.passing, skill.shooting, skill.dribbling, skill.athleticism };
        }

        /// <summary>
        /// An injury healed: free with the specialist it needs on the staff (a surgeon for a heavy
        /// one, else a doctor), otherwise for a booster per ten minutes left.
        /// </summary>
        private List<KeyValuePair<string, object>> Heal(int id)
        {
            Kicker kicker = Profile.kickers.Find(k => k.id == id);
            if (kicker == null || kicker.injury == InjuryType.NONE)
                return Reply();
            string specialist = kicker.injury == InjuryType.HEAVY ? "SURGEON" : "DOCTOR";
            long cost = Profile.specialists.Exists(s => s.name == specialist && s.level > 0) ? 0 : BoostCost(kicker.injury_update_time);
            if (Profile.club_info.boosters < cost)
                return Reply("BoostersChange", Boosters());
            Profile.club_info.boosters -= cost;
            kicker.injury = InjuryType.NONE;
            kicker.injury_update_time = 0;
            return Reply("HealInjuryResponse", new HealInjuryResponse
            {
                kicker_id = id,
                currency_type = ResourceType.BOOSTERS,
                currency = new Int64ValueAndDelta { value = Profile.club_info.boosters, delta = -cost },
                light_injury_count = Profile.kickers.FindAll(k => k.injury == InjuryType.LIGHT).Count,
                heavy_injury_count = Profile.kickers.FindAll(k => k.injury == InjuryType.HEAVY).Count,
            });
        }

        /// <summary>A league member's profile as a rival sees it: the club, its league and its squad.</summary>
        private List<KeyValuePair<string, object>> Rival(long id)
        {
            PvPLeagueMember member = League.members.Find(m => m.profile_id == id);
            if (member == null)
                return Reply();
            OpponentTeamInfo info = new OpponentTeamInfo
            {
                profile_id = id,
                display_name = member.team_name,
                tshirt = member.tshirt,
                country_id = Profile.club_info.country_id,
                manager_level = member.manager_level,
                top11 = member.top11,
                pvp_league_level = League.league_level,
                pvp_division_level = League.division_level,
                pvp_league_points = (int)member.league_points,
            };
            if (id == ProfileId)
            {
                info.kickers.AddRange(Profile.kickers);
                Profile.pvp_tournaments.won_tournaments.ForEach(won => info.won_tournaments.Add(won.id));
            }
            else
            {
                for (int i = 0; i < 16; i++)
                    info.kickers.Add(Kicker(i));
            }
            return Reply("OpponentTeamInfo", info);
        }

        /// <summary>The team's new name and country, in its profile and its league.</summary>
        private List<KeyValuePair<string, object>> Rename(UpdateCommonInfo info)
        {
            Profile.display_name = info.display_name;
            Profile.club_info.country_id = info.country_id;
            League.members.Find(m => m.profile_id == ProfileId).team_name = info.display_name;
            return Reply("UpdateCommonInfo", new UpdateCommonInfo { display_name = Profile.display_name, country_id = Profile.club_info.country_id });
        }

        private const long LineUpMs = 60 * 1000;
        private const int HalfSeconds = 45 * 60;
        private PvPTimeOrder _match;
        private int _matches;

        /// <summary>The last match played, with the sides as they played it.</summary>
        public PvPTimeOrder LastMatch { get; private set; }

        /// <summary>
        /// The league search pairs the team with the first rival of its league at once; both have
        /// a minute to line up.
        /// </summary>
        private PvPTimeOrder FindMatch(Team team)
        {
            return NewMatch(team, League.members.Find(m => m.profile_id != ProfileId), Now + LineUpMs);
        }

        /// <summary>The team against a league rival's eleven and bench, to start at timeoutEnd.</summary>
        private PvPTimeOrder NewMatch(Team team, PvPLeagueMember rival, long timeoutEnd)
        {
            team.profile_id = ProfileId;
            Team second = RivalTeam(rival.profile_id);
            second.name = rival.team_name;
            second.country_id = Profile.club_info.country_id;
            second.tshirt = rival.tshirt;
            second.strategy = new Strategy();
            second.manager_level = rival.manager_level;
            second.vip_level = rival.vip_level;
            _match = new PvPTimeOrder { match_id = ++_matches, state = PvPState.LINE_UP, timeout_end = timeoutEnd, first = team, second = second };
            return _match;
        }

        /// <summary>
        /// The account's team as it stands: the line-up it saved, its tactics, and the set-piece
        /// takers given.
        /// </summary>
        private Team AccountTeam(TeamRoles roles)
        {
            Team team = new Team { profile_id = ProfileId, name = Profile.display_name, country_id = Profile.club_info.country_id, tshirt = Profile.tshirt,
                strategy = Profile.club_info.strategy ?? new Strategy(), roles = roles, manager_level = Profile.club_info.manager_level };
            foreach (Kicker kicker in Profile.kickers)
                (kicker.current_position != Position.UNDEFINED_POSITION ? team.main_kickers : team.reserve_kickers).Add(kicker);
            return team;
        }

        /// <summary>The account is ready: its match is played with the line-up it saved and the takers it sent.</summary>
        private List<KeyValuePair<string, object>> Ready(PvPTimeOrder ready)
        {
            if (_match == null || ready.state != PvPState.PVP_READY)
                return Reply();
            _match.first = AccountTeam(ready.first != null ? ready.first.roles : null);
            return Play();
        }

        /// <summary>
        /// Both sides are ready: the match starts and is played at once, half by half. In each half
        /// the side whose eleven has the higher levels scores a goal; equal elevens share one each.
        /// What it earns the account is kept.
        /// </summary>
        private List<KeyValuePair<string, object>> Play()
        {
            int first = Power(_match.first), second = Power(_match.second);
            TeamRoles roles = _match.first.roles ?? new TeamRoles();
            Console.WriteLine("Match {0}: {1} (power {2}; penalties {3}; corners {4}; free kicks {5}) against {6} (power {7})", _match.match_id, _match.first.name, first,
                string.Join(",", roles.penalty_kicker_ids), string.Join(",", roles.corner_kicker_ids), string.Join(",", roles.free_kick_kicker_ids), _match.second.name, second);
            Earn(Math.Sign(first - second), _match.second);
            int scored = first >= second ? 2 : 0, conceded = second >= first ? 2 : 0;
            List<KeyValuePair<string, object>> replies = Reply("PvPTimeView", new PvPTimeView { match_id = _match.match_id, state = PvPState.FIRST_TIME, time_length_sec = HalfSeconds });
            foreach (PvPState half in new[] { PvPState.FIRST_TIME, PvPState.SECOND_TIME })
                replies.AddRange(Reply("PvPTimeResult", new PvPTimeResult
                {
                    state = half,
                    match_id = _match.match_id,
                    first_team_score = new TeamScore { profile_id = _match.first.profile_id, score = first >= second ? 1 : 0 },
                    second_team_score = new TeamScore { profile_id = _match.second.profile_id, score = second >= first ? 1 : 0 },
                }));
            LastMatch = _match;
            _match = null;
            if (_tournamentMatch != null)
                replies.AddRange(TournamentResult(scored, conceded));
            return replies;
        }

        private static int Power(Team team)
        {
            int power = 0;
            team.main_kickers.ForEach(k => power += k.level);
            return power;
        }

        private DateTime _pointsDay = DateTime.UtcNow.Date;

        /// <summary>
        /// What a match earns the account, by the rule the result screen shows: league points by
        /// the rival's eleven (the client holds only those), XP by its power, money for a win, each with the VIP level's
        /// bonus (the server keeps no stadium upgrades); a draw half, a loss nothing. The league
        /// points count for the account's alliance today too.
        /// </summary>
        private void Earn(int result, Team rival)
        {
            if (result < 0)
                return;
            List<int> levels = rival.main_kickers.Select(k => k.level).OrderByDescending(l => l).Take(Positions).ToList();
            int top11 = levels.Sum() / Math.Max(1, levels.Count);
            Parameters.VipLevel vip = Parameters.Vip(Profile.club_info.vip_level);
            float share = result > 0 ? 1f : 0.5f;
            int points = (int)Math.Ceiling(Parameters.RewardPoints(top11) * vip.PvPBonusFactor * share);
            long xp = (long)Math.Ceiling((float)Math.Ceiling((float)Math.Pow(top11, 1.6f) * vip.ExpBonusFactor / 10f * share));
            Profile.pvp_league.points += points;
            League.members.Find(m => m.profile_id == ProfileId).league_points = Profile.pvp_league.points;
            Profile.club_info.xp += xp;
            if (result > 0)
                Profile.club_info.money += vip.MoneyBonus;
            if (_pointsDay != DateTime.UtcNow.Date)
            {
                _pointsDay = DateTime.UtcNow.Date;
                Alliances.ForEach(a => a.members.ForEach(m => { m.yesterday_points = m.today_points; m.today_points = 0; }));
            }
            AllianceMemberInfo member = Mine == null ? null : Mine.members.Find(m => m.player_id == ProfileId);
            if (member != null)
            {
                member.today_points += points;
                member.points += points;
            }
        }

        /// <summary>Each player the arrangement names takes his saved position on the field.</summary>
        private List<KeyValuePair<string, object>> SaveArrangement(SaveArrangementRequest request)
        {
            foreach (KickerArrangement arrangement in request.arrangement)
            {
                Kicker kicker = Profile.kickers.Find(k => k.id == arrangement.kicker_id);
                kicker.saved_position = arrangement.saved_position;
                kicker.current_position = arrangement.saved_position;
            }
            return Reply();
        }

        private const int TournamentSize = 8;
        // A match starts two seconds after the tournament's 30 seconds in the builder.
        private const long TournamentMatchDelayMs = 32 * 1000;
        /// <summary>How long after a tournament match the next round's is ordered: once its result is seen.</summary>
        public long NextRoundDelayMs = 15 * 1000;
        private PvPTournamentSchedule _schedule;
        // The player's match of the tournament, while one is ordered.
        private PvPTournamentMatch _tournamentMatch;

        private WaitingPvPTournaments TournamentList()
        {
            WaitingPvPTournaments list = new WaitingPvPTournaments();
            PvPTournaments tournaments = Profile.pvp_tournaments;
            foreach (Parameters.Tournament tournament in Parameters.Tournaments)
                list.tournaments.Add(new WaitingPvPTournament { id = tournament.Id,
                    participants_cnt = tournaments.state != PvPTournaments.PvPTournamentState.NONE && tournaments.tournament_id == tournament.Id ? TournamentSize : 0 });
            return list;
        }

        /// <summary>
        /// The player joins a tournament his manager level fits and that is not cooling down for
        /// him: the league's rivals fill it at once and it starts, the player against the first,
        /// whose match is ordered at once.
        /// </summary>
        private List<KeyValuePair<string, object>> JoinTournament(int id)
        {
            Parameters.Tournament tournament = Parameters.Tournaments.Find(t => t.Id == id);
            int level = Profile.club_info.manager_level;
            long now = Now;
            PvPTournaments tournaments = Profile.pvp_tournaments;
            if (tournament == null || level < tournament.LevelMin || level > tournament.LevelMax || tournaments.state != PvPTournaments.PvPTournamentState.NONE
                || tournaments.cooldowns.Exists(c => c.id == id && c.end_time > now))
                return Reply("WaitingPvPTournament.Join", new WaitingPvPTournament { id = -1 });
            tournaments.tournament_id = id;
            tournaments.state = PvPTournaments.PvPTournamentState.PLAY;
            _schedule = new PvPTournamentSchedule();
            List<PvPTournamentMatch> round = new List<PvPTournamentMatch>();
            for (int i = 0; i < TournamentSize; i++)
            {
                PvPLeagueMember member = League.members[i];
                _schedule.participants.Add(new PvPTournamentParticipant { profile_id = member.profile_id, display_name = member.team_name, tshirt = member.tshirt });
                if (i % 2 == 1)
                    round.Add(new PvPTournamentMatch { stage = Stage.QUARTER, state = MatchState.NOT_STARTED, team1 = new TeamScore { profile_id = League.members[i - 1].profile_id }, team2 = new TeamScore { profile_id = member.profile_id } });
            }
            _tournamentMatch = round[0];
            while (round.Count > 1)
            {
                List<PvPTournamentMatch> next = new List<PvPTournamentMatch>();
                for (int i = 0; i < round.Count; i += 2)
                    next.Add(new PvPTournamentMatch { stage = round[i].stage - 1, state = MatchState.NOT_STARTED, first_prev = round[i], second_prev = round[i + 1] });
                round = next;
            }
            _schedule.playoff = round[0];
            return Reply("WaitingPvPTournaments", TournamentList(), "WaitingPvPTournament.Join", new WaitingPvPTournament { id = id, participants_cnt = TournamentSize },
                "PvPTournamentSchedule.Start", _schedule, "PvPTimeOrder", NewMatch(AccountTeam(null), League.members[1], Now + TournamentMatchDelayMs));
        }

        /// <summary>
        /// The player leaves his tournament, and may not join it again for the leave penalty's
        /// time; he is told his tournaments with that cooldown.
        /// </summary>
        private List<KeyValuePair<string, object>> LeaveTournament()
        {
            PvPTournaments tournaments = Profile.pvp_tournaments;
            if (tournaments.state == PvPTournaments.PvPTournamentState.NONE)
                return Reply();
            int id = tournaments.tournament_id;
            tournaments.state = PvPTournaments.PvPTournamentState.NONE;
            _schedule = null;
            _tournamentMatch = null;
            _match = null;
            _later.Clear();
            CoolDown(id, Parameters.LeavePenaltyTime);
            return Reply("WaitingPvPTournaments", TournamentList(), "PvPTournaments", tournaments, "WaitingPvPTournament.Leave", new WaitingPvPTournament { id = id });
        }

        private void CoolDown(int id, long seconds)
        {
            List<Cooldown> cooldowns = Profile.pvp_tournaments.cooldowns;
            cooldowns.RemoveAll(c => c.id == id);
            cooldowns.Add(new Cooldown { id = id, end_time = Now + seconds * 1000 });
        }

        private List<PvPTournamentMatch> TournamentMatches()
        {
            List<PvPTournamentMatch> matches = new List<PvPTournamentMatch> { _schedule.playoff };
            for (int i = 0; i < matches.Count; i++)
                foreach (PvPTournamentMatch previous in new[] { matches[i].first_prev, matches[i].second_prev })
                    if (previous != null)
                        matches.Add(previous);
            return matches;
        }

        private static long Winner(PvPTournamentMatch match)
        {
            return match.team1.score + match.team1.penalty > match.team2.score + match.team2.penalty ? match.team1.profile_id : match.team2.profile_id;
        }

        /// <summary>
        /// A tournament match's result: a draw goes to penalties, won 5:4 by the side with more
        /// league points; the winner takes his place in the match it leads to.
        /// </summary>
        private void Settle(PvPTournamentMatch match, int score1, int score2)
        {
            match.team1.score = score1;
            match.team2.score = score2;
            if (score1 == score2)
            {
                long points1 = League.members.Find(m => m.profile_id == match.team1.profile_id).league_points;
                long points2 = League.members.Find(m => m.profile_id == match.team2.profile_id).league_points;
                bool first = points1 != points2 ? points1 > points2 : match.team1.profile_id < match.team2.profile_id;
                match.team1.penalty = first ? 5 : 4;
                match.team2.penalty = first ? 4 : 5;
            }
            match.state = MatchState.FINISHED;
            PvPTournamentMatch next = TournamentMatches().Find(m => m.first_prev == match || m.second_prev == match);
            if (next == null)
                return;
            TeamScore winner = new TeamScore { profile_id = Winner(match) };
            if (next.first_prev == match)
                next.team1 = winner;
            else
                next.team2 = winner;
        }

        /// <summary>The stage's pairs of rivals are played as a match is: a goal a half to the stronger eleven, one each when equal.</summary>
        private void PlayStage(Stage stage)
        {
            foreach (PvPTournamentMatch match in TournamentMatches())
            {
                if (match.stage != stage || match.state == MatchState.FINISHED || match.team1 == null || match.team2 == null)
                    continue;
                int power1 = Power(RivalTeam(match.team1.profile_id)), power2 = Power(RivalTeam(match.team2.profile_id));
                Settle(match, power1 >= power2 ? 2 : 0, power2 >= power1 ? 2 : 0);
            }
        }

        /// <summary>A rival's side: his eleven and his bench.</summary>
        private static Team RivalTeam(long id)
        {
            Team team = new Team { profile_id = id };
            for (int i = 0; i < 16; i++)
                (i < Positions ? team.main_kickers : team.reserve_kickers).Add(Kicker(i));
            return team;
        }

        /// <summary>
        /// The player's tournament match played: its result goes into the schedule, the stage's
        /// other pairs are played, and the winners meet in the next stage. Still in, the player has
        /// his next match ordered; out, or the final won, the tournament is played to its end and
        /// he is paid the prizes of the stages he won, a won tournament counting among his wins,
        /// and it cools down for him.
        /// </summary>
        private List<KeyValuePair<string, object>> TournamentResult(int scored, int conceded)
        {
            PvPTournamentMatch played = _tournamentMatch;
            _tournamentMatch = null;
            bool first = played.team1.profile_id == ProfileId;
            Settle(played, first ? scored : conceded, first ? conceded : scored);
            PlayStage(played.stage);
            PvPTournamentMatch next = TournamentMatches().Find(m => m.state != MatchState.FINISHED && (m.team1 != null && m.team1.profile_id == ProfileId || m.team2 != null && m.team2.profile_id == ProfileId));
            if (next != null)
            {
                _tournamentMatch = next;
                long rival = next.team1.profile_id == ProfileId ? next.team2.profile_id : next.team1.profile_id;
                _later.Add(new KeyValuePair<long, KeyValuePair<string, object>>(Now + NextRoundDelayMs,
                    new KeyValuePair<string, object>("PvPTimeOrder", NewMatch(AccountTeam(null), League.members.Find(m => m.profile_id == rival), Now + NextRoundDelayMs + TournamentMatchDelayMs))));
                return Reply("PvPTournamentSchedule", _schedule);
            }
            for (Stage stage = played.stage - 1; stage >= Stage.FINAL; stage--)
                PlayStage(stage);
            PvPTournaments tournaments = Profile.pvp_tournaments;
            Parameters.Tournament tournament = Parameters.Tournaments.Find(t => t.Id == tournaments.tournament_id);
            int prize = 0;
            foreach (PvPTournamentMatch match in TournamentMatches())
                if ((match.team1.profile_id == ProfileId || match.team2.profile_id == ProfileId) && Winner(match) == ProfileId)
                    prize += tournament.StagePrizes[tournament.StagePrizes.Count - (int)match.stage];
            Profile.club_info.boosters += prize;
            if (Winner(_schedule.playoff) == ProfileId)
            {
                WonTournament won = tournaments.won_tournaments.Find(w => w.id == tournament.Id);
                if (won == null)
                    tournaments.won_tournaments.Add(won = new WonTournament { id = tournament.Id });
                won.cnt++;
            }
            tournaments.state = PvPTournaments.PvPTournamentState.NONE;
            CoolDown(tournament.Id, tournament.CooldownMinutes * 60);
            // Ended, the schedule is sent this once: the player no longer has one to ask for.
            PvPTournamentSchedule schedule = _schedule;
            _schedule = null;
            return Reply("PvPTournamentSchedule", schedule, "BoostersChange", Boosters(prize), "PvPTournaments", tournaments);
        }

        /// <summary>The store's packs the server credits, by pack id: its product and its boosters with their bonus.</summary>
        private static readonly Dictionary<long, KeyValuePair<string, long>> Packs = new Dictionary<long, KeyValuePair<string, long>>
        {
            { 1, new KeyValuePair<string, long>("boosters_small", 50) },
            { 2, new KeyValuePair<string, long>("boosters_big", 330) },
            { 3, new KeyValuePair<string, long>("subscription", 0) },
        };
        private const long SubscriptionPack = 3;

        /// <summary>
        /// A purchase's receipt, credited once and only for the product the pack sells: its
        /// boosters, or the subscription for thirty days; the receipt comes back as the purchase's
        /// completion.
        /// </summary>
        private List<KeyValuePair<string, object>> Credit(RestorePayment payment)
        {
            KeyValuePair<string, long> pack;
            if (Profile.receipt_id.Contains(payment.receipt_id) || !Packs.TryGetValue(payment.pack_id, out pack) || !payment.receipt_id.StartsWith(pack.Key + ":"))
                return Reply();
            Profile.receipt_id.Add(payment.receipt_id);
            Profile.club_info.boosters += pack.Value;
            PaymentBoostersChange change = new PaymentBoostersChange { profile_boosters = Profile.club_info.boosters, vip_boosters = pack.Value };
            if (payment.pack_id != SubscriptionPack)
                return Reply("PaymentBoostersChange", change, "RestorePayment", payment);
            Profile.subscription.Add(new Subscription { id = (int)SubscriptionPack, end_date = Now + 30L * 24 * 3600 * 1000 });
            return Reply("PaymentBoostersChange.Subscription", change, "RestorePayment", payment);
        }

        /// <summary>The alliances of the rating, best first.</summary>
        private AllianceRating Rating()
        {
            AllianceRating rating = new AllianceRating();
            rating.top.AddRange(Alliances.ConvertAll(a => a.alliance));
            rating.top.Sort((a, b) => b.points.CompareTo(a.points));
            return rating;
        }

        /// <summary>
        /// The alliances the server keeps: the account's own, which it owns, with two rivals of
        /// its league as members and a third asking to join; an open one, and one that wants its
        /// leaders' approval. Each member has points for all days, today, yesterday and the last
        /// season.
        /// </summary>
        private List<FullAllianceInfo> NewAlliances()
        {
            Profile.club_info.profile_alliance = new ProfileAlliance { alliance_id = 1, role = AllianceRole.A_OWNER };
            FullAllianceInfo own = NewAlliance(1, 1000, false);
            own.members.Add(AllianceMember(ProfileId, Profile.display_name, AllianceRole.A_OWNER, 500, 0, 30, 100));
            own.members.Add(AllianceMember(ProfileId + 1, "Club 1", AllianceRole.A_MEMEBER, 300, 5, 40, 250));
            own.members.Add(AllianceMember(ProfileId + 2, "Club 2", AllianceRole.A_MEMEBER, 200, 20, 10, 300));
            own.anticipants.Add(new AllianceAnticipantInfo { player_id = ProfileId + 3, display_name = "Club 3", country_id = 129, manager_level = 5, level = 1 });
            FullAllianceInfo open = NewAlliance(2, 500, false);
            open.members.Add(AllianceMember(ProfileId + 4, "Club 4", AllianceRole.A_OWNER, 300, 10, 20, 200));
            open.members.Add(AllianceMember(ProfileId + 5, "Club 5", AllianceRole.A_MEMEBER, 200, 15, 5, 150));
            FullAllianceInfo approving = NewAlliance(3, 333, true);
            approving.members.Add(AllianceMember(ProfileId + 6, "Club 6", AllianceRole.A_OWNER, 333, 0, 15, 120));
            List<FullAllianceInfo> alliances = new List<FullAllianceInfo> { own, open, approving };
            alliances.ForEach(a => a.alliance.members = a.members.Count);
            return alliances;
        }

        private static FullAllianceInfo NewAlliance(int id, int points, bool approval)
        {
            return new FullAllianceInfo { alliance = new Alliance { aliance_id = id, level = 1, points = points, alliance_short = new AllianceShort { title = "Alliance " + id, motto = "", min_manager_level = 1, approval = approval, language = Language.ENGLISH, emblem = new AllianceEmblem { type = id } } } };
        }

        private static AllianceMemberInfo AllianceMember(long id, string name, AllianceRole role, int points, int today, int yesterday, int lastSeason)
        {
            return new AllianceMemberInfo { player_id = id, display_name = name, country_id = 129, manager_level = 5, level = 1, role = role, points = points, today_points = today, yesterday_points = yesterday, prev_season_points = lastSeason };
        }

        /// <summary>The alliance the account is in or asks to join, or null.</summary>
        private FullAllianceInfo Mine
        {
            get { return Profile.club_info.profile_alliance == null ? null : Alliances.Find(a => a.alliance.aliance_id == Profile.club_info.profile_alliance.alliance_id); }
        }

        /// <summary>The account's alliance, when it has one.</summary>
        private List<KeyValuePair<string, object>> LocalAlliance(string command = "FullAllianceInfo")
        {
            return Mine == null ? Reply() : Reply(command, Mine);
        }

        /// <summary>Any alliance of the rating, as anyone sees it.</summary>
        private List<KeyValuePair<string, object>> RemoteAlliance(long id)
        {
            FullAllianceInfo alliance = Alliances.Find(a => a.alliance.aliance_id == id);
            return alliance == null ? Reply() : Reply("FullAllianceInfo.Remote", alliance);
        }

        /// <summary>The leader's settings: title, motto, minimum manager level, approval and emblem.</summary>
        private List<KeyValuePair<string, object>> UpdateAlliance(AllianceShort settings)
        {
            if (Mine == null)
                return Reply();
            settings.language = Mine.alliance.alliance_short.language;
            Mine.alliance.alliance_short = settings;
            return LocalAlliance();
        }

        private List<KeyValuePair<string, object>> SetRole(AllianceMemberInfo change)
        {
            AllianceMemberInfo member = Mine == null ? null : Mine.members.Find(m => m.player_id == change.player_id);
            if (member == null || member.role == AllianceRole.A_OWNER)
                return Reply();
            member.role = change.role;
            return LocalAlliance();
        }

        /// <summary>A request to join, accepted as a new member or refused.</summary>
        private List<KeyValuePair<string, object>> Approve(ApproveJoiningToAlliance answer)
        {
            AllianceAnticipantInfo anticipant = Mine == null ? null : Mine.anticipants.Find(a => a.player_id == answer.player_id);
            if (anticipant == null)
                return Reply();
            Mine.anticipants.Remove(anticipant);
            if (answer.reply == ReplyToJoin.APPROVED)
            {
                Mine.members.Add(AllianceMember(anticipant.player_id, anticipant.display_name, AllianceRole.A_MEMEBER, 0, 0, 0, 0));
                Mine.alliance.members = Mine.members.Count;
            }
            return LocalAlliance();
        }

        /// <summary>
        /// The account asks to join an alliance: it waits for the leaders' approval when the
        /// alliance wants it, and is a member at once otherwise.
        /// </summary>
        private List<KeyValuePair<string, object>> JoinAlliance(long id)
        {
            if (Profile.club_info.profile_alliance != null)
                return Reply("JoinToAllianceResponse.AlreadyInAlliance", new JoinToAllianceResponse());
            FullAllianceInfo alliance = Alliances.Find(a => a.alliance.aliance_id == id);
            if (alliance == null)
                return Reply();
            if (alliance.alliance.alliance_short.approval)
            {
                alliance.anticipants.Add(new AllianceAnticipantInfo { player_id = ProfileId, display_name = Profile.display_name, country_id = Profile.club_info.country_id, manager_level = Profile.club_info.manager_level, level = 1 });
                Profile.club_info.profile_alliance = new ProfileAlliance { alliance_id = id, wait_for_approval = true };
                return Reply("JoinToAllianceResponse.Waiting", new JoinToAllianceResponse());
            }
            alliance.members.Add(AllianceMember(ProfileId, Profile.display_name, AllianceRole.A_MEMEBER, 0, 0, 0, 0));
            alliance.alliance.members = alliance.members.Count;
            Profile.club_info.profile_alliance = new ProfileAlliance { alliance_id = id, role = AllianceRole.A_MEMEBER };
            return LocalAlliance("FullAllianceInfo.Joined");
        }

        /// <summary>The account leaves its alliance, or takes back its request, and is told its place: none.</summary>
        private List<KeyValuePair<string, object>> LeaveAlliance()
        {
            FullAllianceInfo alliance = Mine;
            if (alliance == null)
                return Reply();
            alliance.anticipants.RemoveAll(a => a.player_id == ProfileId);
            alliance.members.RemoveAll(m => m.player_id == ProfileId);
            alliance.alliance.members = alliance.members.Count;
            Profile.club_info.profile_alliance = null;
            return Reply("ProfileAlliance", new ProfileAlliance());
        }

        /// <summary>A chat line as the room hears it, from the account.</summary>
        private ChatMessage Chat(ChatRequest request)
        {
            CommonChatMessage line = new CommonChatMessage
            {
                sender_id = ProfileId,
                sender_display_name = Profile.display_name,
                text = request.message,
                date = Now,
                tshirt = Profile.tshirt,
            };
            return request.type == ChatMessageType.ALLIANCE
                ? new ChatMessage { type = ChatMessageType.ALLIANCE, alliance_message = new AllianceChatMessage { common_message = line } }
                : new ChatMessage { type = ChatMessageType.COMMON, common_message = line };
        }

        private static PvPLeagueMember Member(long id, string name, long points)
        {
            return new PvPLeagueMember { profile_id = id, team_name = name, league_points = points, manager_level = 5, top11 = 40, tshirt = Shirt(id) };
        }

        private static Tshirt Shirt(long seed)
        {
            return new Tshirt { primary_color = (int)(0x204080 + seed * 0x101010 % 0xFFFFFF), secondary_color = 0xFFFFFF, ternary_color = 0x000000, type = (int)(seed % 3) };
        }

        private static readonly Position[] Lineup =
        {
            Position.GK, Position.LD, Position.CD_1_2, Position.CD_2_2, Position.RD, Position.LM,
            Position.CM_1_2, Position.CM_2_2, Position.RM, Position.CF_1_2, Position.CF_2_2,
        };

        private static DetailedProfile NewProfile()
        {
            long now = Now;
            DetailedProfile profile = new DetailedProfile
            {
                profile_id = ProfileId,
                display_name = "Stand-in FC",
                last_active_date = now,
                activity_info = new ActivityInfo { last_active_date = now, speed = 1 },
                club_info = new ClubInfo { country_id = 129, money = 5000, xp = 800, boosters = 120, manager_xp = 1500, manager_level = 5, language = Language.ENGLISH },
                transfer = new Transfer { transfer_meta = new TransferMeta { update_time = now + 3600 * 1000, daily_time = now, quantity = 0 } },
                quests = new Quests { update_time = now + 24 * 3600 * 1000 },
                tshirt = Shirt(0),
                pvp_league = new ProfilePvPLeague { season_id = 1, league_id = 1, league_level = 1, division_level = 1, points = 80 },
                world_tour = new WorldTour(),
                pvp_tournaments = new PvPTournaments(),
            };
            for (int i = 0; i < 16; i++)
                profile.kickers.Add(Kicker(i));
            profile.kickers[4].skill_points = 2;
            profile.kickers[15].injury = InjuryType.LIGHT;
            profile.kickers[15].injury_update_time = now + 2 * 3600 * 1000;
            profile.buildings.Add(new Building { id = 1, level = 1 });
            profile.buildings.Add(new Building { id = 2, level = 2 });
            profile.buildings.Add(new Building { id = 3, level = 1 });
            profile.buildings.Add(new Building { id = 7, level = 1 });
            profile.buildings.Add(new Building { id = 11, level = 1 });
            profile.buildings.Add(new Building { id = 14, level = 1 });
            profile.pvp_tournaments.won_tournaments.Add(new WonTournament { id = 1, cnt = 2 });
            profile.specialists.Add(new Specialist { name = "COACH", level = 1 });
            profile.specialists.Add(new Specialist { name = "DOCTOR", level = 1 });
            profile.specialists.Add(new Specialist { name = "SCOUT", level = 1 });
            profile.tutorials.Add("FINISH");
            Quest tactics = new Quest { id = 37, type = QuestType.DAILY, show = true, current_progress = 1, total_progress = 3, reward = new Reward { boosters = new Int64ValueAndDelta { delta = 5 } } };
            tactics.description_param.Add("400");
            profile.quests.quests.Add(tactics);
            profile.quests.quests.Add(new Quest { id = 13, type = QuestType.ACHIEVEMENT, show = true, current_progress = 0, total_progress = 1, reward = new Reward { money = new Int64ValueAndDelta { delta = 500 } } });
            return profile;
        }

        /// <summary>The first eleven take the line-up's places; the rest wait on the bench.</summary>
        private static Kicker Kicker(int index)
        {
            Position position = index < Positions ? Lineup[index] : Lineup[1 + index % (Positions - 1)];
            int value = 30 + index * 2;
            return new Kicker
            {
                id = index + 1,
                number = index + 1,
                country_id = 129,
                first_name_en = "Player",
                last_name_en = "No" + (index + 1),
                first_name_ru = "Player",
                last_name_ru = "No" + (index + 1),
                position = (Position)((int)position & 0xFFFF),
                current_position = index < Positions ? position : Position.UNDEFINED_POSITION,
                level = 3 + index % 5,
                stamina = 100,
                talent = 1 + index % 3,
                injury = InjuryType.NONE,
                price = 1000 + 100 * index,
                skill = new Skill { tackling = value, passing = value, shooting = value, dribbling = value, athleticism = value, one_on_one = value, reaction = value, gk_technical = value, positioning = value },
                extra_skill = new Skill(),
            };
        }
    }
}
