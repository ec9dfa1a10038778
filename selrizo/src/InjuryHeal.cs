/*
 * Carries two required injury counters and a daily time value as a protobuf-net message under tags
 * 1 to 3. All three are varints and are written even when zero.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"InjuryHeal")]
  public partial class InjuryHeal : IExtensible
  {

    private int _light_injury_count;
    [ProtoMember(1, IsRequired = true, Name=@"light_injury_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int light_injury_count
    {
      get { return _light_injury_count; }
      set { _light_injury_count = value; }
    }
    private int _heavy_injury_count;
    [ProtoMember(2, IsRequired = true, Name=@"heavy_injury_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int heavy_injury_count
    {
      get { return _heavy_injury_count; }
      set { _heavy_injury_count = value; }
    }
    /// <summary>
    /// injury_daily_time is a long while the counters are ints. The setters store whatever they are
    /// given, with no clamping or validation.
    /// </summary>
    private long _injury_daily_time;
    [ProtoMember(3, IsRequired = true, Name=@"injury_daily_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long injury_daily_time
    {
      get { return _injury_daily_time; }
      set { _injury_daily_time = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
