/*
 * Names the parts of a head, from face shape to beard colour, as protobuf enum values 1 to 10 with
 * no gaps.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"HeadPart")]
    public enum HeadPart
    {
            
    /// <summary>
    /// Starts at 1, so the default 0 of an unset HeadPart field names no part.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"FACE_SHAPE", Value = 1)]
    FACE_SHAPE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"SKIN_COLOR", Value = 2)]
    SKIN_COLOR = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"NOSE", Value = 3)]
    NOSE = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"EYES", Value = 4)]
    EYES = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BROWS", Value = 5)]
    BROWS = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"LIPS", Value = 6)]
    LIPS = 6,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HAIR", Value = 7)]
    HAIR = 7,
            
    /// <summary>
    /// Colour members are separate values from their shapes: HAIR 7 and HAIR_COLOR 8, BEARD 9 and
    /// BEARD_COLOR 10.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"HAIR_COLOR", Value = 8)]
    HAIR_COLOR = 8,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BEARD", Value = 9)]
    BEARD = 9,
            
    [global::ProtoBuf.ProtoEnum(Name = @"BEARD_COLOR", Value = 10)]
    BEARD_COLOR = 10
    }
    
}
