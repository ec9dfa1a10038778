/*
 * Defines protobuf-net messages for a player's tournament standing. PvPTournaments holds repeated
 * WonTournament and Cooldown entries, plus an optional current tournament id, an optional state
 * from its nested PvPTournamentState enum and an optional mulct_end value. WonTournament pairs an
 * id with a cnt, and Cooldown pairs an id with an end_time, all of them required. PlayerSegmentMsg
 * wraps one required PlayerSegment value. Optional members are omitted when they equal their
 * declared defaults.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTournaments")]
  public class PvPTournaments : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Initialized to NONE, which is also its DefaultValue. A NONE state is therefore never
    /// written, and a message without tag 4 reads back as NONE.
    /// </summary>
    private PvPTournamentState _state = global::selrizo.PvPTournaments.PvPTournamentState.NONE;
    /// <summary>
    /// The lists are readonly and getter-only, and protobuf-net appends decoded WonTournament and
    /// Cooldown items to these instances. Nothing here merges entries sharing an id, so duplicates
    /// in the wire data stay as separate items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WonTournament> _won_tournaments = new global::System.Collections.Generic.List<WonTournament>();
    [global::ProtoBuf.ProtoMember(1, Name=@"won_tournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WonTournament> won_tournaments
    {
      get { return _won_tournaments; }
    }
  
    private readonly global::System.Collections.Generic.List<Cooldown> _cooldowns = new global::System.Collections.Generic.List<Cooldown>();
    [global::ProtoBuf.ProtoMember(2, Name=@"cooldowns", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cooldown> cooldowns
    {
      get { return _cooldowns; }
    }
  
    /// <summary>
    /// -1 equals the DefaultValue, so it is not written, and a message without tag 3 decodes to -1.
    /// </summary>
    private int _tournament_id = -1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tournament_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int tournament_id
    {
      get { return _tournament_id; }
      set { _tournament_id = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::selrizo.PvPTournaments.PvPTournamentState.NONE)]
    public PvPTournamentState state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// mulct_end uses -1L in the same way. Because the DataFormat is TwosComplement, any other
    /// negative value would be written as a ten-byte varint.
    /// </summary>
    private long _mulct_end = -1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mulct_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1L)]
    public long mulct_end
    {
      get { return _mulct_end; }
      set { _mulct_end = value; }
    }
    /// <summary>
    /// Because the enum is nested, it is referred to elsewhere as
    /// PvPTournaments.PvPTournamentState. The ProtoEnum values are the numbers sent on the wire, so
    /// renumbering a member changes the data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PvPTournamentState")]
    public enum PvPTournamentState
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WAIT", Value=1)]
      WAIT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLAY", Value=2)]
      PLAY = 2
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WonTournament")]
  public class WonTournament : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// id and cnt are independent required ints. Nothing in this class enforces one entry per id or
    /// any range for cnt.
    /// </summary>
    private int _id;
    private int _cnt;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cnt
    {
      get { return _cnt; }
      set { _cnt = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Cooldown")]
  public class Cooldown : global::ProtoBuf.IExtensible
  {
    private int _id;
    /// <summary>
    /// end_time is a raw long that this class compares with no clock. Both fields are required and
    /// always written.
    /// </summary>
    private long _end_time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSegmentMsg")]
  public class PlayerSegmentMsg : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// player_segment is required, so it is written on every serialization, even at its type's
    /// default value.
    /// </summary>
    private PlayerSegment _player_segment;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_segment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlayerSegment player_segment
    {
      get { return _player_segment; }
      set { _player_segment = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
