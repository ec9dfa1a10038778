/*
 * Answer to a join request: APPROVED 1 or REJECTED 2; the default 0 is neither.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"ReplyToJoin")]
    public enum ReplyToJoin
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"APPROVED", Value = 1)]
    APPROVED = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"REJECTED", Value = 2)]
    REJECTED = 2
    }
    
}
