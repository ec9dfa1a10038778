/*
 * Kinds of resource, numbered 1 to 7 with no gaps, as protobuf enum values.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"ResourceType")]
    public enum ResourceType
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"MONEY", Value = 1)]
    MONEY = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"XP", Value = 2)]
    XP = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BOOSTERS", Value = 3)]
    BOOSTERS = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UNION_POINTS", Value = 4)]
    UNION_POINTS = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"VIP_POINTS", Value = 5)]
    VIP_POINTS = 5,
            
    /// <summary>
    /// RANK_XP 6 is its own value, separate from XP 2.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"RANK_XP", Value = 6)]
    RANK_XP = 6,

    /// <summary>
    /// ITEM 7 is the highest; since MONEY starts at 1, the default 0 of an unset ResourceType field
    /// names no resource.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"ITEM", Value = 7)]
    ITEM = 7
    }
    
}
