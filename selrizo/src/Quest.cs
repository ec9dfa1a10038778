/*
 * Describes one quest entry as a protobuf-net message held in Quests.quests. Tags 1 to 5 are
 * always written, and tag 6 is a repeated string list. Tags 7 to 9 are optional and left off the
 * wire when they hold zero or false, so a reader sees zero progress and a false vip flag when
 * those tags are absent.
 */
using System.ComponentModel;
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Quest")]
  public class Quest : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
        get { return _id; }
        set { _id = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QuestType type
    {
        get { return _type; }
        set { _type = value; }
    }
    private QuestType _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"complete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool complete
    {
        get { return _complete; }
        set { _complete = value; }
    }
    private bool _complete;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"show", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool show
    {
        get { return _show; }
        set { _show = value; }
    }
    private bool _show;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Reward reward
    {
        get { return _reward; }
        set { _reward = value; }
    }
    private Reward _reward;
    /// <summary>
    /// Strings are written in list order as separate tag-6 entries. Readers append to this
    /// already-created list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _description_param = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"description_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> description_param
    {
        get { return _description_param; }
    }
  
    /// <summary>
    /// Zero is the declared default, so a progress of 0 is not written and an absent tag 7 reads
    /// back as 0. For example, current 3 of total 10 writes both tags, while 0 of 10 writes only
    /// tag 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"current_progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long current_progress
    {
        get { return _current_progress; }
        set { _current_progress = value; }
    }
    private long _current_progress;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"total_progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long total_progress
    {
        get { return _total_progress; }
        set { _total_progress = value; }
    }
    private long _total_progress;
    /// <summary>
    /// False is not written, and true is sent as a one-byte varint under tag 9.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool vip
    {
        get { return _vip; }
        set { _vip = value; }
    }
    private bool _vip;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
