/*
 * Summarizes a profile as a protobuf-net message: a long profile_id, a display_name string, a
 * nested Tshirt message, and four more required ints and longs. Tags run from 1 to 6 and then jump
 * to 10. Tag numbers need not be contiguous, and readers match data by these numbers, not by
 * member order.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"ShortProfile")]
  public partial class ShortProfile : IExtensible
  {

    private long _profile_id;
    [ProtoMember(1, IsRequired = true, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long profile_id
    {
      get { return _profile_id; }
      set { _profile_id = value; }
    }
    /// <summary>
    /// display_name is written length-delimited as UTF-8, so its wire length counts bytes, not
    /// characters.
    /// </summary>
    private string _display_name;
    [ProtoMember(2, IsRequired = true, Name=@"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string display_name
    {
      get { return _display_name; }
      set { _display_name = value; }
    }
    private Tshirt _tshirt;
    [ProtoMember(3, IsRequired = true, Name=@"tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Tshirt tshirt
    {
      get { return _tshirt; }
      set { _tshirt = value; }
    }
    private int _manager_level;
    [ProtoMember(4, IsRequired = true, Name=@"manager_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int manager_level
    {
      get { return _manager_level; }
      set { _manager_level = value; }
    }
    private int _top11;
    [ProtoMember(5, IsRequired = true, Name=@"top11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int top11
    {
      get { return _top11; }
      set { _top11 = value; }
    }
    private int _top11Bonus;
    [ProtoMember(6, IsRequired = true, Name=@"top11Bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int top11Bonus
    {
      get { return _top11Bonus; }
      set { _top11Bonus = value; }
    }
    /// <summary>
    /// Tag 10 is used here. Because tags 7 to 9 are undeclared, any such fields in incoming data
    /// land in the extension object instead of a property.
    /// </summary>
    private long _last_active_date;
    [ProtoMember(10, IsRequired = true, Name=@"last_active_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long last_active_date
    {
      get { return _last_active_date; }
      set { _last_active_date = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
