/*
 * Match lifecycle as NOT_STARTED 0, STARTED 1 and FINISHED 2; numbers rise in that order, and the
 * default 0 equals NOT_STARTED.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"MatchState")]
    public enum MatchState
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_STARTED", Value = 0)]
    NOT_STARTED = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"STARTED", Value = 1)]
    STARTED = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FINISHED", Value = 2)]
    FINISHED = 2
    }
    
}
