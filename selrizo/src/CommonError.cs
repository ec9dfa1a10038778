/*
 * General failure codes, contiguous from 10001 to 10010 and sent as protobuf enum values, sitting
 * between RequestErrorCode's 10000 and BuildErrorCode's 11001.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"CommonError")]
    public enum CommonError
    {
            
    /// <summary>
    /// Codes travel by number on the wire, so changing one breaks agreement with any peer built
    /// against the old value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"MAX_LEVEL", Value = 10001)]
    MAX_LEVEL = 10001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_MONEY", Value = 10002)]
    NOT_ENOUGH_MONEY = 10002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_BOOSTERS", Value = 10003)]
    NOT_ENOUGH_BOOSTERS = 10003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"LOW_MANAGER_LEVEL", Value = 10004)]
    LOW_MANAGER_LEVEL = 10004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"LOW_XP", Value = 10005)]
    LOW_XP = 10005,
            
    [global::ProtoBuf.ProtoEnum(Name = @"LOW_LEVEL", Value = 10006)]
    LOW_LEVEL = 10006,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_VIP_LEVEL", Value = 10007)]
    NOT_ENOUGH_VIP_LEVEL = 10007,
            
    [global::ProtoBuf.ProtoEnum(Name = @"TOO_LONG_STRING", Value = 10008)]
    TOO_LONG_STRING = 10008,
            
    [global::ProtoBuf.ProtoEnum(Name = @"TOO_SHORT_STRING", Value = 10009)]
    TOO_SHORT_STRING = 10009,
            
    /// <summary>
    /// Last code of the block; RejectedReason starts at 10201 and BuildErrorCode at 11001, so
    /// neither overlaps it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_BUILDING_LEVEL", Value = 10010)]
    NOT_ENOUGH_BUILDING_LEVEL = 10010
    }
    
}
