/*
 * Holds tournament state as the optional message that WorldTour keeps under tag 3: a finished
 * flag, a zone string, country and stage integers, and a history list. Each TournamentHistory in
 * that list in turn holds WTMatch messages.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tournament")]
  public class Tournament : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"finished", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool finished
    {
        get { return _finished; }
        set { _finished = value; }
    }
    private bool _finished;
    /// <summary>
    /// Written as UTF-8 bytes with a length prefix under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string zone
    {
        get { return _zone; }
        set { _zone = value; }
    }
    private string _zone;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int country
    {
        get { return _country; }
        set { _country = value; }
    }
    private int _country;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
        get { return _stage; }
        set { _stage = value; }
    }
    private int _stage;
    /// <summary>
    /// Entries keep list order on the wire, and decoding appends them to this list. A history read
    /// into a fresh Tournament therefore comes back in the order it was written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TournamentHistory> _history = new global::System.Collections.Generic.List<TournamentHistory>();
    [global::ProtoBuf.ProtoMember(5, Name=@"history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TournamentHistory> history
    {
        get { return _history; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
