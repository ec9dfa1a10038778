/*
 * Groups five required activity counters and times into one protobuf-net message under tags 1 to
 * 5. The TwosComplement format writes each of them as a plain varint.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"ActivityInfo")]
  public partial class ActivityInfo : IExtensible
  {

    /// <summary>
    /// TwosComplement means a standard varint: small non-negative values stay short (300 takes two
    /// bytes), but any negative long takes ten bytes on the wire.
    /// </summary>
    private long _all_time;
    [ProtoMember(1, IsRequired = true, Name=@"all_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long all_time
    {
      get { return _all_time; }
      set { _all_time = value; }
    }
    private long _active_time;
    [ProtoMember(2, IsRequired = true, Name=@"active_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long active_time
    {
      get { return _active_time; }
      set { _active_time = value; }
    }
    private int _launches;
    [ProtoMember(3, IsRequired = true, Name=@"launches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int launches
    {
      get { return _launches; }
      set { _launches = value; }
    }
    private long _last_active_date;
    [ProtoMember(4, IsRequired = true, Name=@"last_active_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long last_active_date
    {
      get { return _last_active_date; }
      set { _last_active_date = value; }
    }
    /// <summary>
    /// speed is an int, yet a negative value still costs ten bytes, because protobuf sign-extends
    /// int32 varints to 64 bits before writing.
    /// </summary>
    private int _speed;
    [ProtoMember(5, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }

    /// <summary>
    /// Unknown tags seen while reading are kept here and written back out when the object is
    /// serialized again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
