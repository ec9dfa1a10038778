/*
 * Describes a withdrawal from a building as a protobuf-net message with three required tags: an
 * int building_id, the ResourceType taken, and the amount as a nested Int64ValueAndDelta.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"WithdrawBuildingResource")]
  public partial class WithdrawBuildingResource : IExtensible
  {

    private int _building_id;
    [ProtoMember(1, IsRequired = true, Name=@"building_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int building_id
    {
      get { return _building_id; }
      set { _building_id = value; }
    }
    private ResourceType _resource_type;
    [ProtoMember(2, IsRequired = true, Name=@"resource_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceType resource_type
    {
      get { return _resource_type; }
      set { _resource_type = value; }
    }
    /// <summary>
    /// The amount is a nested message rather than a scalar, so it is written length-prefixed and,
    /// when set, carries that type's own fields.
    /// </summary>
    private Int64ValueAndDelta _resource;
    [ProtoMember(3, IsRequired = true, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Int64ValueAndDelta resource
    {
      get { return _resource; }
      set { _resource = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
