/*
 * Reasons a request is refused, sent as protobuf enum codes 10201 to 10212 with no gaps. The block
 * sits above CommonError's 10001-10010 and below RequestErrorCode's 10301, so no code here
 * collides with those.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"RejectedReason")]
    public enum RejectedReason
    {
            
    /// <summary>
    /// NOT_ENOUGH_MANAGER_LEVEL 10201 and CommonError.LOW_MANAGER_LEVEL 10004 are separate numbers,
    /// so a check for one code does not catch the other.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_MANAGER_LEVEL", Value = 10201)]
    NOT_ENOUGH_MANAGER_LEVEL = 10201,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_GOLD_MEDALS", Value = 10202)]
    NOT_ENOUGH_GOLD_MEDALS = 10202,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WRONG_STAGE", Value = 10203)]
    WRONG_STAGE = 10203,
            
    [global::ProtoBuf.ProtoEnum(Name = @"CURRENT_CHAMPIONSHIP_IS_NOT_FINISHED", Value = 10204)]
    CURRENT_CHAMPIONSHIP_IS_NOT_FINISHED = 10204,
            
    [global::ProtoBuf.ProtoEnum(Name = @"CHAMPIONSHIP_IS_NOT_STARTED", Value = 10205)]
    CHAMPIONSHIP_IS_NOT_STARTED = 10205,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WRONG_TOUR_NUMBER", Value = 10206)]
    WRONG_TOUR_NUMBER = 10206,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BAD_REQUEST", Value = 10207)]
    BAD_REQUEST = 10207,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NEXT_MATCH_TIME", Value = 10208)]
    NEXT_MATCH_TIME = 10208,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_HAS_BOUGHT_MATCH", Value = 10209)]
    ALREADY_HAS_BOUGHT_MATCH = 10209,
            
    [global::ProtoBuf.ProtoEnum(Name = @"COULD_NOT_FIND_SPECIALIST", Value = 10210)]
    COULD_NOT_FIND_SPECIALIST = 10210,

    [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGHT_SPECIALISTS", Value = 10211)]
    NOT_ENOUGHT_SPECIALISTS = 10211,
            
    /// <summary>
    /// Last and highest code, 10212; no member is 0, so default(RejectedReason) is not a reason
    /// code.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"APPS_FLYER_PARSE_EXCEPTION", Value = 10212)]
    APPS_FLYER_PARSE_EXCEPTION = 10212
    }
    
}
