/*
 * Roles as sums of Permissions bits: ADMIN 49168 = 32768 + 16384 + 16, TESTER 16400 = 16384 + 16,
 * USER_CAN_VIEW_LOGS 16 and USER 0.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"Role")]
    public enum Role
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"ADMIN", Value = 49168)]
    ADMIN = 49168,
            
    [global::ProtoBuf.ProtoEnum(Name = @"TESTER", Value = 16400)]
    TESTER = 16400,
            
    [global::ProtoBuf.ProtoEnum(Name = @"USER_CAN_VIEW_LOGS", Value = 16)]
    USER_CAN_VIEW_LOGS = 16,
            
    [global::ProtoBuf.ProtoEnum(Name = @"USER", Value = 0)]
    USER = 0
    }
    
}
