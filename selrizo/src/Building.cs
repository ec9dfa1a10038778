/*
 * Describes one building as a protobuf-net message: five required tags for id, level, two stored
 * amounts and a finish time, then two optional tags. The optional tags are skipped on the wire
 * when they equal zero. Because the field initialisers also yield zero, an absent tag 6 or 7 and a
 * zero value look the same to callers.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"Building")]
  public partial class Building : IExtensible
  {

    private int _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _level;
    [ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// available_money and available_xp are longs; at tag 3 or 4 a value of 1000 costs one key byte
    /// plus two value bytes.
    /// </summary>
    private long _available_money;
    [ProtoMember(3, IsRequired = true, Name=@"available_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long available_money
    {
      get { return _available_money; }
      set { _available_money = value; }
    }
    private long _available_xp;
    [ProtoMember(4, IsRequired = true, Name=@"available_xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long available_xp
    {
      get { return _available_xp; }
      set { _available_xp = value; }
    }
    private long _build_finish_time;
    [ProtoMember(5, IsRequired = true, Name=@"build_finish_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long build_finish_time
    {
      get { return _build_finish_time; }
      set { _build_finish_time = value; }
    }
    /// <summary>
    /// Optional with a DefaultValue of zero, so protobuf-net omits the tag when the value is 0, and
    /// sending position 0 decodes exactly like sending nothing.
    /// </summary>
    private int _position_index = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"position_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int position_index
    {
      get { return _position_index; }
      set { _position_index = value; }
    }
    /// <summary>
    /// Follows the same optional rule as position_index: zero is not written. Because this is a
    /// long, a negative amount still costs ten bytes when written.
    /// </summary>
    private long _available_union_points = default(long);
    [ProtoMember(7, IsRequired = false, Name=@"available_union_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long available_union_points
    {
      get { return _available_union_points; }
      set { _available_union_points = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
