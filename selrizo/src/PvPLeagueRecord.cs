/*
 * Holds three required integers under tags 1 to 3: a league level, a division level and a
 * position. ProfilePvPLeague carries one of these optionally under its tag 7.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPLeagueRecord")]
  public class PvPLeagueRecord : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Uses the same property names as tags 3 and 4 of ProfilePvPLeague but different tag numbers.
    /// Values are matched by tag, not by name, when each type is read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_level
    {
        get { return _league_level; }
        set { _league_level = value; }
    }
    private int _league_level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"division_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int division_level
    {
        get { return _division_level; }
        set { _division_level = value; }
    }
    private int _division_level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position
    {
        get { return _position; }
        set { _position = value; }
    }
    private int _position;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
