/*
 * One bit per match type, so several can be ORed into one mask, for example PVP_LEAGUE_MASK |
 * WORLD_TOUR_MASK == 5; the bit order differs from MatchType's numbering.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"PlayerDisqualificationMask")]
    public enum PlayerDisqualificationMask
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"PVP_LEAGUE_MASK", Value = 1)]
    PVP_LEAGUE_MASK = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"CHAMPIONSHIP_MASK", Value = 2)]
    CHAMPIONSHIP_MASK = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WORLD_TOUR_MASK", Value = 4)]
    WORLD_TOUR_MASK = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PVP_TOURNAMENT_MASK", Value = 8)]
    PVP_TOURNAMENT_MASK = 8
    }
    
}
