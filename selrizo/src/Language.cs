/*
 * Languages as protobuf enum values with sparse numbers, from ENGLISH 10 to L_UNKNOWN 42.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"Language")]
    public enum Language
    {
            
    /// <summary>
    /// Numbers are not list positions: FRENCH is the second member but has value 14, so casting a
    /// list index, for example (Language)1, gives a value that is not a defined member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"ENGLISH", Value = 10)]
    ENGLISH = 10,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FRENCH", Value = 14)]
    FRENCH = 14,
            
    [global::ProtoBuf.ProtoEnum(Name = @"GERMAN", Value = 15)]
    GERMAN = 15,
            
    [global::ProtoBuf.ProtoEnum(Name = @"ITALIAN", Value = 21)]
    ITALIAN = 21,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PORTUGUESE", Value = 28)]
    PORTUGUESE = 28,
            
    [global::ProtoBuf.ProtoEnum(Name = @"RUSSIAN", Value = 30)]
    RUSSIAN = 30,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SPANISH", Value = 34)]
    SPANISH = 34,
            
    [global::ProtoBuf.ProtoEnum(Name = @"TURKISH", Value = 37)]
    TURKISH = 37,
            
    [global::ProtoBuf.ProtoEnum(Name = @"CHINESESIMPLIFIED", Value = 40)]
    CHINESESIMPLIFIED = 40,
            
    [global::ProtoBuf.ProtoEnum(Name = @"CHINESETRADITIONAL", Value = 41)]
    CHINESETRADITIONAL = 41,
            
    /// <summary>
    /// Highest member; neither 0 nor any number between the listed values is defined, so
    /// default(Language) is not L_UNKNOWN.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"L_UNKNOWN", Value = 42)]
    L_UNKNOWN = 42
    }
    
}
