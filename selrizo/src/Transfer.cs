/*
 * Wraps a repeated list of TransferKicker messages and an optional TransferMeta. DetailedProfile
 * embeds it under tag 16.
 */
using System.ComponentModel;
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Transfer")]
  public class Transfer : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<TransferKicker> _kickers = new global::System.Collections.Generic.List<TransferKicker>();
    [global::ProtoBuf.ProtoMember(1, Name=@"kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TransferKicker> kickers
    {
        get { return _kickers; }
    }
  
    /// <summary>
    /// Null is the declared default, so a null TransferMeta is not written and an incoming message
    /// without tag 2 leaves this property null. Callers must check for null before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"transfer_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TransferMeta transfer_meta
    {
        get { return _transfer_meta; }
        set { _transfer_meta = value; }
    }
    private TransferMeta _transfer_meta;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
