/*
 * Stores a profile's league placement for one season as a protobuf-net message, embedded in
 * DetailedProfile under tag 21. Tags 1 to 5 are required ids, levels and points. Tag 6 uses -1 as
 * its absent value, and tag 7 is an optional nested PvPLeagueRecord that stays null when not sent.
 */
using System.ComponentModel;
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProfilePvPLeague")]
  public class ProfilePvPLeague : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"season_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long season_id
    {
        get { return _season_id; }
        set { _season_id = value; }
    }
    private long _season_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long league_id
    {
        get { return _league_id; }
        set { _league_id = value; }
    }
    private long _league_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"league_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_level
    {
        get { return _league_level; }
        set { _league_level = value; }
    }
    private int _league_level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"division_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int division_level
    {
        get { return _division_level; }
        set { _division_level = value; }
    }
    private int _division_level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int points
    {
        get { return _points; }
        set { _points = value; }
    }
    private int _points;
    /// <summary>
    /// The DefaultValue attribute and the field initializer must both stay -1. The serializer skips
    /// writing a value equal to the attribute's default, and an absent tag 6 leaves the field at
    /// its initializer on reading. If the two diverged, a written -1 would be dropped and read back
    /// as the other value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mulct_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((long)-1)]
    public long mulct_end
    {
        get { return _mulct_end; }
        set { _mulct_end = value; }
    }
    private long _mulct_end = -1;
    /// <summary>
    /// Null is skipped on write, so a message without tag 7 reads back with this property null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pvp_league_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PvPLeagueRecord pvp_league_record
    {
        get { return _pvp_league_record; }
        set { _pvp_league_record = value; }
    }
    private PvPLeagueRecord _pvp_league_record;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
