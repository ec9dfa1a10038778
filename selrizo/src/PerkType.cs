/*
 * Player perks as protobuf enum values numbered 0 to 17 with no gaps; members with the GK_ prefix
 * sit at 8 to 11 and 13 to 14 rather than in one block.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"PerkType")]
    public enum PerkType
    {
            
    /// <summary>
    /// PENALTIST is 0, so default(PerkType) equals PENALTIST, and a perk field left unset can't be
    /// told from a real PENALTIST by value alone.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PENALTIST", Value = 0)]
    PENALTIST = 0,
            
    [global::ProtoBuf.ProtoEnum(Name = @"CORNER_MASTER", Value = 1)]
    CORNER_MASTER = 1,
            
    [global::ProtoBuf.ProtoEnum(Name = @"FREEKICK_MASTER", Value = 2)]
    FREEKICK_MASTER = 2,
            
    [global::ProtoBuf.ProtoEnum(Name = @"TERRIBLE_SHOT", Value = 3)]
    TERRIBLE_SHOT = 3,
            
    [global::ProtoBuf.ProtoEnum(Name = @"PLAYMAKER", Value = 4)]
    PLAYMAKER = 4,
            
    [global::ProtoBuf.ProtoEnum(Name = @"DRIBBLE_MASTER", Value = 5)]
    DRIBBLE_MASTER = 5,
            
    [global::ProtoBuf.ProtoEnum(Name = @"INTERCEPTOR_MASTER", Value = 6)]
    INTERCEPTOR_MASTER = 6,
            
    [global::ProtoBuf.ProtoEnum(Name = @"TACKLING_MASTER", Value = 7)]
    TACKLING_MASTER = 7,
            
    [global::ProtoBuf.ProtoEnum(Name = @"GK_ONE_ON_ONE_MASTER", Value = 8)]
    GK_ONE_ON_ONE_MASTER = 8,
            
    [global::ProtoBuf.ProtoEnum(Name = @"GK_PENALTY_MASTER", Value = 9)]
    GK_PENALTY_MASTER = 9,
            
    [global::ProtoBuf.ProtoEnum(Name = @"GK_CORNER_MASTER", Value = 10)]
    GK_CORNER_MASTER = 10,
            
    [global::ProtoBuf.ProtoEnum(Name = @"GK_FREEKICK_MASTER", Value = 11)]
    GK_FREEKICK_MASTER = 11,
            
    /// <summary>
    /// SPRINTER at 12 splits the GK_ members, so a range test such as 8 &lt;= value &lt;= 11 misses
    /// GK_KICK_FROM_GOAL_MASTER 13 and GK_JUMP_MASTER 14.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"SPRINTER", Value = 12)]
    SPRINTER = 12,
            
    [global::ProtoBuf.ProtoEnum(Name = @"GK_KICK_FROM_GOAL_MASTER", Value = 13)]
    GK_KICK_FROM_GOAL_MASTER = 13,
            
    [global::ProtoBuf.ProtoEnum(Name = @"GK_JUMP_MASTER", Value = 14)]
    GK_JUMP_MASTER = 14,
            
    [global::ProtoBuf.ProtoEnum(Name = @"STRUGGLE_MASTER", Value = 15)]
    STRUGGLE_MASTER = 15,
            
    [global::ProtoBuf.ProtoEnum(Name = @"HEADER", Value = 16)]
    HEADER = 16,
            
    /// <summary>
    /// Highest value, 17; the 18 members fill 0 to 17, so an array of length (int)TARGET_MAN + 1
    /// has exactly one slot per perk.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"TARGET_MAN", Value = 17)]
    TARGET_MAN = 17
    }
    
}
