/*
 * Alliance member ranks for protobuf messages, numbered from owner 1023 down through admin 1022
 * and moderator 120 to member 0.
 */
namespace selrizo
{
    using ProtoBuf;
    using collections = System.Collections.Generic;

    [global::ProtoBuf.ProtoContract(Name = @"AllianceRole")]
    public enum AllianceRole
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"A_OWNER", Value = 1023)]
    A_OWNER = 1023,
            
    [global::ProtoBuf.ProtoEnum(Name = @"A_ADMIN", Value = 1022)]
    A_ADMIN = 1022,
            
    /// <summary>
    /// Every bit of 120 is also set in 1022 and 1023, so 1022 &amp; 120 == 120.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"A_MODERATOR", Value = 120)]
    A_MODERATOR = 120,
            
    [global::ProtoBuf.ProtoEnum(Name = @"A_MEMEBER", Value = 0)]
    A_MEMEBER = 0
    }
    
}
