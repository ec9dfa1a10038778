/*
 * Pairs a stage number with a list of WTMatch messages, nested inside Tournament.history.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentHistory")]
  public class TournamentHistory : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
        get { return _stage; }
        set { _stage = value; }
    }
    private int _stage;
    /// <summary>
    /// Each WTMatch is written as its own length-prefixed tag-2 entry. An empty list writes
    /// nothing, so such an entry decodes as just its stage number.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WTMatch> _match = new global::System.Collections.Generic.List<WTMatch>();
    [global::ProtoBuf.ProtoMember(2, Name=@"match", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WTMatch> match
    {
        get { return _match; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
