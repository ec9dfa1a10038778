/*
 * Defines a protobuf-net message holding three required long values: a season id under tag 1 and
 * two season dates under tags 2 and 3. Each is written as a plain varint on every serialization.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeasonStartInfo")]
  public class SeasonStartInfo : global::ProtoBuf.IExtensible
  {
    private long _season_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"season_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long season_id
    {
      get { return _season_id; }
      set { _season_id = value; }
    }
    /// <summary>
    /// Both date members are stored as raw longs. This class neither converts them to a time type
    /// nor checks that the preparatory-stage date comes before the end date.
    /// </summary>
    private long _season_end_date;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"season_end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long season_end_date
    {
      get { return _season_end_date; }
      set { _season_end_date = value; }
    }
    private long _season_finish_preparatory_stage_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"season_finish_preparatory_stage_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long season_finish_preparatory_stage_date
    {
      get { return _season_finish_preparatory_stage_date; }
      set { _season_finish_preparatory_stage_date = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
