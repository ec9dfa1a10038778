/*
 * Field positions as bit values: each basic position from GK 1 to RF 32768 owns one of the low 16
 * bits. The suffixed members add to a basic position the first digit of the name as a multiple of
 * 0x10000 (bits 16-19) and the second as a multiple of 0x100000 (bits 20-23). UNDEFINED_POSITION
 * is 0, the default of any unset field.
 */
namespace selrizo
{
    [global::ProtoBuf.ProtoContract(Name = @"Position")]
    public enum Position
    {
            
    [global::ProtoBuf.ProtoEnum(Name = @"UNDEFINED_POSITION", Value = 0)]
    UNDEFINED_POSITION = 0,

    /// <summary>
    /// Basic positions are distinct powers of two, so several can be ORed into one mask and a
    /// single one tested with value &amp; CD != 0; all 16 together sum to 65535.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"GK", Value = 1)]
    GK = 1,

    [global::ProtoBuf.ProtoEnum(Name = @"LD", Value = 2)]
    LD = 2,

    [global::ProtoBuf.ProtoEnum(Name = @"CD", Value = 4)]
    CD = 4,

    [global::ProtoBuf.ProtoEnum(Name = @"RD", Value = 8)]
    RD = 8,

    [global::ProtoBuf.ProtoEnum(Name = @"LWD", Value = 16)]
    LWD = 16,

    [global::ProtoBuf.ProtoEnum(Name = @"DM", Value = 32)]
    DM = 32,

    [global::ProtoBuf.ProtoEnum(Name = @"RWD", Value = 64)]
    RWD = 64,

    [global::ProtoBuf.ProtoEnum(Name = @"LM", Value = 128)]
    LM = 128,

    [global::ProtoBuf.ProtoEnum(Name = @"CM", Value = 256)]
    CM = 256,

    [global::ProtoBuf.ProtoEnum(Name = @"RM", Value = 512)]
    RM = 512,

    [global::ProtoBuf.ProtoEnum(Name = @"LW", Value = 1024)]
    LW = 1024,

    [global::ProtoBuf.ProtoEnum(Name = @"AM", Value = 2048)]
    AM = 2048,

    [global::ProtoBuf.ProtoEnum(Name = @"RW", Value = 4096)]
    RW = 4096,

    [global::ProtoBuf.ProtoEnum(Name = @"LF", Value = 8192)]
    LF = 8192,

    [global::ProtoBuf.ProtoEnum(Name = @"CF", Value = 16384)]
    CF = 16384,

    [global::ProtoBuf.ProtoEnum(Name = @"RF", Value = 32768)]
    RF = 32768,

    /// <summary>
    /// Worked example: 2162692 = 0x210004 = CD 4 + 1 * 0x10000 + 2 * 0x100000, matching the 1 and 2
    /// in the name; DM_1_2 has the same high part plus DM 32.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"CD_1_2", Value = 2162692)]
    CD_1_2 = 2162692,
           
    [global::ProtoBuf.ProtoEnum(Name = @"DM_1_2", Value = 2162720)]
    DM_1_2 = 2162720,

    [global::ProtoBuf.ProtoEnum(Name = @"CM_1_2", Value = 2162944)]
    CM_1_2 = 2162944,

    [global::ProtoBuf.ProtoEnum(Name = @"AM_1_2", Value = 2164736)]
    AM_1_2 = 2164736,

    [global::ProtoBuf.ProtoEnum(Name = @"CF_1_2", Value = 2179072)]
    CF_1_2 = 2179072,

    /// <summary>
    /// Suffixed forms exist only for CD, DM, CM, AM and CF, each with the digit pairs 1_2, 2_2,
    /// 1_3, 2_3 and 3_3, 25 members in all; no pair has a first digit above its second.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"CD_2_2", Value = 2228228)]
    CD_2_2 = 2228228,

    [global::ProtoBuf.ProtoEnum(Name = @"DM_2_2", Value = 2228256)]
    DM_2_2 = 2228256,

    [global::ProtoBuf.ProtoEnum(Name = @"CM_2_2", Value = 2228480)]
    CM_2_2 = 2228480,

    [global::ProtoBuf.ProtoEnum(Name = @"AM_2_2", Value = 2230272)]
    AM_2_2 = 2230272,

    [global::ProtoBuf.ProtoEnum(Name = @"CF_2_2", Value = 2244608)]
    CF_2_2 = 2244608,

    /// <summary>
    /// A second digit of 3 puts 0x300000 in the high part: CD_1_3 = 3211268 = 0x310004.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"CD_1_3", Value = 3211268)]
    CD_1_3 = 3211268,

    [global::ProtoBuf.ProtoEnum(Name = @"DM_1_3", Value = 3211296)]
    DM_1_3 = 3211296,

    [global::ProtoBuf.ProtoEnum(Name = @"CM_1_3", Value = 3211520)]
    CM_1_3 = 3211520,

    [global::ProtoBuf.ProtoEnum(Name = @"AM_1_3", Value = 3213312)]
    AM_1_3 = 3213312,

    [global::ProtoBuf.ProtoEnum(Name = @"CF_1_3", Value = 3227648)]
    CF_1_3 = 3227648,

    [global::ProtoBuf.ProtoEnum(Name = @"CD_2_3", Value = 3276804)]
    CD_2_3 = 3276804,

    [global::ProtoBuf.ProtoEnum(Name = @"DM_2_3", Value = 3276832)]
    DM_2_3 = 3276832,

    [global::ProtoBuf.ProtoEnum(Name = @"CM_2_3", Value = 3277056)]
    CM_2_3 = 3277056,

    [global::ProtoBuf.ProtoEnum(Name = @"AM_2_3", Value = 3278848)]
    AM_2_3 = 3278848,

    [global::ProtoBuf.ProtoEnum(Name = @"CF_2_3", Value = 3293184)]
    CF_2_3 = 3293184,

    /// <summary>
    /// Both digits at 3: 0x330000 + CD 4 = 3342340; value &amp; 0xFFFF recovers CD 4, and (value
    /// &gt;&gt; 16) &amp; 0xF gives 3.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"CD_3_3", Value = 3342340)]
    CD_3_3 = 3342340,

    [global::ProtoBuf.ProtoEnum(Name = @"DM_3_3", Value = 3342368)]
    DM_3_3 = 3342368,

    [global::ProtoBuf.ProtoEnum(Name = @"CM_3_3", Value = 3342592)]
    CM_3_3 = 3342592,

    [global::ProtoBuf.ProtoEnum(Name = @"AM_3_3", Value = 3344384)]
    AM_3_3 = 3344384,

    [global::ProtoBuf.ProtoEnum(Name = @"CF_3_3", Value = 3358720)]
    CF_3_3 = 3358720
    }
    
}
