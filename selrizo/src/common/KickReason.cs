namespace common
{
    /// <summary>
    /// Why the server ends a session (KickEvent.reason). Its codes are the server's; they pass
    /// through as they come.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"KickReason", EnumPassthru = true)]
    public enum KickReason
    {
    }
}
