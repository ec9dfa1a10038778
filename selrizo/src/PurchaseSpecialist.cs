/*
 * Pairs a required SpecialistType enum with an optional Int64ValueAndDelta under tag 2, as a
 * protobuf-net message.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"PurchaseSpecialist")]
  public partial class PurchaseSpecialist : IExtensible
  {

    private SpecialistType _specialist;
    [ProtoMember(1, IsRequired = true, Name=@"specialist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SpecialistType specialist
    {
      get { return _specialist; }
      set { _specialist = value; }
    }
    /// <summary>
    /// Optional with DefaultValue null: the tag is omitted while unset, and a reader that finds no
    /// tag 2 leaves boosters null. A purchase with no booster amount can therefore be represented,
    /// and callers must null-check.
    /// </summary>
    private Int64ValueAndDelta _boosters = null;
    [ProtoMember(2, IsRequired = false, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Int64ValueAndDelta boosters
    {
      get { return _boosters; }
      set { _boosters = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
