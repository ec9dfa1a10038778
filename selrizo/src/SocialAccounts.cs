/*
 * Lists the auth links tied to a profile as one protobuf-net message: a required profile_exists
 * flag, an optional primary AuthTypeProfileLink, and a repeated secondary list of them.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"SocialAccounts")]
  public partial class SocialAccounts : IExtensible
  {

    private bool _profile_exists;
    [ProtoMember(1, IsRequired = true, Name=@"profile_exists", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool profile_exists
    {
      get { return _profile_exists; }
      set { _profile_exists = value; }
    }
    /// <summary>
    /// primary stays null when tag 2 is absent, and nothing in this class ties it to the value of
    /// profile_exists.
    /// </summary>
    private AuthTypeProfileLink _primary = null;
    [ProtoMember(2, IsRequired = false, Name=@"primary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AuthTypeProfileLink primary
    {
      get { return _primary; }
      set { _primary = value; }
    }
    /// <summary>
    /// The list is get-only and created up front, so deserializing appends each tag 3 entry in wire
    /// order. It is empty, never null, when none arrive.
    /// </summary>
    private readonly List<AuthTypeProfileLink> _secondary = new List<AuthTypeProfileLink>();
    [ProtoMember(3, Name=@"secondary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<AuthTypeProfileLink> secondary
    {
      get { return _secondary; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
