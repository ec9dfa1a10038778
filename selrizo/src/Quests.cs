/*
 * Groups quest entries with an update time and two paid counters, forming the message that
 * DetailedProfile holds under tag 18. The three scalars are required and always written. The Quest
 * list under tag 4 writes one submessage per element and writes nothing when empty.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Quests")]
  public class Quests : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long update_time
    {
        get { return _update_time; }
        set { _update_time = value; }
    }
    private long _update_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"paid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int paid
    {
        get { return _paid; }
        set { _paid = value; }
    }
    private int _paid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dailyPaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dailyPaid
    {
        get { return _dailyPaid; }
        set { _dailyPaid = value; }
    }
    private int _dailyPaid;
    /// <summary>
    /// Get-only list created with the object, so the serializer appends decoded quests to it.
    /// Calling code adds or removes entries in place rather than assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Quest> _quests = new global::System.Collections.Generic.List<Quest>();
    [global::ProtoBuf.ProtoMember(4, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Quest> quests
    {
        get { return _quests; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
