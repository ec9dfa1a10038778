/*
 * Describes one profile as a protobuf-net message. Scalar identity and activity fields sit under
 * tags 1 to 4, and nested messages and repeated lists sit under tags 11 to 26. Profile embeds it
 * under tag 2, and it in turn embeds Transfer, Quests, ProfilePvPLeague, WorldTour and other
 * message types as length-prefixed submessages. Lists are get-only and start empty, so a reader
 * fills them by appending. Apart from the lists, the only optional member is championship, which
 * is left off the wire while null.
 */
using System.ComponentModel;
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DetailedProfile")]
  public class DetailedProfile : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire. Renaming a property keeps old
    /// data readable, but renumbering a tag breaks reading of data written earlier or by a peer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long profile_id
    {
        get { return _profile_id; }
        set { _profile_id = value; }
    }
    private long _profile_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string display_name
    {
        get { return _display_name; }
        set { _display_name = value; }
    }
    private string _display_name;
    /// <summary>
    /// Written as a plain two's-complement varint. A value such as 5 takes one byte, while any
    /// negative value takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"permissions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int permissions
    {
        get { return _permissions; }
        set { _permissions = value; }
    }
    private int _permissions;
    /// <summary>
    /// Required, so a zero date is still written rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"last_active_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long last_active_date
    {
        get { return _last_active_date; }
        set { _last_active_date = value; }
    }
    private long _last_active_date;
    /// <summary>
    /// Created once and exposed without a setter, so deserializing into an existing instance
    /// appends incoming kickers after any already present instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Kicker> _kickers = new global::System.Collections.Generic.List<Kicker>();
    /// <summary>
    /// Tag 11 follows tag 4, and numbers 5 to 10 are unused by this class. Input carrying those
    /// numbers lands in the extension object rather than in a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Kicker> kickers
    {
        get { return _kickers; }
    }
  
    private readonly global::System.Collections.Generic.List<Building> _buildings = new global::System.Collections.Generic.List<Building>();
    [global::ProtoBuf.ProtoMember(12, Name=@"buildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Building> buildings
    {
        get { return _buildings; }
    }
  
    private readonly global::System.Collections.Generic.List<Specialist> _specialists = new global::System.Collections.Generic.List<Specialist>();
    [global::ProtoBuf.ProtoMember(13, Name=@"specialists", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Specialist> specialists
    {
        get { return _specialists; }
    }
  
    /// <summary>
    /// Written as a length-prefixed submessage under tag 14. Its own undeclared fields stay in its
    /// own extension object, not in this one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"activity_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ActivityInfo activity_info
    {
        get { return _activity_info; }
        set { _activity_info = value; }
    }
    private ActivityInfo _activity_info;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"club_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ClubInfo club_info
    {
        get { return _club_info; }
        set { _club_info = value; }
    }
    private ClubInfo _club_info;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"transfer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Transfer transfer
    {
        get { return _transfer; }
        set { _transfer = value; }
    }
    private Transfer _transfer;
    /// <summary>
    /// Tag 17 is unused between transfer and quests, so like tags 5 to 10 it is routed to the
    /// extension object if it appears in input.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Quests quests
    {
        get { return _quests; }
        set { _quests = value; }
    }
    private Quests _quests;
    /// <summary>
    /// Each string is written as its own tag-19 entry, because strings cannot be packed. An empty
    /// list adds nothing to the output, and element order is kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _tutorials = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(19, Name=@"tutorials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> tutorials
    {
        get { return _tutorials; }
    }
  
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Tshirt tshirt
    {
        get { return _tshirt; }
        set { _tshirt = value; }
    }
    private Tshirt _tshirt;
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"pvp_league", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProfilePvPLeague pvp_league
    {
        get { return _pvp_league; }
        set { _pvp_league = value; }
    }
    private ProfilePvPLeague _pvp_league;
    /// <summary>
    /// Repeated field: each Subscription element is written as a separate tag-22 submessage, in
    /// list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Subscription> _subscription = new global::System.Collections.Generic.List<Subscription>();
    [global::ProtoBuf.ProtoMember(22, Name=@"subscription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Subscription> subscription
    {
        get { return _subscription; }
    }
  
    [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"world_tour", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public WorldTour world_tour
    {
        get { return _world_tour; }
        set { _world_tour = value; }
    }
    private WorldTour _world_tour;
    /// <summary>
    /// Repeated string field under tag 24. Duplicate strings are kept as separate entries, since
    /// nothing here checks for uniqueness.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _receipt_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(24, Name=@"receipt_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> receipt_id
    {
        get { return _receipt_id; }
    }
  
    [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"pvp_tournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PvPTournaments pvp_tournaments
    {
        get { return _pvp_tournaments; }
        set { _pvp_tournaments = value; }
    }
    private PvPTournaments _pvp_tournaments;
    /// <summary>
    /// Optional with a null default. A null championship is skipped on write, and a message without
    /// tag 26 leaves the property null after reading.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"championship", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChampionshipDivision championship
    {
        get { return _championship; }
        set { _championship = value; }
    }
    private ChampionshipDivision _championship;
    /// <summary>
    /// Lazily allocated holder for fields this class does not declare, so a message passed through
    /// unchanged keeps them when it is written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
