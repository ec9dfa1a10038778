/*
 * Player segments 0 to 4, with UNKNOWN at 0, so a default field equals UNKNOWN; the other members
 * are plain counters rather than bits (1 | 2 == 3, NONPAYER).
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"PlayerSegment")]
    public enum PlayerSegment
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN", Value = 0)]
    UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RECENT_PAYER", Value = 1)]
    RECENT_PAYER = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"OLD_PAYER", Value = 2)]
    OLD_PAYER = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NONPAYER", Value = 3)]
    NONPAYER = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NEW_USER", Value = 4)]
    NEW_USER = 4
    }
    
}
