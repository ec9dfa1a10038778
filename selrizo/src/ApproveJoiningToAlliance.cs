/*
 * A protobuf-net message with a required 64-bit player_id as field 1 and an optional reply as
 * field 2, both plain varints. SFSSerializer writes and reads it with its own methods under key
 * 40.
 */
using System;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"ApproveJoiningToAlliance")]
  public partial class ApproveJoiningToAlliance : IExtensible
  {

    private long _player_id;
    [ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Starts as REJECTED, which is also its DefaultValue, so a message without field 2 reads as
    /// REJECTED.
    /// </summary>
    private ReplyToJoin _reply = ReplyToJoin.REJECTED;
    [ProtoMember(2, IsRequired = false, Name=@"reply", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ReplyToJoin.REJECTED)]
    public ReplyToJoin reply
    {
      get { return _reply; }
      set { _reply = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
