/*
 * Defines the protobuf-net message that pairs one kicker id with a default Position and a saved
 * Position. All three members are required, so each is written on every serialization under wire
 * tags 1 to 3.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickerArrangement")]
  public class KickerArrangement : global::ProtoBuf.IExtensible
  {
    private int _kicker_id;
    private Position _default_position;
    private Position _saved_position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kicker_id
    {
      get { return _kicker_id; }
      set { _kicker_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"default_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Position default_position
    {
      get { return _default_position; }
      set { _default_position = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"saved_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Position saved_position
    {
      get { return _saved_position; }
      set { _saved_position = value; }
    }
    /// <summary>
    /// Holds any wire fields whose tags this class does not declare. The IExtensible method below
    /// hands it to protobuf-net, which creates it only when createIfMissing is true, so such fields
    /// are kept and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
