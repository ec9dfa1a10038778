/*
 * Carries the tour state that DetailedProfile stores under tag 23. It holds a required win count,
 * a list of Zone messages each with CountryProgress entries, an optional Tournament, and two
 * optional 64-bit times. Only the counter is always written; the list, tournament and times are
 * omitted when empty, null or zero.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldTour")]
  public class WorldTour : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"win_tournaments", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int win_tournaments
    {
        get { return _win_tournaments; }
        set { _win_tournaments = value; }
    }
    private int _win_tournaments;
    /// <summary>
    /// Zones are appended in wire order on read, and nothing here prevents two entries with the
    /// same zone string.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Zone> _zones = new global::System.Collections.Generic.List<Zone>();
    [global::ProtoBuf.ProtoMember(2, Name=@"zones", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Zone> zones
    {
        get { return _zones; }
    }
  
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Tournament tournament
    {
        get { return _tournament; }
        set { _tournament = value; }
    }
    private Tournament _tournament;
    /// <summary>
    /// Zero is the default, so a time of 0 is not written and an absent tag 4 or 5 reads back as 0.
    /// A stored 0 and a missing tag therefore decode identically.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_match_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long last_match_time
    {
        get { return _last_match_time; }
        set { _last_match_time = value; }
    }
    private long _last_match_time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_builder_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long last_builder_time
    {
        get { return _last_builder_time; }
        set { _last_builder_time = value; }
    }
    private long _last_builder_time;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
