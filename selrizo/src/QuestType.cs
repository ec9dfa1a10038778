/*
 * Quest kinds: DAILY 1 and ACHIEVEMENT 2; the default 0 of an unset field is neither.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"QuestType")]
    public enum QuestType
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"DAILY", Value = 1)]
    DAILY = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ACHIEVEMENT", Value = 2)]
    ACHIEVEMENT = 2
    }
    
}
