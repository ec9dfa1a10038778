/*
 * Carries two required integers as a protobuf-net message, a code under tag 1 and a stage under
 * tag 2. Zone.country_progress holds a list of them, so each zone writes its entries in list
 * order.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountryProgress")]
  public class CountryProgress : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"coutryCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int coutryCode
    {
        get { return _coutryCode; }
        set { _coutryCode = value; }
    }
    private int _coutryCode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
        get { return _stage; }
        set { _stage = value; }
    }
    private int _stage;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields read from the wire that this class does not declare are kept here and written back on
    /// the next serialize.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
