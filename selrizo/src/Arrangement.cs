/*
 * Pairs a required schema_type integer with a repeated list of Position messages under tag 2, as
 * one protobuf-net message.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"Arrangement")]
  public partial class Arrangement : IExtensible
  {

    private int _schema_type;
    [ProtoMember(1, IsRequired = true, Name=@"schema_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int schema_type
    {
      get { return _schema_type; }
      set { _schema_type = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so deserialization appends into it. It is never
    /// null, and if tag 2 is absent it stays empty.
    /// </summary>
    private readonly List<Position> _positions = new List<Position>();
    [ProtoMember(2, Name=@"positions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<Position> positions
    {
      get { return _positions; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
