public sealed partial class SFSSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps each registered System.Type to the int key passed beside it in the static constructor.
    /// The 214 given to the constructor only sets the starting capacity and does not cap how many
    /// entries the map can hold. readonly keeps the field from being pointed at another dictionary
    /// but does not stop entries being added or removed. Lookups match the exact Type object, so a
    /// subclass of a registered type is not found under its parent's key. The indexer throws
    /// KeyNotFoundException for an unregistered type, while TryGetValue returns false.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes =
        new System.Collections.Generic.Dictionary<System.Type, int>(214); 
    /// <summary>
    /// The runtime runs this body once, before the first use of any static member or the first
    /// instance, and makes other threads wait until it finishes, so none of them can read a
    /// half-filled map. The field initializer above runs before this body, so the dictionary
    /// already exists when the first Add executes. Dictionary.Add throws ArgumentException if a
    /// type is added twice. Thrown from here, it reaches callers as TypeInitializationException,
    /// and SFSSerializer stays unusable for the rest of the process.
    /// </summary>
    static SFSSerializer()
    {
        // Keys run from 0 through 214 with no gaps. Each key equals the position of its Add call,
        // counting from zero, so the largest key plus one gives the entry count, 215. A new type
        // can be appended after the last call with the next number without moving any existing
        // key.
        knownTypes.Add(typeof(global::common.AuthToken), (int)0);
        knownTypes.Add(typeof(global::common.AuthType), (int)1);
        // The literal number decides the key, not the call order. Add stores whatever int it is
        // given, so reordering these lines leaves every type's key unchanged. Editing a number,
        // however, can put two types on the same key without any error, because Add checks only
        // the Type side for duplicates.
        knownTypes.Add(typeof(global::common.Bool), (int)2);
        // common.Constants here and selrizo.Constants at key 67 share a simple name but are
        // distinct Type objects. Each gets its own entry, and a lookup with one never returns the
        // other's key.
        knownTypes.Add(typeof(global::common.Constants), (int)3);
        // common.Int32 and common.Int64 are types in the common namespace, not System.Int32 and
        // System.Int64. A lookup with typeof(int) does not find key 4, and only
        // typeof(global::common.Int32) does.
        knownTypes.Add(typeof(global::common.Int32), (int)4);
        knownTypes.Add(typeof(global::common.Int64), (int)5);
        knownTypes.Add(typeof(global::common.JoinZoneEvent), (int)6);
        knownTypes.Add(typeof(global::common.KickEvent), (int)7);
        knownTypes.Add(typeof(global::common.KickReason), (int)8);
        knownTypes.Add(typeof(global::common.LoginRequest), (int)9);
        knownTypes.Add(typeof(global::common.NullDTO), (int)10);
        knownTypes.Add(typeof(global::common.PingResponse), (int)11);
        knownTypes.Add(typeof(global::common.RequestErrorCode), (int)12);
        knownTypes.Add(typeof(global::common.SortOrder), (int)13);
        knownTypes.Add(typeof(global::common.Str), (int)14);
        knownTypes.Add(typeof(global::common.Timestamp), (int)15);
        knownTypes.Add(typeof(global::common.UpdateConfigEvent), (int)16);
        knownTypes.Add(typeof(global::common.Version), (int)17);
        // The selrizo block begins right after the last common entry. Adding anything to the common
        // block pushes every selrizo key up by one.
        knownTypes.Add(typeof(global::selrizo.Account), (int)18);
        // Inside the selrizo block the calls follow case-insensitive name order. Nested types,
        // which come straight after their outer type, and NewYearPromo at the end are the
        // exceptions. For example, PvpSeason at 144 comes before PvPState at 145 because "season"
        // sorts before "state" once case is ignored.
        knownTypes.Add(typeof(global::selrizo.AccountRequest), (int)19);
        knownTypes.Add(typeof(global::selrizo.ActionDoubleBoostersForDay), (int)20);
        knownTypes.Add(typeof(global::selrizo.ActionDoubleBoostersForStart), (int)21);
        knownTypes.Add(typeof(global::selrizo.ActivityInfo), (int)22);
        knownTypes.Add(typeof(global::selrizo.AdsChatMessage), (int)23);
        knownTypes.Add(typeof(global::selrizo.Alliance), (int)24);
        knownTypes.Add(typeof(global::selrizo.AllianceAds), (int)25);
        knownTypes.Add(typeof(global::selrizo.AllianceAnticipantInfo), (int)26);
        knownTypes.Add(typeof(global::selrizo.AllianceBoostersTransfer), (int)27);
        knownTypes.Add(typeof(global::selrizo.AllianceChatMessage), (int)28);
        knownTypes.Add(typeof(global::selrizo.AllianceEmblem), (int)29);
        knownTypes.Add(typeof(global::selrizo.AllianceError), (int)30);
        knownTypes.Add(typeof(global::selrizo.AllianceEventMessage), (int)31);
        // AllianceEventType, AllianceRole and the other entries are looked up the same way as
        // message types: by exact Type, with no separate table for any subset.
        knownTypes.Add(typeof(global::selrizo.AllianceEventType), (int)32);
        knownTypes.Add(typeof(global::selrizo.AllianceLevelUpMessage), (int)33);
        knownTypes.Add(typeof(global::selrizo.AllianceList), (int)34);
        knownTypes.Add(typeof(global::selrizo.AllianceMemberInfo), (int)35);
        knownTypes.Add(typeof(global::selrizo.AlliancePermissions), (int)36);
        knownTypes.Add(typeof(global::selrizo.AllianceRating), (int)37);
        knownTypes.Add(typeof(global::selrizo.AllianceRole), (int)38);
        knownTypes.Add(typeof(global::selrizo.AllianceShort), (int)39);
        knownTypes.Add(typeof(global::selrizo.ApproveJoiningToAlliance), (int)40);
        knownTypes.Add(typeof(global::selrizo.Arrangement), (int)41);
        knownTypes.Add(typeof(global::selrizo.AssignRoleRequest), (int)42);
        knownTypes.Add(typeof(global::selrizo.AuthTypeProfileLink), (int)43);
        knownTypes.Add(typeof(global::selrizo.BoostersChange), (int)44);
        knownTypes.Add(typeof(global::selrizo.BuildErrorCode), (int)45);
        knownTypes.Add(typeof(global::selrizo.Building), (int)46);
        knownTypes.Add(typeof(global::selrizo.BuildRequest), (int)47);
        knownTypes.Add(typeof(global::selrizo.BuildType), (int)48);
        knownTypes.Add(typeof(global::selrizo.Cards), (int)49);
        knownTypes.Add(typeof(global::selrizo.CardType), (int)50);
        knownTypes.Add(typeof(global::selrizo.ChampionInfo), (int)51);
        knownTypes.Add(typeof(global::selrizo.ChampionshipDivision), (int)52);
        knownTypes.Add(typeof(global::selrizo.ChampionshipDivisionTeam), (int)53);
        knownTypes.Add(typeof(global::selrizo.ChampionshipMatchResult), (int)54);
        knownTypes.Add(typeof(global::selrizo.ChangeKickerNumber), (int)55);
        knownTypes.Add(typeof(global::selrizo.ChatHistory), (int)56);
        knownTypes.Add(typeof(global::selrizo.ChatMessage), (int)57);
        knownTypes.Add(typeof(global::selrizo.ChatMessageType), (int)58);
        knownTypes.Add(typeof(global::selrizo.ChatRequest), (int)59);
        knownTypes.Add(typeof(global::selrizo.Chip), (int)60);
        knownTypes.Add(typeof(global::selrizo.Chips), (int)61);
        knownTypes.Add(typeof(global::selrizo.ClubInfo), (int)62);
        knownTypes.Add(typeof(global::selrizo.CommonChatMessage), (int)63);
        knownTypes.Add(typeof(global::selrizo.CommonError), (int)64);
        knownTypes.Add(typeof(global::selrizo.CompleteChampionshipTourResponse), (int)65);
        knownTypes.Add(typeof(global::selrizo.CompleteStageRequest), (int)66);
        knownTypes.Add(typeof(global::selrizo.Constants), (int)67);
        knownTypes.Add(typeof(global::selrizo.Cooldown), (int)68);
        knownTypes.Add(typeof(global::selrizo.CountryChampion), (int)69);
        knownTypes.Add(typeof(global::selrizo.CountryProgress), (int)70);
        knownTypes.Add(typeof(global::selrizo.CountrySeasonResult), (int)71);
        knownTypes.Add(typeof(global::selrizo.DebugResources), (int)72);
        knownTypes.Add(typeof(global::selrizo.DetailedProfile), (int)73);
        knownTypes.Add(typeof(global::selrizo.DoubleBoosters), (int)74);
        knownTypes.Add(typeof(global::selrizo.Euro), (int)75);
        knownTypes.Add(typeof(global::selrizo.ExchangeBoosters), (int)76);
        knownTypes.Add(typeof(global::selrizo.FullAllianceInfo), (int)77);
        knownTypes.Add(typeof(global::selrizo.GenerateTransfer), (int)78);
        knownTypes.Add(typeof(global::selrizo.GlobalMapAward), (int)79);
        knownTypes.Add(typeof(global::selrizo.GlobalMapMember), (int)80);
        knownTypes.Add(typeof(global::selrizo.GlobalMapRatingByCountry), (int)81);
        knownTypes.Add(typeof(global::selrizo.HeadPart), (int)82);
        knownTypes.Add(typeof(global::selrizo.HealInjuryRequest), (int)83);
        knownTypes.Add(typeof(global::selrizo.HealInjuryResponse), (int)84);
        knownTypes.Add(typeof(global::selrizo.Income), (int)85);
        knownTypes.Add(typeof(global::selrizo.InitialTeam), (int)86);
        knownTypes.Add(typeof(global::selrizo.Injuries), (int)87);
        knownTypes.Add(typeof(global::selrizo.InjuryHeal), (int)88);
        // Kicker at 98 and KickerArrangement here are separate entries. Registering one does not
        // make the other findable, because the map holds only the Type objects added explicitly.
        knownTypes.Add(typeof(global::selrizo.InjuryKickersResponse), (int)89);
        // Nested types such as InjuryKicker here, and those at keys 154 and 203, need their own
        // entries. Registering the outer type does not add them to this map. They are written
        // without the global:: prefix, which resolves to the same type as long as nothing closer
        // in scope is named selrizo.
        knownTypes.Add(typeof(selrizo.InjuryKickersResponse.InjuryKicker), (int)90);
        // Because InjuryKicker took key 90, the outer-type run resumes here at 91. Every key from
        // InjuryType onward is therefore one higher than its alphabetical rank among the top-level
        // selrizo types alone.
        knownTypes.Add(typeof(global::selrizo.InjuryType), (int)91);
        knownTypes.Add(typeof(global::selrizo.Int32Pair), (int)92);
        knownTypes.Add(typeof(global::selrizo.Int32ValueAndDelta), (int)93);
        knownTypes.Add(typeof(global::selrizo.Int64Pair), (int)94);
        knownTypes.Add(typeof(global::selrizo.Int64ValueAndDelta), (int)95);
        knownTypes.Add(typeof(global::selrizo.JoinLeagueMatcher), (int)96);
        knownTypes.Add(typeof(global::selrizo.JoinToAllianceResponse), (int)97);
        knownTypes.Add(typeof(global::selrizo.Kicker), (int)98);
        knownTypes.Add(typeof(global::selrizo.KickerArrangement), (int)99);
        knownTypes.Add(typeof(global::selrizo.KickerPosition), (int)100);
        knownTypes.Add(typeof(global::selrizo.KickersPromo), (int)101);
        knownTypes.Add(typeof(global::selrizo.KickersPromoDetails), (int)102);
        knownTypes.Add(typeof(global::selrizo.Language), (int)103);
        knownTypes.Add(typeof(global::selrizo.LevelUpResponse), (int)104);
        knownTypes.Add(typeof(global::selrizo.LoginNotifications), (int)105);
        knownTypes.Add(typeof(global::selrizo.MasterClass), (int)106);
        knownTypes.Add(typeof(global::selrizo.MasterClassComplete), (int)107);
        knownTypes.Add(typeof(global::selrizo.MasterClassResult), (int)108);
        knownTypes.Add(typeof(global::selrizo.MasterClassStartRequest), (int)109);
        knownTypes.Add(typeof(global::selrizo.MasterClassStartResponse), (int)110);
        knownTypes.Add(typeof(global::selrizo.MasterClassType), (int)111);
        knownTypes.Add(typeof(global::selrizo.Match), (int)112);
        knownTypes.Add(typeof(global::selrizo.MatchRestore), (int)113);
        knownTypes.Add(typeof(global::selrizo.MatchState), (int)114);
        knownTypes.Add(typeof(global::selrizo.MatchType), (int)115);
        knownTypes.Add(typeof(global::selrizo.OpponentAllianceInfo), (int)116);
        knownTypes.Add(typeof(global::selrizo.OpponentTeamInfo), (int)117);
        knownTypes.Add(typeof(global::selrizo.PackType), (int)118);
        knownTypes.Add(typeof(global::selrizo.Participant), (int)119);
        knownTypes.Add(typeof(global::selrizo.PaymentBoostersChange), (int)120);
        knownTypes.Add(typeof(global::selrizo.Perk), (int)121);
        knownTypes.Add(typeof(global::selrizo.PerkType), (int)122);
        knownTypes.Add(typeof(global::selrizo.Permissions), (int)123);
        knownTypes.Add(typeof(global::selrizo.Platform), (int)124);
        knownTypes.Add(typeof(global::selrizo.PlayerDisqualificationMask), (int)125);
        knownTypes.Add(typeof(global::selrizo.PlayerSegment), (int)126);
        knownTypes.Add(typeof(global::selrizo.PlayerSegmentMsg), (int)127);
        knownTypes.Add(typeof(global::selrizo.PointsUpdated), (int)128);
        knownTypes.Add(typeof(global::selrizo.Position), (int)129);
        knownTypes.Add(typeof(global::selrizo.Profile), (int)130);
        knownTypes.Add(typeof(global::selrizo.ProfileAlliance), (int)131);
        knownTypes.Add(typeof(global::selrizo.ProfileAllianceRole), (int)132);
        // PvPTimeInfo, PvPTimeOrder, PvPTimeResult and PvPTimeView take four consecutive keys, 146
        // through 149, in name order. Inserting a type among them with a fresh key leaves their
        // numbers as they are, since each key is its own literal.
        knownTypes.Add(typeof(global::selrizo.ProfilePvPLeague), (int)133);
        knownTypes.Add(typeof(global::selrizo.ProfileStatus), (int)134);
        knownTypes.Add(typeof(global::selrizo.PromoNotification), (int)135);
        knownTypes.Add(typeof(global::selrizo.ProtocolVersion), (int)136);
        knownTypes.Add(typeof(global::selrizo.PurchaseKicker), (int)137);
        knownTypes.Add(typeof(global::selrizo.PurchaseKickersPromoPack), (int)138);
        knownTypes.Add(typeof(global::selrizo.PurchaseQuest), (int)139);
        knownTypes.Add(typeof(global::selrizo.PurchaseSpecialist), (int)140);
        knownTypes.Add(typeof(global::selrizo.PvPLeague), (int)141);
        knownTypes.Add(typeof(global::selrizo.PvPLeagueMember), (int)142);
        knownTypes.Add(typeof(global::selrizo.PvPLeagueRecord), (int)143);
        knownTypes.Add(typeof(global::selrizo.PvpSeason), (int)144);
        knownTypes.Add(typeof(global::selrizo.PvPState), (int)145);
        knownTypes.Add(typeof(global::selrizo.PvPTimeInfo), (int)146);
        knownTypes.Add(typeof(global::selrizo.PvPTimeOrder), (int)147);
        knownTypes.Add(typeof(global::selrizo.PvPTimeResult), (int)148);
        knownTypes.Add(typeof(global::selrizo.PvPTimeView), (int)149);
        knownTypes.Add(typeof(global::selrizo.PvPTournamentMatch), (int)150);
        knownTypes.Add(typeof(global::selrizo.PvPTournamentNotification), (int)151);
        knownTypes.Add(typeof(global::selrizo.PvPTournamentParticipant), (int)152);
        knownTypes.Add(typeof(global::selrizo.PvPTournaments), (int)153);
        // Taking 154 for the nested state type pushes PvPTournamentSchedule to 155, one past the
        // number its place among top-level types alone would suggest.
        knownTypes.Add(typeof(selrizo.PvPTournaments.PvPTournamentState), (int)154);
        knownTypes.Add(typeof(global::selrizo.PvPTournamentSchedule), (int)155);
        knownTypes.Add(typeof(global::selrizo.Quest), (int)156);
        knownTypes.Add(typeof(global::selrizo.Quests), (int)157);
        knownTypes.Add(typeof(global::selrizo.QuestType), (int)158);
        knownTypes.Add(typeof(global::selrizo.RatingInTournament), (int)159);
        knownTypes.Add(typeof(global::selrizo.RatingInTournaments), (int)160);
        knownTypes.Add(typeof(global::selrizo.RejectedReason), (int)161);
        knownTypes.Add(typeof(global::selrizo.ReplyToJoin), (int)162);
        // This selrizo.RequestErrorCode is separate from common.RequestErrorCode at key 12. Each has
        // its own key, so moving a type between the two namespaces changes the number it maps to.
        knownTypes.Add(typeof(global::selrizo.RequestErrorCode), (int)163);
        knownTypes.Add(typeof(global::selrizo.ResourceType), (int)164);
        knownTypes.Add(typeof(global::selrizo.RestorePayment), (int)165);
        knownTypes.Add(typeof(global::selrizo.Reward), (int)166);
        // Role here, AllianceRole at 38 and ProfileAllianceRole at 132 are three registrations
        // with three keys. A lookup never substitutes one for another, even where their names
        // overlap.
        knownTypes.Add(typeof(global::selrizo.Role), (int)167);
        knownTypes.Add(typeof(global::selrizo.SaveArrangementRequest), (int)168);
        knownTypes.Add(typeof(global::selrizo.SearchAlliancesRequest), (int)169);
        knownTypes.Add(typeof(global::selrizo.SeasonChampions), (int)170);
        knownTypes.Add(typeof(global::selrizo.SeasonReward), (int)171);
        knownTypes.Add(typeof(global::selrizo.SeasonStartInfo), (int)172);
        knownTypes.Add(typeof(global::selrizo.SeasonStatus), (int)173);
        knownTypes.Add(typeof(global::selrizo.SellKickerResponse), (int)174);
        knownTypes.Add(typeof(global::selrizo.SetChipRequest), (int)175);
        knownTypes.Add(typeof(global::selrizo.ShortProfile), (int)176);
        knownTypes.Add(typeof(global::selrizo.Skill), (int)177);
        knownTypes.Add(typeof(global::selrizo.SocialAccounts), (int)178);
        knownTypes.Add(typeof(global::selrizo.Specialist), (int)179);
        knownTypes.Add(typeof(global::selrizo.SpecialistType), (int)180);
        knownTypes.Add(typeof(global::selrizo.Stage), (int)181);
        knownTypes.Add(typeof(global::selrizo.StateTimeOrderPair), (int)182);
        knownTypes.Add(typeof(global::selrizo.Strategy), (int)183);
        knownTypes.Add(typeof(global::selrizo.Subscription), (int)184);
        // UpdateKicker at 201 and UpdateKickers at 202 are different types. The nested
        // UpdatedKicker two lines down belongs to UpdateKickers, so its key, 203, follows
        // UpdateKickers and not UpdateKicker.
        knownTypes.Add(typeof(global::selrizo.Substitution), (int)185);
        knownTypes.Add(typeof(global::selrizo.Team), (int)186);
        knownTypes.Add(typeof(global::selrizo.TeamRoles), (int)187);
        knownTypes.Add(typeof(global::selrizo.TeamScore), (int)188);
        knownTypes.Add(typeof(global::selrizo.Tour), (int)189);
        knownTypes.Add(typeof(global::selrizo.Tournament), (int)190);
        knownTypes.Add(typeof(global::selrizo.TournamentHistory), (int)191);
        knownTypes.Add(typeof(global::selrizo.TrainingError), (int)192);
        knownTypes.Add(typeof(global::selrizo.Transfer), (int)193);
        knownTypes.Add(typeof(global::selrizo.TransferAllianceBoostersRequest), (int)194);
        knownTypes.Add(typeof(global::selrizo.TransferKicker), (int)195);
        knownTypes.Add(typeof(global::selrizo.TransferMeta), (int)196);
        knownTypes.Add(typeof(global::selrizo.Tshirt), (int)197);
        knownTypes.Add(typeof(global::selrizo.UpdateCommonInfo), (int)198);
        knownTypes.Add(typeof(global::selrizo.UpdateDisqualifications), (int)199);
        knownTypes.Add(typeof(global::selrizo.UpdateGlobalMapStatus), (int)200);
        knownTypes.Add(typeof(global::selrizo.UpdateKicker), (int)201);
        knownTypes.Add(typeof(global::selrizo.UpdateKickers), (int)202);
        // The nested type is named through UpdateKickers, so moving UpdatedKicker to another outer
        // type would give it a new full name. This entry would then stop compiling instead of
        // silently mapping a different type.
        knownTypes.Add(typeof(selrizo.UpdateKickers.UpdatedKicker), (int)203);
        knownTypes.Add(typeof(global::selrizo.UpdateTacticsRequest), (int)204);
        knownTypes.Add(typeof(global::selrizo.UpdateTeamRolesRequest), (int)205);
        // WaitingPvPTournament at 206 and WaitingPvPTournaments at 207 are separate types with
        // adjacent keys. A collection type gets no entry through its item type, and the reverse
        // holds too.
        knownTypes.Add(typeof(global::selrizo.WaitingPvPTournament), (int)206);
        knownTypes.Add(typeof(global::selrizo.WaitingPvPTournaments), (int)207);
        knownTypes.Add(typeof(global::selrizo.WithdrawBuildingResource), (int)208);
        knownTypes.Add(typeof(global::selrizo.WonTournament), (int)209);
        knownTypes.Add(typeof(global::selrizo.WorldTour), (int)210);
        knownTypes.Add(typeof(global::selrizo.WTMatch), (int)211);
        knownTypes.Add(typeof(global::selrizo.Zone), (int)212);
        knownTypes.Add(typeof(global::selrizo.ZoneChampion), (int)213);
        // NewYearPromo sits after ZoneChampion, outside the name order that the rest of the
        // selrizo block follows. It still gets key 214 because the key comes from the literal. As
        // the last call, it closes the map at 215 entries, so a type added after it with 215 keeps
        // every existing key unchanged.
        knownTypes.Add(typeof(global::selrizo.NewYearPromo), (int)214);
    }
}
