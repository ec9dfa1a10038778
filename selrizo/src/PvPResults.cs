/*
 * Defines the protobuf-net messages for one team's result. TeamScore carries an owner id, a score
 * and a penalty, plus repeated Cards and Injuries entries. Each Cards or Injuries entry ties an
 * enum value to a kicker id. Both kinds of entry travel as nested messages inside TeamScore's
 * lists, so deserializing a TeamScore fills the two lists in wire order. Each class keeps wire
 * fields it does not declare in its own extension object.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Cards")]
  public class Cards : global::ProtoBuf.IExtensible
  {
    private CardType _card;
    /// <summary>
    /// A plain int with no link to any kicker object. Nothing in these classes checks that it
    /// matches a kicker, and the same holds for Injuries.kicker_id.
    /// </summary>
    private int _kicker_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CardType card
    {
      get { return _card; }
      set { _card = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kicker_id
    {
      get { return _kicker_id; }
      set { _kicker_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Injuries")]
  public class Injuries : global::ProtoBuf.IExtensible
  {
    private InjuryType _injury;
    private int _kicker_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"injury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public InjuryType injury
    {
      get { return _injury; }
      set { _injury = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kicker_id
    {
      get { return _kicker_id; }
      set { _kicker_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamScore")]
  public class TeamScore : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The -1 initial values match the DefaultValue attributes below. A member still at -1 is not
    /// written, and a message without that field deserializes back to -1, so -1 reads as "not
    /// sent". For example, score 3 goes out as key byte 0x10 (tag 2, varint) followed by 0x03,
    /// while score -1 produces no bytes at all.
    /// </summary>
    private long _profile_id = -1;
    private int _score = -1;
    private int _penalty = -1;
    /// <summary>
    /// The lists are readonly and have no setters, so protobuf-net adds decoded items to these
    /// existing instances. An empty list writes nothing, and a message without tag 4 or 5 leaves
    /// the matching list empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cards> _cards = new global::System.Collections.Generic.List<Cards>();
    private readonly global::System.Collections.Generic.List<Injuries> _injuries = new global::System.Collections.Generic.List<Injuries>();
    /// <summary>
    /// The value is written as a plain varint rather than zigzag. Any negative id other than the
    /// skipped -1 default therefore costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1L)]
    public long profile_id
    {
      get { return _profile_id; }
      set { _profile_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"penalty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int penalty
    {
      get { return _penalty; }
      set { _penalty = value; }
    }
    [global::ProtoBuf.ProtoMember(4, Name=@"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cards> cards
    {
      get { return _cards; }
    }
  
    [global::ProtoBuf.ProtoMember(5, Name=@"injuries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Injuries> injuries
    {
      get { return _injuries; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
