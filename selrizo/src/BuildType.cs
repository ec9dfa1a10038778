/*
 * Kind of build request: build 1, boost 2 or cancel 3; no member is 0, so default(BuildType)
 * matches none of them.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"BuildType")]
    public enum BuildType
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"Build", Value = 1)]
    Build = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"Boost", Value = 2)]
    Boost = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"Cancel", Value = 3)]
    Cancel = 3
    }
    
}
