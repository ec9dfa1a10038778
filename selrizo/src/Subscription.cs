/*
 * Pairs an integer id with a 64-bit end date as a small protobuf-net message. DetailedProfile
 * lists any number of them under tag 22.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Subscription")]
  public class Subscription : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
        get { return _id; }
        set { _id = value; }
    }
    private int _id;
    /// <summary>
    /// Required, so an end date of 0 is still written as a one-byte varint rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long end_date
    {
        get { return _end_date; }
        set { _end_date = value; }
    }
    private long _end_date;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
