/*
 * Declares protobuf-net message contracts for match restore, seasons and rewards, league matching,
 * tournaments, master classes, transfers and opponent profiles. Each class holds only plain data
 * behind properties, and the serializer reads and writes each member by the number in its
 * ProtoMember attribute, not by its name. Classes nest into one another, and PvPTournamentMatch
 * nests into itself to form a tree. Every class keeps a private extension slot, so fields this
 * code does not declare survive a read followed by a write. The types carry no logic and no
 * ordering rules beyond what the serializer imposes.
 */
namespace selrizo {
  
  /// <summary>
  /// Message that pairs a list of state-to-time-order entries with a required match type, an
  /// optional start time and an optional flag. The empty constructor is what protobuf-net uses to
  /// build an instance before filling members from the stream.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchRestore")]
  public class MatchRestore : global::ProtoBuf.IExtensible {
    public MatchRestore() {}
    
    /// <summary>
    /// The list is readonly and created up front, so it is never null; an empty list writes nothing
    /// to the stream. protobuf-net fills it by adding items, so deserializing into an instance that
    /// already holds items appends to them rather than replacing them. Callers change the contents,
    /// never the list reference.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StateTimeOrderPair> _time_orders = new global::System.Collections.Generic.List<StateTimeOrderPair>();
    [global::ProtoBuf.ProtoMember(1, Name=@"time_orders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StateTimeOrderPair> time_orders {
      get { return _time_orders; }
    }
  
    private MatchType _type;
    /// <summary>
    /// IsRequired = true makes the serializer write the enum every time, even when it holds the
    /// enum's zero value, which a non-required member at its default would skip. The value goes out
    /// as a varint of its integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MatchType type {
      get { return _type; }
      set { _type = value; }
    }
  
    /// <summary>
    /// The initializer and the DefaultValue attribute must stay equal. When the value equals -1 the
    /// member is not written, and a reader that finds it missing keeps its own initializer of -1,
    /// so both sides agree. If only one of the two changed, a sender holding -1 would skip the
    /// field and the reader would end up with a different value. Also, -1 as a two's-complement
    /// varint takes 10 bytes, so skipping it saves space.
    /// </summary>
    private long _start_view_time = -1L;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_view_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1L)]
    public long start_view_time {
      get { return _start_view_time; }
      set { _start_view_time = value; }
    }
  
    /// <summary>
    /// The default is false, so a false value is never put on the wire and only true costs bytes. A
    /// missing field reads back as false.
    /// </summary>
    private bool _need_send_request = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"need_send_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool need_send_request {
      get { return _need_send_request; }
      set { _need_send_request = value; }
    }
  
    /// <summary>
    /// Lazily created store for fields whose numbers this class does not declare.
    /// Extensible.GetExtensionObject takes the field by ref and, when createIfMissing is true,
    /// creates the store on first use. That lets unknown data from a newer sender be written back
    /// out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry of MatchRestore.time_orders, holding a required state enum and a required nested
  /// time-order message. Both members are written on every serialization.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StateTimeOrderPair")]
  public class StateTimeOrderPair : global::ProtoBuf.IExtensible {
    public StateTimeOrderPair() {}
    
    private PvPState _state;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PvPState state {
      get { return _state; }
      set { _state = value; }
    }
  
    /// <summary>
    /// DataFormat.Default on a class-typed member means the nested message is written as a
    /// length-prefixed block under field 2.
    /// </summary>
    private PvPTimeOrder _time_order;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"time_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PvPTimeOrder time_order {
      get { return _time_order; }
      set { _time_order = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three required longs. Because they are required, a zero start or finish value is still written
  /// explicitly, and a reader sees zero rather than a missing field. Each is encoded as a
  /// two's-complement varint, so negative values cost 10 bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpSeason")]
  public class PvpSeason : global::ProtoBuf.IExtensible {
    public PvpSeason() {}
    
    private long _season_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"season_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long season_id {
      get { return _season_id; }
      set { _season_id = value; }
    }
  
    private long _start_date;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long start_date {
      get { return _start_date; }
      set { _start_date = value; }
    }
  
    private long _finish_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"finish_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long finish_date {
      get { return _finish_date; }
      set { _finish_date = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeasonReward")]
  public class SeasonReward : global::ProtoBuf.IExtensible {
    public SeasonReward() {}
    
    /// <summary>
    /// Only points is required. The other three members are optional with defaults of zero or null,
    /// so a reward carrying only points writes just field 1.
    /// </summary>
    private int _points;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int points {
      get { return _points; }
      set { _points = value; }
    }
  
    private int _boosters = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boosters {
      get { return _boosters; }
      set { _boosters = value; }
    }
  
    private int _current_position = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"current_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current_position {
      get { return _current_position; }
      set { _current_position = value; }
    }
  
    /// <summary>
    /// Nested record that stays null unless set. When it is null nothing is written under field 4,
    /// and a reader leaves it null, so consumers must check for null before use.
    /// </summary>
    private PvPLeagueRecord _new_record = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"new_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PvPLeagueRecord new_record {
      get { return _new_record; }
      set { _new_record = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request body carrying a required Team message and an optional flag. When the flag is false it
  /// is left off the wire and reads back as false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinLeagueMatcher")]
  public class JoinLeagueMatcher : global::ProtoBuf.IExtensible {
    public JoinLeagueMatcher() {}
    
    private Team _team;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Team team {
      get { return _team; }
      set { _team = value; }
    }
  
    private bool _use_bot = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"use_bot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool use_bot {
      get { return _use_bot; }
      set { _use_bot = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WaitingPvPTournaments")]
  public class WaitingPvPTournaments : global::ProtoBuf.IExtensible {
    public WaitingPvPTournaments() {}
    
    /// <summary>
    /// Repeated nested messages, one length-prefixed block per element under field 1, in list
    /// order. Order is kept on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WaitingPvPTournament> _tournaments = new global::System.Collections.Generic.List<WaitingPvPTournament>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WaitingPvPTournament> tournaments {
      get { return _tournaments; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WaitingPvPTournament")]
  public class WaitingPvPTournament : global::ProtoBuf.IExtensible {
    public WaitingPvPTournament() {}
    
    /// <summary>
    /// Both integers are required, so a count of zero is still written. For a non-negative value
    /// such as 5 the varint takes a single byte.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }
  
    private int _participants_cnt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"participants_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int participants_cnt {
      get { return _participants_cnt; }
      set { _participants_cnt = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTournamentSchedule")]
  public class PvPTournamentSchedule : global::ProtoBuf.IExtensible {
    public PvPTournamentSchedule() {}
    
    /// <summary>
    /// Participant list kept separate from the match tree in playoff. Like every readonly list
    /// here, it is never null and gains items by appending.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PvPTournamentParticipant> _participants = new global::System.Collections.Generic.List<PvPTournamentParticipant>();
    [global::ProtoBuf.ProtoMember(1, Name=@"participants", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PvPTournamentParticipant> participants {
      get { return _participants; }
    }
  
    /// <summary>
    /// Root of the match tree. It is required, so the serializer always emits it, and each child
    /// match is nested inside its parent's bytes.
    /// </summary>
    private PvPTournamentMatch _playoff;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playoff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PvPTournamentMatch playoff {
      get { return _playoff; }
      set { _playoff = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTournamentParticipant")]
  public class PvPTournamentParticipant : global::ProtoBuf.IExtensible {
    public PvPTournamentParticipant() {}
    
    private long _profile_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long profile_id {
      get { return _profile_id; }
      set { _profile_id = value; }
    }
  
    private string _display_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string display_name {
      get { return _display_name; }
      set { _display_name = value; }
    }
  
    private Tshirt _tshirt;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Tshirt tshirt {
      get { return _tshirt; }
      set { _tshirt = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Node of a bracket tree. Each match can point to up to two earlier matches through first_prev
  /// and second_prev, and those in turn point further back. A node with both links null is a leaf.
  /// The tree is serialized depth-first as nested blocks, so a deeper bracket makes a deeper nested
  /// message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTournamentMatch")]
  public class PvPTournamentMatch : global::ProtoBuf.IExtensible {
    public PvPTournamentMatch() {}
    
    private Stage _stage;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Stage stage {
      get { return _stage; }
      set { _stage = value; }
    }
  
    /// <summary>
    /// The default is NOT_STARTED, in both the initializer and the attribute, so a match in that
    /// state omits field 2 and reads back as NOT_STARTED. Any other state is written explicitly.
    /// </summary>
    private MatchState _state = MatchState.NOT_STARTED;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MatchState.NOT_STARTED)]
    public MatchState state {
      get { return _state; }
      set { _state = value; }
    }
  
    /// <summary>
    /// Optional child link that is null when absent. Because it is the same type as its owner, the
    /// serializer recurses through it. A node must not link back to itself or an ancestor, or
    /// serialization would recurse without end.
    /// </summary>
    private PvPTournamentMatch _first_prev = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"first_prev", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PvPTournamentMatch first_prev {
      get { return _first_prev; }
      set { _first_prev = value; }
    }
  
    private PvPTournamentMatch _second_prev = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"second_prev", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PvPTournamentMatch second_prev {
      get { return _second_prev; }
      set { _second_prev = value; }
    }
  
    /// <summary>
    /// The two team scores are required nested messages, written as field 5 and field 6 for every
    /// node, leaves and inner matches alike.
    /// </summary>
    private TeamScore _team1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"team1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TeamScore team1 {
      get { return _team1; }
      set { _team1 = value; }
    }
  
    private TeamScore _team2;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"team2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TeamScore team2 {
      get { return _team2; }
      set { _team2 = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request and response share field numbers 1 and 2 with the same types and encodings. Bytes of
  /// one therefore parse as the other for those fields. The response adds end_time as field 3,
  /// which a request reader would keep in its extension slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterClassStartRequest")]
  public class MasterClassStartRequest : global::ProtoBuf.IExtensible {
    public MasterClassStartRequest() {}
    
    private MasterClassType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MasterClassType type {
      get { return _type; }
      set { _type = value; }
    }
  
    private int _kicker_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kicker_id {
      get { return _kicker_id; }
      set { _kicker_id = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterClassStartResponse")]
  public class MasterClassStartResponse : global::ProtoBuf.IExtensible {
    public MasterClassStartResponse() {}
    
    private MasterClassType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MasterClassType type {
      get { return _type; }
      set { _type = value; }
    }
  
    private int _kicker_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kicker_id {
      get { return _kicker_id; }
      set { _kicker_id = value; }
    }
  
    /// <summary>
    /// Required long, written even when zero. A reader cannot tell a deliberate zero from an unset
    /// value by its absence, since it is always present.
    /// </summary>
    private long _end_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long end_time {
      get { return _end_time; }
      set { _end_time = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterClassResult")]
  public class MasterClassResult : global::ProtoBuf.IExtensible {
    public MasterClassResult() {}
    
    private int _kicker_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kicker_id {
      get { return _kicker_id; }
      set { _kicker_id = value; }
    }
  
    /// <summary>
    /// Repeated enum values, each written as its own varint with its own field-2 tag, because
    /// IsPacked is not set. An empty list emits nothing, and a reader gets an empty list, never
    /// null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Position> _combinations = new global::System.Collections.Generic.List<Position>();
    [global::ProtoBuf.ProtoMember(2, Name=@"combinations", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Position> combinations {
      get { return _combinations; }
    }
  
    /// <summary>
    /// Repeated nested Perk messages under field 3, appended in order on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Perk> _perks = new global::System.Collections.Generic.List<Perk>();
    [global::ProtoBuf.ProtoMember(3, Name=@"perks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Perk> perks {
      get { return _perks; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterClassComplete")]
  public class MasterClassComplete : global::ProtoBuf.IExtensible {
    public MasterClassComplete() {}
    
    private int _kicker_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kicker_id {
      get { return _kicker_id; }
      set { _kicker_id = value; }
    }
  
    /// <summary>
    /// The default is UNDEFINED_POSITION, matching the attribute, so that value is never sent and a
    /// missing field reads back as UNDEFINED_POSITION rather than the enum's zero member.
    /// </summary>
    private Position _combination = Position.UNDEFINED_POSITION;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Position.UNDEFINED_POSITION)]
    public Position combination {
      get { return _combination; }
      set { _combination = value; }
    }
  
    /// <summary>
    /// Optional nested Perk, null when absent. Together with combination, a reader can see which of
    /// the two was set by checking it against its default.
    /// </summary>
    private Perk _perk = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"perk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Perk perk {
      get { return _perk; }
      set { _perk = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single required bool. It is always written, so false is sent explicitly as field 1 with a zero
  /// byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GenerateTransfer")]
  public class GenerateTransfer : global::ProtoBuf.IExtensible {
    public GenerateTransfer() {}

    private bool _boosters;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool boosters {
      get { return _boosters; }
      set { _boosters = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field numbers are not contiguous (1–7, 10, 20, 30, 41–52), and only the numbers matter on the
  /// wire, so any new member needs an unused number. Tags combine the field number with the wire
  /// type, (field &lt;&lt; 3) | type. Field 15 gives 120, which fits one byte, while field 20 gives
  /// 160, which needs two. So every member from 20 up costs a two-byte tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpponentTeamInfo")]
  public class OpponentTeamInfo : global::ProtoBuf.IExtensible {
    public OpponentTeamInfo() {}
    
    /// <summary>
    /// Required profile id as a two's-complement varint. Values below 128 fit in one byte, and
    /// negative ones take ten.
    /// </summary>
    private long _profile_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long profile_id {
      get { return _profile_id; }
      set { _profile_id = value; }
    }
  
    private string _display_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string display_name {
      get { return _display_name; }
      set { _display_name = value; }
    }
  
    private Tshirt _tshirt;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Tshirt tshirt {
      get { return _tshirt; }
      set { _tshirt = value; }
    }
  
    private int _country_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"country_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int country_id {
      get { return _country_id; }
      set { _country_id = value; }
    }

    private int _manager_level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"manager_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int manager_level {
      get { return _manager_level; }
      set { _manager_level = value; }
    }
  
    private int _vip_level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_level {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
  
    private int _top11;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"top11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int top11 {
      get { return _top11; }
      set { _top11 = value; }
    }
  
    /// <summary>
    /// Optional nested alliance under field 10. It is null when the opponent has none, and nothing
    /// is written then.
    /// </summary>
    private OpponentAllianceInfo _alliance = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OpponentAllianceInfo alliance {
      get { return _alliance; }
      set { _alliance = value; }
    }
  
    /// <summary>
    /// Repeated int, not packed, so each entry carries its own two-byte tag plus its varint. Three
    /// ids under 128 cost 3 × (2 + 1) = 9 bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _won_tournaments = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(20, Name=@"won_tournaments", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> won_tournaments {
      get { return _won_tournaments; }
    }
  
    /// <summary>
    /// Repeated nested Kicker messages under field 30, each length-prefixed. A reader appends them
    /// in the order sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Kicker> _kickers = new global::System.Collections.Generic.List<Kicker>();
    [global::ProtoBuf.ProtoMember(30, Name=@"kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Kicker> kickers {
      get { return _kickers; }
    }

    /// <summary>
    /// Required, so a level of zero is still written, with a two-byte tag for field 41 and a
    /// one-byte value.
    /// </summary>
    private int _pvp_league_level;
    [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"pvp_league_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvp_league_level {
      get { return _pvp_league_level; }
      set { _pvp_league_level = value; }
    }

    private int _pvp_league_points;
    [global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"pvp_league_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvp_league_points {
      get { return _pvp_league_points; }
      set { _pvp_league_points = value; }
    }

    private int _pvp_division_level;
    [global::ProtoBuf.ProtoMember(43, IsRequired = true, Name=@"pvp_division_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvp_division_level {
      get { return _pvp_division_level; }
      set { _pvp_division_level = value; }
    }
  
    private int _pvp_position;
    [global::ProtoBuf.ProtoMember(44, IsRequired = true, Name=@"pvp_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvp_position {
      get { return _pvp_position; }
      set { _pvp_position = value; }
    }

    /// <summary>
    /// These three record members are optional with a default of zero. A zero record is left off
    /// the wire and reads back as zero, so zero cannot be told apart from "not sent".
    /// </summary>
    private int _pvp_league_level_record = default(int);
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"pvp_league_level_record", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pvp_league_level_record {
      get { return _pvp_league_level_record; }
      set { _pvp_league_level_record = value; }
    }
  
    private int _pvp_division_level_record = default(int);
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"pvp_division_level_record", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pvp_division_level_record {
      get { return _pvp_division_level_record; }
      set { _pvp_division_level_record = value; }
    }
  
    private int _pvp_position_record = default(int);
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"pvp_position_record", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pvp_position_record {
      get { return _pvp_position_record; }
      set { _pvp_position_record = value; }
    }
  
    /// <summary>
    /// Required count, written every time under field 48, even when zero.
    /// </summary>
    private int _world_tour_win_count;
    [global::ProtoBuf.ProtoMember(48, IsRequired = true, Name=@"world_tour_win_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int world_tour_win_count {
      get { return _world_tour_win_count; }
      set { _world_tour_win_count = value; }
    }
  
    /// <summary>
    /// The C# name and the Name string are spelled identically, and code that looks the member up
    /// by name must use this exact spelling. The wire itself carries only the number 49.
    /// </summary>
    private int _championhip_division_number = default(int);
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"championhip_division_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int championhip_division_number {
      get { return _championhip_division_number; }
      set { _championhip_division_number = value; }
    }
  
    private int _championhip_player_position = default(int);
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"championhip_player_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int championhip_player_position {
      get { return _championhip_player_position; }
      set { _championhip_player_position = value; }
    }
  
    /// <summary>
    /// Required, so it is always sent under field 51. Its C# name keeps the same mixed case as its
    /// Name string.
    /// </summary>
    private int _top11Bonus;
    [global::ProtoBuf.ProtoMember(51, IsRequired = true, Name=@"top11Bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int top11Bonus {
      get { return _top11Bonus; }
      set { _top11Bonus = value; }
    }
  
    private int _rank_level;
    [global::ProtoBuf.ProtoMember(52, IsRequired = true, Name=@"rank_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank_level {
      get { return _rank_level; }
      set { _rank_level = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Nested message referenced from OpponentTeamInfo.alliance. All three members are required, so a
  /// present alliance always carries its id, its title and a nested emblem block.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpponentAllianceInfo")]
  public class OpponentAllianceInfo : global::ProtoBuf.IExtensible {
    public OpponentAllianceInfo() {}
    
    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id {
      get { return _id; }
      set { _id = value; }
    }
  
    /// <summary>
    /// Strings are written as UTF-8 bytes prefixed by their byte length. A title of four ASCII
    /// letters costs one tag byte, one length byte and four data bytes.
    /// </summary>
    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title {
      get { return _title; }
      set { _title = value; }
    }
  
    private AllianceEmblem _emblem;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"emblem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AllianceEmblem emblem {
      get { return _emblem; }
      set { _emblem = value; }
    }
  
    /// <summary>
    /// Same lazily created slot for unknown fields as in the other classes. It is private, read
    /// only through the explicit IExtensible implementation, and never part of the declared
    /// members.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
