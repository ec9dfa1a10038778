/*
 * Records one match between two named sides as a protobuf-net message. It holds required team
 * strings and scores for sides 0 and 1, plus optional penalty counts that use -1 as their absent
 * value. TournamentHistory holds a list of these.
 */
using System.ComponentModel;
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WTMatch")]
  public class WTMatch : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"team0", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string team0
    {
        get { return _team0; }
        set { _team0 = value; }
    }
    private string _team0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string team1
    {
        get { return _team1; }
        set { _team1 = value; }
    }
    private string _team1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"score0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score0
    {
        get { return _score0; }
        set { _score0 = value; }
    }
    private int _score0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"score1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score1
    {
        get { return _score1; }
        set { _score1 = value; }
    }
    private int _score1;
    /// <summary>
    /// The initializer and DefaultValue both equal -1, so -1 is never written and an absent tag 5
    /// reads back as -1. Any other value, 0 included, is written: penalties 4 and 3 send both tags,
    /// while -1 on both sides sends neither.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"penalty0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int penalty0
    {
        get { return _penalty0; }
        set { _penalty0 = value; }
    }
    private int _penalty0 = -1;
    /// <summary>
    /// Handled independently of penalty0, so one side can carry a count while the other stays at -1
    /// and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"penalty1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int penalty1
    {
        get { return _penalty1; }
        set { _penalty1 = value; }
    }
    private int _penalty1 = -1;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
