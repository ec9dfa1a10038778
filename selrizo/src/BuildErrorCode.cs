/*
 * Error codes for build requests, numbered 11001 to 11010 with no gaps and sent as protobuf enum
 * values. The range stays clear of the 10000-series codes in CommonError, RequestErrorCode and
 * RejectedReason, so a bare number maps back to a single one of these enums.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"BuildErrorCode")]
    public enum BuildErrorCode
    {
            
    /// <summary>
    /// No member is 0, so an unset field of this type holds a value that names no code.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN_BUILDING", Value = 11001)]
    UNKNOWN_BUILDING = 11001,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_BUILDERS", Value = 11002)]
    NOT_ENOUGH_BUILDERS = 11002,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BUILDING_NOT_IN_PROGRESS", Value = 11003)]
    BUILDING_NOT_IN_PROGRESS = 11003,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BUILDING_ALREADY_IN_PROGRESS", Value = 11004)]
    BUILDING_ALREADY_IN_PROGRESS = 11004,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NO_BULDERS_AT_ALL", Value = 11005)]
    NO_BULDERS_AT_ALL = 11005,
            
    [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN_REQUEST_TYPE", Value = 11006)]
    UNKNOWN_REQUEST_TYPE = 11006,
            
    [global::ProtoBuf.ProtoEnum(Name = @"LOW_FANS_COUNT", Value = 11007)]
    LOW_FANS_COUNT = 11007,
            
    [global::ProtoBuf.ProtoEnum(Name = @"LOW_STADIUM_LEVEL", Value = 11008)]
    LOW_STADIUM_LEVEL = 11008,
            
    [global::ProtoBuf.ProtoEnum(Name = @"MORE_THAN_ONE_RESOURCE", Value = 11009)]
    MORE_THAN_ONE_RESOURCE = 11009,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NO_CONFIGURED_RESOURCES", Value = 11010)]
    NO_CONFIGURED_RESOURCES = 11010
    }
    
}
