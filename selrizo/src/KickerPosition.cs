/*
 * Broad playing line numbered 1 to 4 from goalkeeper to forwards; unlike Position's single-bit
 * values these are plain counters, so ORing two gives another member (1 | 2 == 3).
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"KickerPosition")]
    public enum KickerPosition
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"GOALKEEPER", Value = 1)]
    GOALKEEPER = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"DEFENDER", Value = 2)]
    DEFENDER = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MIDFIELDER", Value = 3)]
    MIDFIELDER = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FORWARDS", Value = 4)]
    FORWARDS = 4
    }
    
}
