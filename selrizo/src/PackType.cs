/*
 * Kinds of pack, numbered 0 to 5 with no gaps, as protobuf enum values.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"PackType")]
    public enum PackType
    {
            
    /// <summary>
    /// CONSUMABLE is 0, so a PackType field left at its default equals CONSUMABLE and cannot be
    /// told apart from an unset one by value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"CONSUMABLE", Value = 0)]
    CONSUMABLE = 0,

    [global::ProtoBuf.ProtoEnum(Name = @"NON_CONSUMABLE", Value = 1)]
    NON_CONSUMABLE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SUBSCRIPTION", Value = 2)]
    SUBSCRIPTION = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"THREE_KICKERS", Value = 3)]
    THREE_KICKERS = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"TAPJOY", Value = 4)]
    TAPJOY = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"KEEPER", Value = 5)]
    KEEPER = 5
    }
    
}
