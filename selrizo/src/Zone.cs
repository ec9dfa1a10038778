/*
 * Names a zone with a string and lists CountryProgress entries for it. WorldTour keeps these under
 * tag 2.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone")]
  public class Zone : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string zone
    {
        get { return _zone; }
        set { _zone = value; }
    }
    private string _zone;
    /// <summary>
    /// Read-only reference, so deserializing appends entries after any already present, and an
    /// empty list writes no tag-2 bytes. Each element is a separate length-prefixed submessage.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CountryProgress> _country_progress = new global::System.Collections.Generic.List<CountryProgress>();
    [global::ProtoBuf.ProtoMember(2, Name=@"country_progress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CountryProgress> country_progress
    {
        get { return _country_progress; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
