/*
 * Online presence: OFFLINE 1 and ONLINE 2; an unset field holds 0, which is neither.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"ProfileStatus")]
    public enum ProfileStatus
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"OFFLINE", Value = 1)]
    OFFLINE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ONLINE", Value = 2)]
    ONLINE = 2
    }
    
}
