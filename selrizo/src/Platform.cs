/*
 * Client platform identifiers 1 to 6 with no gaps; EDITOR 5 sits between IOS 4 and WEB_GL 6, so
 * the three WEB_ members do not form one contiguous range, and 0 names no platform.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"Platform")]
    public enum Platform
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"WEB_MAC", Value = 1)]
    WEB_MAC = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WEB_WIN", Value = 2)]
    WEB_WIN = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ANDROID", Value = 3)]
    ANDROID = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"IOS", Value = 4)]
    IOS = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"EDITOR", Value = 5)]
    EDITOR = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"WEB_GL", Value = 6)]
    WEB_GL = 6
    }
    
}
