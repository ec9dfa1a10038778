/*
 * Card colour, yellow 1 and red 2; the default 0 names neither.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"CardType")]
    public enum CardType
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"YELLOW", Value = 1)]
    YELLOW = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RED", Value = 2)]
    RED = 2
    }
    
}
