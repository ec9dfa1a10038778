/*
 * Holds three required values, two long times and an int quantity, under tags 1 to 3 of a
 * protobuf-net message. Each is written as a varint even when zero.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"TransferMeta")]
  public partial class TransferMeta : IExtensible
  {

    private long _update_time;
    [ProtoMember(1, IsRequired = true, Name=@"update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long update_time
    {
      get { return _update_time; }
      set { _update_time = value; }
    }
    private long _daily_time;
    [ProtoMember(2, IsRequired = true, Name=@"daily_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long daily_time
    {
      get { return _daily_time; }
      set { _daily_time = value; }
    }
    /// <summary>
    /// quantity is a plain int with no bounds check in its setter, so a negative count would still
    /// serialize, taking ten bytes.
    /// </summary>
    private int _quantity;
    [ProtoMember(3, IsRequired = true, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
