/*
 * Records a membership link as a protobuf-net message: a 64-bit id, a role enum and an approval
 * flag. All three are required and so always written.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProfileAlliance")]
  public class ProfileAlliance : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A 64-bit id in plain two's-complement varint form. Ids up to 127 take one byte, and negative
    /// ids take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"alliance_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long alliance_id
    {
        get { return _alliance_id; }
        set { _alliance_id = value; }
    }
    private long _alliance_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AllianceRole role
    {
        get { return _role; }
        set { _role = value; }
    }
    private AllianceRole _role;
    /// <summary>
    /// Encoded as a one-byte varint, 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"wait_for_approval", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool wait_for_approval
    {
        get { return _wait_for_approval; }
        set { _wait_for_approval = value; }
    }
    private bool _wait_for_approval;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
