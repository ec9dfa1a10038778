namespace common
{
    /// <summary>
    /// How an account signs in. NONE is what AccountRequest reads back when no auth_type was
    /// sent, so it takes a value that none of the six wire codes uses.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AuthType")]
    public enum AuthType
    {
    [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = -1)]
    NONE = -1,

    [global::ProtoBuf.ProtoEnum(Name = @"Google_Login", Value = 0)]
    Google_Login = 0,

    [global::ProtoBuf.ProtoEnum(Name = @"Facebook_Login", Value = 1)]
    Facebook_Login = 1,

    [global::ProtoBuf.ProtoEnum(Name = @"Facebook_Credit", Value = 2)]
    Facebook_Credit = 2,

    [global::ProtoBuf.ProtoEnum(Name = @"Net_Credit", Value = 3)]
    Net_Credit = 3,

    [global::ProtoBuf.ProtoEnum(Name = @"Ourgame_Credit", Value = 4)]
    Ourgame_Credit = 4,

    [global::ProtoBuf.ProtoEnum(Name = @"Kxxv_Credit", Value = 5)]
    Kxxv_Credit = 5
    }
}
