/*
 * Single-bit permission flags: VIEW_LOGS is bit 4 (16), CHEATING bit 14 (16384) and ASSIGN_ROLES
 * bit 15 (32768); Role's values are sums of these bits.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"Permissions")]
    public enum Permissions
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"CHEATING", Value = 16384)]
    CHEATING = 16384,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ASSIGN_ROLES", Value = 32768)]
    ASSIGN_ROLES = 32768,
            
    [global::ProtoBuf.ProtoEnum(Name = @"VIEW_LOGS", Value = 16)]
    VIEW_LOGS = 16
    }
    
}
