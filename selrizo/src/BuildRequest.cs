/*
 * A protobuf-net message with a required building_id and type as fields 1 and 2 and an optional
 * position_index as field 3, all varints. SFSSerializer handles it under key 47 with its own Write
 * and Read.
 */
using System;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"BuildRequest")]
  public partial class BuildRequest : IExtensible
  {

    private int _building_id;
    [ProtoMember(1, IsRequired = true, Name=@"building_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int building_id
    {
      get { return _building_id; }
      set { _building_id = value; }
    }
    private BuildType _type;
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuildType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Defaults to 0 both here and in DefaultValue, so leaving field 3 out and sending 0 read back
    /// the same.
    /// </summary>
    private int _position_index;
    [ProtoMember(3, IsRequired = false, Name=@"position_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int position_index
    {
      get { return _position_index; }
      set { _position_index = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
