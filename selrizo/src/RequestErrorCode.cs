/*
 * Request-level error codes; PROFILE_NOT_FOUND 10000 sits just below CommonError's 10001, and
 * PROFILE_LOCKED_FOR_MAINTENANCE 10301 sits above RejectedReason's 10212.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"RequestErrorCode")]
    public enum RequestErrorCode
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"PROFILE_NOT_FOUND", Value = 10000)]
    PROFILE_NOT_FOUND = 10000,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PROFILE_LOCKED_FOR_MAINTENANCE", Value = 10301)]
    PROFILE_LOCKED_FOR_MAINTENANCE = 10301
    }
    
}
