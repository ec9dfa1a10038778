/*
 * Declares a protobuf-net enum of four season stages, numbered 1 to 4 in the order listed. The
 * contract Name fixes the schema name separately from the C# type name.
 */
namespace selrizo
{
  using global::ProtoBuf;
  
  
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SeasonStatus")]
  public enum SeasonStatus
  {

    [global::ProtoBuf.ProtoEnum(Name=@"PREPARATORY_SEASON_STAGE", Value=1)]
    PREPARATORY_SEASON_STAGE = 1,
          
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYABLE_SEASON_STAGE", Value=2)]
    PLAYABLE_SEASON_STAGE = 2,
          
    [global::ProtoBuf.ProtoEnum(Name=@"CALCULATING_RESULTS", Value=3)]
    CALCULATING_RESULTS = 3,
          
    [global::ProtoBuf.ProtoEnum(Name=@"READY_FOR_REWARD", Value=4)]
    READY_FOR_REWARD = 4
  }
  
}
