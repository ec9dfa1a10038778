/*
 * Declares a protobuf-net enum of knockout rounds. UNDEFINED sits at 0, so an unset field decodes
 * to a named member.
 */
namespace selrizo
{
  using global::ProtoBuf;
  
  
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Stage")]
  public enum Stage
  {

    [global::ProtoBuf.ProtoEnum(Name=@"UNDEFINED", Value=0)]
    UNDEFINED = 0,
          
    [global::ProtoBuf.ProtoEnum(Name=@"FINAL", Value=1)]
    FINAL = 1,
          
    /// <summary>
    /// Numbers grow as rounds come earlier, from FINAL at 1 up to EIGHTS at 4.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SEMI", Value=2)]
    SEMI = 2,
          
    [global::ProtoBuf.ProtoEnum(Name=@"QUARTER", Value=3)]
    QUARTER = 3,
          
    [global::ProtoBuf.ProtoEnum(Name=@"EIGHTS", Value=4)]
    EIGHTS = 4
  }
  
}
