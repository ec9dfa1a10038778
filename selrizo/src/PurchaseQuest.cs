/*
 * Pairs a quest id with an Int64ValueAndDelta booster submessage as a protobuf-net message; both
 * fields are required.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PurchaseQuest")]
  public class PurchaseQuest : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
        get { return _id; }
        set { _id = value; }
    }
    private int _id;
    /// <summary>
    /// The nested message is written length-prefixed under tag 2, and its own fields and unknown
    /// data travel inside that block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Int64ValueAndDelta boosters
    {
        get { return _boosters; }
        set { _boosters = value; }
    }
    private Int64ValueAndDelta _boosters;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
