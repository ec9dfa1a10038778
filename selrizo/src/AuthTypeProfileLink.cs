/*
 * Links an auth_type enum to a nested ShortProfile message. Tag 1 is written as a varint of the
 * enum's underlying value and tag 2 as a length-prefixed sub-message.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"AuthTypeProfileLink")]
  public partial class AuthTypeProfileLink : IExtensible
  {

    private common.AuthType _auth_type;
    [ProtoMember(1, IsRequired = true, Name=@"auth_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public common.AuthType auth_type
    {
      get { return _auth_type; }
      set { _auth_type = value; }
    }
    /// <summary>
    /// When set, the nested profile is written whole, including its own required fields, inside
    /// this link's tag 2.
    /// </summary>
    private ShortProfile _short_profile;
    [ProtoMember(2, IsRequired = true, Name=@"short_profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ShortProfile short_profile
    {
      get { return _short_profile; }
      set { _short_profile = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
