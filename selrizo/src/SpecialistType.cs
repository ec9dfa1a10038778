/*
 * Declares a protobuf-net enum of six specialist kinds, numbered 1 to 6 with no gaps.
 */
namespace selrizo
{
  using global::ProtoBuf;
  
  
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SpecialistType")]
  public enum SpecialistType
  {

    /// <summary>
    /// Each ProtoEnum Value repeats its C# constant, so the wire number always equals the enum's
    /// integer value. Changing either one alone breaks decoding of existing messages.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDER", Value=1)]
    BUILDER = 1,
          
    [global::ProtoBuf.ProtoEnum(Name=@"COACH", Value=2)]
    COACH = 2,
          
    [global::ProtoBuf.ProtoEnum(Name=@"SCOUT", Value=3)]
    SCOUT = 3,
          
    [global::ProtoBuf.ProtoEnum(Name=@"VETERAN", Value=4)]
    VETERAN = 4,
          
    [global::ProtoBuf.ProtoEnum(Name=@"DOCTOR", Value=5)]
    DOCTOR = 5,
          
    [global::ProtoBuf.ProtoEnum(Name=@"SURGEON", Value=6)]
    SURGEON = 6
  }
  
}
