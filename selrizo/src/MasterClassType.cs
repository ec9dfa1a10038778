/*
 * Kinds of master class numbered 0 to 3 with no gaps; PERK_TRAINING is 0, so a default-valued
 * field equals PERK_TRAINING.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"MasterClassType")]
    public enum MasterClassType
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"PERK_TRAINING", Value = 0)]
    PERK_TRAINING = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"POSITION_TRAINING", Value = 1)]
    POSITION_TRAINING = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"TALENT_TRAINING", Value = 2)]
    TALENT_TRAINING = 2,

    [global::ProtoBuf.ProtoEnum(Name = @"TACTIC", Value = 3)]
    TACTIC = 3
    }
    
}
