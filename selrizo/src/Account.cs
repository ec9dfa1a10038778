/*
 * Holds a login and its auth_type as a protobuf-net message under tags 1 and 2. Both are marked
 * required, so the serializer writes them even when they hold default values.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"Account")]
  public partial class Account : IExtensible
  {

    private string _login;
    [ProtoMember(1, IsRequired = true, Name=@"login", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string login
    {
      get { return _login; }
      set { _login = value; }
    }
    private common.AuthType _auth_type;
    [ProtoMember(2, IsRequired = true, Name=@"auth_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public common.AuthType auth_type
    {
      get { return _auth_type; }
      set { _auth_type = value; }
    }

    /// <summary>
    /// Stores fields read from the wire whose tags this class does not declare, so they survive a
    /// read-then-write round trip.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
