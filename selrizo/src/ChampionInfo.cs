/*
 * A protobuf-net message with four required fields: alliance_id as a varint, title as a string,
 * emblem as a nested AllianceEmblem message (written field by field under key 29), and language as
 * the varint of a Language value. SFSSerializer's key 51 routes the whole message to its own Write
 * and Read.
 */
using System;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"ChampionInfo")]
  public partial class ChampionInfo : IExtensible
  {

    private long _alliance_id;
    [ProtoMember(1, IsRequired = true, Name=@"alliance_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long alliance_id
    {
      get { return _alliance_id; }
      set { _alliance_id = value; }
    }
    private string _title;
    [ProtoMember(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private AllianceEmblem _emblem;
    [ProtoMember(3, IsRequired = true, Name=@"emblem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AllianceEmblem emblem
    {
      get { return _emblem; }
      set { _emblem = value; }
    }
    private Language _language;
    /// <summary>
    /// IsRequired makes protobuf-net's attribute model write language even at its zero value.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Language language
    {
      get { return _language; }
      set { _language = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
