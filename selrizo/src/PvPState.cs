/*
 * States of a PvP match as protobuf enum values 1 to 7 with no gaps. PVP_READY has the highest
 * number even though it is listed after CANCELLED, so a comparison such as state >= CANCELLED also
 * matches PVP_READY.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"PvPState")]
    public enum PvPState
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"LINE_UP", Value = 1)]
    LINE_UP = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FIRST_TIME", Value = 2)]
    FIRST_TIME = 2,

    [global::ProtoBuf.ProtoEnum(Name = @"SECOND_TIME", Value = 3)]
    SECOND_TIME = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"OVERTIME", Value = 4)]
    OVERTIME = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PENALTY", Value = 5)]
    PENALTY = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"CANCELLED", Value = 6)]
    CANCELLED = 6,

    [global::ProtoBuf.ProtoEnum(Name = @"PVP_READY", Value = 7)]
    PVP_READY = 7
    }
    
}
