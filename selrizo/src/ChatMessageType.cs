/*
 * Kinds of chat message carried as protobuf enum values, numbered 1 to 6 with no gaps.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"ChatMessageType")]
    public enum ChatMessageType
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"COMMON", Value = 1)]
    COMMON = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PVP", Value = 2)]
    PVP = 2,
            
    /// <summary>
    /// Values 3 to 6 all carry the ALLIANCE prefix, so while this order holds a range check 3..6
    /// covers exactly those four.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"ALLIANCE", Value = 3)]
    ALLIANCE = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ALLIANCE_ADS", Value = 4)]
    ALLIANCE_ADS = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ALLIANCE_EVENT", Value = 5)]
    ALLIANCE_EVENT = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ALLIANCE_LEVEL_UP", Value = 6)]
    ALLIANCE_LEVEL_UP = 6
    }
    
}
