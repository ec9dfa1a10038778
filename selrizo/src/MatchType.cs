/*
 * Kinds of match numbered 1 to 4; PlayerDisqualificationMask orders the same four names
 * differently, so WORLD_TOUR is 1 here but its mask bit is 4.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"MatchType")]
    public enum MatchType
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"WORLD_TOUR", Value = 1)]
    WORLD_TOUR = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"CHAMPIONSHIP", Value = 2)]
    CHAMPIONSHIP = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PVP_LEAGUE", Value = 3)]
    PVP_LEAGUE = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PVP_TOURNAMENT", Value = 4)]
    PVP_TOURNAMENT = 4
    }
    
}
