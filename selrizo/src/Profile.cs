/*
 * Top-level profile message with three required nested submessages under tags 1 to 3.
 * DetailedProfile, at tag 2, carries the deep tree of lists and submessages. Serializing a Profile
 * writes each nested object in tag order.
 */
namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Profile")]
  public class Profile : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Account account
    {
        get { return _account; }
        set { _account = value; }
    }
    private Account _account;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"detailed_profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DetailedProfile detailed_profile
    {
        get { return _detailed_profile; }
        set { _detailed_profile = value; }
    }
    private DetailedProfile _detailed_profile;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"login_notifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LoginNotifications login_notifications
    {
        get { return _login_notifications; }
        set { _login_notifications = value; }
    }
    private LoginNotifications _login_notifications;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields in a Profile are stored here so they survive a read-then-write cycle.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
