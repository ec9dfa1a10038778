/*
 * Declares a protobuf-net enum of training error codes. Its 18 members are numbered in sequence
 * from 10101 to 10118, each paired with a matching ProtoEnum Name and Value.
 */
namespace selrizo
{
  using global::ProtoBuf;
  
  
  [global::ProtoBuf.ProtoContractAttribute(Name=@"TrainingError")]
  public enum TrainingError
  {

    /// <summary>
    /// Every code sits in the 101xx range. As a protobuf varint, 10101 takes two bytes, since it is
    /// above 127 and below 16384.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_KICKER", Value=10101)]
    UNKNOWN_KICKER = 10101,
          
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_COACHES", Value=10102)]
    NOT_ENOUGH_COACHES = 10102,
          
    [global::ProtoBuf.ProtoEnum(Name=@"NO_COACHES_AT_ALL", Value=10103)]
    NO_COACHES_AT_ALL = 10103,
          
    [global::ProtoBuf.ProtoEnum(Name=@"KICKER_ALREADY_IN_TRAINING", Value=10104)]
    KICKER_ALREADY_IN_TRAINING = 10104,
          
    [global::ProtoBuf.ProtoEnum(Name=@"FREE_SKILL_POINTS", Value=10105)]
    FREE_SKILL_POINTS = 10105,
          
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_SKILL_POINTS", Value=10106)]
    NOT_ENOUGH_SKILL_POINTS = 10106,
          
    [global::ProtoBuf.ProtoEnum(Name=@"KICKER_TRAINING_NOT_IN_PROGRESS", Value=10107)]
    KICKER_TRAINING_NOT_IN_PROGRESS = 10107,
          
    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_HAS_COMBINATION", Value=10108)]
    ALREADY_HAS_COMBINATION = 10108,
          
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ALLOWED_COMBINATION", Value=10109)]
    NOT_ALLOWED_COMBINATION = 10109,
          
    [global::ProtoBuf.ProtoEnum(Name=@"COULD_NOT_CHANGE_KICKER_NUMBER", Value=10110)]
    COULD_NOT_CHANGE_KICKER_NUMBER = 10110,
          
    /// <summary>
    /// ENOUTH is spelled this way in both the C# member and the ProtoEnum Name. The attribute
    /// string, not the member name, is what the contract exposes. Renaming only the C# member
    /// leaves the schema name as it is.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUTH_KICKER_LVL", Value=10111)]
    NOT_ENOUTH_KICKER_LVL = 10111,
          
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUTH_KICKER_TALENT", Value=10112)]
    NOT_ENOUTH_KICKER_TALENT = 10112,
          
    [global::ProtoBuf.ProtoEnum(Name=@"REACHED_MAX_PERKS_CNT", Value=10113)]
    REACHED_MAX_PERKS_CNT = 10113,
          
    [global::ProtoBuf.ProtoEnum(Name=@"REACHED_MAX_TALENT", Value=10114)]
    REACHED_MAX_TALENT = 10114,
          
    [global::ProtoBuf.ProtoEnum(Name=@"LIST_OF_ALLOWED_POSITIONS_IS_EMPTY", Value=10115)]
    LIST_OF_ALLOWED_POSITIONS_IS_EMPTY = 10115,
          
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_YET_FINISHED_MASTER_CLASS", Value=10116)]
    NOT_YET_FINISHED_MASTER_CLASS = 10116,
          
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_MASTER_CLASS_FOR_COMPLETION", Value=10117)]
    NOT_MASTER_CLASS_FOR_COMPLETION = 10117,
          
    /// <summary>
    /// 10118 is the highest code here. If its number were given to another member, previously
    /// encoded messages would decode as that member instead.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"OVERFLOW_PERKS_LIMIT", Value=10118)]
    OVERFLOW_PERKS_LIMIT = 10118
  }
  
}
