/*
 * Single member holding protocol version number 219.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"ProtocolVersion")]
    public enum ProtocolVersion
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"CURRENT", Value = 219)]
    CURRENT = 219
    }
    
}
