/*
 * Describes one kicker purchase as a protobuf-net message with four required tags. It holds an int
 * id, the currency amount as a nested Int64ValueAndDelta, the ResourceType paired with that
 * amount, and the Kicker received.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"PurchaseKicker")]
  public partial class PurchaseKicker : IExtensible
  {

    private int _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// currency and currency_type are separate members, so the amount and its kind only make sense
    /// read together. The nested value is written length-prefixed.
    /// </summary>
    private Int64ValueAndDelta _currency;
    [ProtoMember(2, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Int64ValueAndDelta currency
    {
      get { return _currency; }
      set { _currency = value; }
    }
    private ResourceType _currency_type;
    [ProtoMember(3, IsRequired = true, Name=@"currency_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceType currency_type
    {
      get { return _currency_type; }
      set { _currency_type = value; }
    }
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
