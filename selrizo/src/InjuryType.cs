/*
 * Injury grade from NONE 1 through PLAYABLE 2 and LIGHT 3 to HEAVY 4; because NONE is 1 rather
 * than 0, an unset field does not equal NONE.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"InjuryType")]
    public enum InjuryType
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
    NONE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PLAYABLE", Value = 2)]
    PLAYABLE = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"LIGHT", Value = 3)]
    LIGHT = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HEAVY", Value = 4)]
    HEAVY = 4
    }
    
}
