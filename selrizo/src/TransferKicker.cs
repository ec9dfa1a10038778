/*
 * Describes a kicker offered for transfer as a protobuf-net message with four required tags: an
 * int id, a long price with its ResourceType, and the nested Kicker message.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"TransferKicker")]
  public partial class TransferKicker : IExtensible
  {

    private int _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Unlike PurchaseKicker, which nests an Int64ValueAndDelta for its currency, this price is a
    /// bare long varint, so only a single number travels with it.
    /// </summary>
    private long _price;
    [ProtoMember(2, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long price
    {
      get { return _price; }
      set { _price = value; }
    }
    private ResourceType _price_type;
    [ProtoMember(3, IsRequired = true, Name=@"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceType price_type
    {
      get { return _price_type; }
      set { _price_type = value; }
    }
    /// <summary>
    /// The nested Kicker is written length-prefixed. Readers match it by tag 4, not by where it
    /// sits in the class.
    /// </summary>
    private Kicker _kicker;
    [ProtoMember(4, IsRequired = true, Name=@"kicker", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Kicker kicker
    {
      get { return _kicker; }
      set { _kicker = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
