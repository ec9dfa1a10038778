/*
 * Defines a protobuf-net message whose only member is a repeated list of Int32Pair entries under
 * tag 1, filled in place on deserialization. An empty list writes no field for it.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateDisqualifications")]
  public class UpdateDisqualifications : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<Int32Pair> _kickers = new global::System.Collections.Generic.List<Int32Pair>();
    [global::ProtoBuf.ProtoMember(1, Name=@"kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Int32Pair> kickers
    {
      get { return _kickers; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
