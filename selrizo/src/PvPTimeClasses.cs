/*
 * Defines the protobuf-net messages exchanged around a timed PvP match. PvPTimeOrder carries a
 * match id, a state, a timeout and the two Team line-ups. PvPTimeResult carries the state, the
 * match id and an optional TeamScore per side. PvPTimeView and PvPTimeInfo wrap a match id and a
 * state with an optional nested PvPTimeResult, Team or both. Team nests lists of Kicker and
 * Substitution messages, and PvPLeague nests a list of PvPLeagueMember. Required members are
 * written on every serialization, while optional ones are skipped when they still equal their
 * declared default.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTimeResult")]
  public class PvPTimeResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// -1 is both the initial value and the DefaultValue. An unset count is therefore never
    /// written, and a message lacking tag 6 reads back as -1, which keeps it distinct from a real
    /// count of 0.
    /// </summary>
    private int _match_perks_count = -1;
    private PvPState _state;
    private long _match_id;
    /// <summary>
    /// Both score sides start null, and with DefaultValue(null) a null side is not written. When
    /// tag 4 or 5 is absent the property stays null after deserialization, so readers need a null
    /// check before using it.
    /// </summary>
    private TeamScore _first_team_score = null;
    private TeamScore _second_team_score = null;
    /// <summary>
    /// state and match_id are required, so both are written even when they hold their zero values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PvPState state
    {
      get { return _state; }
      set { _state = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long match_id
    {
      get { return _match_id; }
      set { _match_id = value; }
    }
    /// <summary>
    /// Tags jump from 2 to 4 because no member of this class uses tag 3. A tag-3 field in incoming
    /// data is bound to no property and ends up in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"first_team_score", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TeamScore first_team_score
    {
      get { return _first_team_score; }
      set { _first_team_score = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"second_team_score", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TeamScore second_team_score
    {
      get { return _second_team_score; }
      set { _second_team_score = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"match_perks_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int match_perks_count
    {
      get { return _match_perks_count; }
      set { _match_perks_count = value; }
    }
    /// <summary>
    /// Keeps undeclared wire fields, such as one under the unused tag 3, so they survive a
    /// read-modify-write cycle. protobuf-net creates it lazily, only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class puts match_id at tag 1 and state at tag 2, the reverse of PvPTimeResult. The two
  /// messages are therefore not interchangeable on the wire even though they share member names.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTimeOrder")]
  public class PvPTimeOrder : global::ProtoBuf.IExtensible
  {
    private long _match_id;
    private PvPState _state;
    /// <summary>
    /// timeout_end is a required long written as a plain varint. This class neither interprets its
    /// unit nor compares it with any clock.
    /// </summary>
    private long _timeout_end;
    /// <summary>
    /// first and second start null and are optional, so an order may carry neither, one or both
    /// Team line-ups. Each line-up that is present is written as a nested message under tag 11 or
    /// 12.
    /// </summary>
    private Team _first = null;
    private Team _second = null;
    /// <summary>
    /// time_seed starts at 0, which equals its DefaultValue(default(long)). A zero seed is
    /// therefore omitted, and an absent tag 13 reads back as 0, so a real seed of 0 cannot be told
    /// apart from one that was never sent.
    /// </summary>
    private long _time_seed = 0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long match_id
    {
      get { return _match_id; }
      set { _match_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PvPState state
    {
      get { return _state; }
      set { _state = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"timeout_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timeout_end
    {
      get { return _timeout_end; }
      set { _timeout_end = value; }
    }
    /// <summary>
    /// Tags 4 to 10 are unused in this class; the line-ups and the seed sit at 11, 12 and 13. Any
    /// field in that gap arriving from the wire is kept in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Team first
    {
      get { return _first; }
      set { _first = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"second", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Team second
    {
      get { return _second; }
      set { _second = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"time_seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time_seed
    {
      get { return _time_seed; }
      set { _time_seed = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTimeView")]
  public class PvPTimeView : global::ProtoBuf.IExtensible
  {
    private long _match_id;
    private PvPState _state;
    /// <summary>
    /// time_length_sec defaults to 0 and is skipped at 0, so a view with no length set and one with
    /// length 0 serialize identically.
    /// </summary>
    private int _time_length_sec = 0;
    /// <summary>
    /// Nests a whole PvPTimeResult under tag 4, including both TeamScore sides when they are
    /// present. It is null, and not written, until assigned.
    /// </summary>
    private PvPTimeResult _last_time_result = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long match_id
    {
      get { return _match_id; }
      set { _match_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PvPState state
    {
      get { return _state; }
      set { _state = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_length_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time_length_sec
    {
      get { return _time_length_sec; }
      set { _time_length_sec = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_time_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PvPTimeResult last_time_result
    {
      get { return _last_time_result; }
      set { _last_time_result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Team")]
  public class Team : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The three lists are readonly with getter-only properties. protobuf-net fills them in place
    /// on deserialization, appending entries in arrival order, and an empty list writes no field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Kicker> _main_kickers = new global::System.Collections.Generic.List<Kicker>();
    private readonly global::System.Collections.Generic.List<Kicker> _reserve_kickers = new global::System.Collections.Generic.List<Kicker>();
    private readonly global::System.Collections.Generic.List<Substitution> _substitutions = new global::System.Collections.Generic.List<Substitution>();
    /// <summary>
    /// Eight members of Team are required and so written on every serialization whatever their
    /// value; for example, a country_id or vip_level of 0 is still sent.
    /// </summary>
    private long _profile_id;
    private int _country_id;
    private string _name;
    private Tshirt _tshirt;
    private Strategy _strategy;
    private TeamRoles _roles;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long profile_id
    {
      get { return _profile_id; }
      set { _profile_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"country_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int country_id
    {
      get { return _country_id; }
      set { _country_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Tshirt tshirt
    {
      get { return _tshirt; }
      set { _tshirt = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"strategy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Strategy strategy
    {
      get { return _strategy; }
      set { _strategy = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TeamRoles roles
    {
      get { return _roles; }
      set { _roles = value; }
    }
    [global::ProtoBuf.ProtoMember(7, Name=@"main_kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Kicker> main_kickers
    {
      get { return _main_kickers; }
    }
  
    [global::ProtoBuf.ProtoMember(8, Name=@"reserve_kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Kicker> reserve_kickers
    {
      get { return _reserve_kickers; }
    }
  
    [global::ProtoBuf.ProtoMember(9, Name=@"substitutions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Substitution> substitutions
    {
      get { return _substitutions; }
    }
  
    /// <summary>
    /// manager_level and vip_level are declared after the lists but carry tags 10 and 11. The wire
    /// tag, not the place of declaration, identifies each field, so moving these lines changes
    /// nothing on the wire, while changing a tag number would.
    /// </summary>
    private int _manager_level;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"manager_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int manager_level
    {
      get { return _manager_level; }
      set { _manager_level = value; }
    }
    private int _vip_level;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Substitution")]
  public class Substitution : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// who_id and by_whom_id are plain ints. Nothing in this class checks that they name kickers in
    /// the enclosing Team's main or reserve lists.
    /// </summary>
    private int _who_id;
    private int _by_whom_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"who_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int who_id
    {
      get { return _who_id; }
      set { _who_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"by_whom_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int by_whom_id
    {
      get { return _by_whom_id; }
      set { _by_whom_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTimeInfo")]
  public class PvPTimeInfo : global::ProtoBuf.IExtensible
  {
    private long _match_id;
    private PvPState _state;
    /// <summary>
    /// team and time_result are both optional and start null. A PvPTimeInfo can therefore carry a
    /// line-up, a result, both or neither alongside the required match id and state, and any that
    /// are absent stay null after deserialization.
    /// </summary>
    private Team _team = null;
    private PvPTimeResult _time_result = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long match_id
    {
      get { return _match_id; }
      set { _match_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PvPState state
    {
      get { return _state; }
      set { _state = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Team team
    {
      get { return _team; }
      set { _team = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PvPTimeResult time_result
    {
      get { return _time_result; }
      set { _time_result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPLeagueMember")]
  public class PvPLeagueMember : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Seven of this class's eight members are required, and only alliance_title may be left out of
    /// the wire form.
    /// </summary>
    private int _manager_level;
    private string _team_name;
    /// <summary>
    /// alliance_title is initialized to the same value as its DefaultValue attribute. A title still
    /// at that value is not written, and a member decoded without tag 8 keeps this initial value
    /// rather than null.
    /// </summary>
    private string _alliance_title = "";
    private Tshirt _tshirt;
    private int _top11;
    private long _league_points;
    private long _profile_id;
    private int _vip_level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"manager_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int manager_level
    {
      get { return _manager_level; }
      set { _manager_level = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string team_name
    {
      get { return _team_name; }
      set { _team_name = value; }
    }
    /// <summary>
    /// Declared between tags 2 and 3 but numbered 8. protobuf-net writes members in tag order, so
    /// this field goes out after vip_level.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"alliance_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string alliance_title
    {
      get { return _alliance_title; }
      set { _alliance_title = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Tshirt tshirt
    {
      get { return _tshirt; }
      set { _tshirt = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"top11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int top11
    {
      get { return _top11; }
      set { _top11 = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"league_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long league_points
    {
      get { return _league_points; }
      set { _league_points = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long profile_id
    {
      get { return _profile_id; }
      set { _profile_id = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPLeague")]
  public class PvPLeague : global::ProtoBuf.IExtensible
  {
    private long _league_id;
    /// <summary>
    /// members is the only repeated field here. Deserialization appends each PvPLeagueMember in
    /// wire order, and this class does not sort them by league_points or any other member.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PvPLeagueMember> _members = new global::System.Collections.Generic.List<PvPLeagueMember>();
    private int _league_level;
    private int _division_level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PvPLeagueMember> members
    {
      get { return _members; }
    }
  
    /// <summary>
    /// league_level and division_level are required, so both are written even when they are 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"league_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_level
    {
      get { return _league_level; }
      set { _league_level = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"division_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int division_level
    {
      get { return _division_level; }
      set { _division_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
