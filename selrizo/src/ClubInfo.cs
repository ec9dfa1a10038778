/*
 * Collects a club's whole state into one protobuf-net message of 26 tags. Balances and spend
 * totals are longs, levels and counts are ints, language is an enum, and Arrangement, TeamRoles,
 * InjuryHeal, Strategy and ProfileAlliance are nested messages. Every tag except 18 is required,
 * so those members are written on every serialization even at default values. profile_alliance
 * alone is optional and stays off the wire while null. TeamRoles and Strategy each appear under
 * two separate tags, so the two copies are serialized independently.
 */
using System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace selrizo
{
  [global::System.Serializable, ProtoContract(Name=@"ClubInfo")]
  public partial class ClubInfo : IExtensible
  {

    private int _country_id;
    [ProtoMember(1, IsRequired = true, Name=@"country_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int country_id
    {
      get { return _country_id; }
      set { _country_id = value; }
    }
    /// <summary>
    /// Balances such as money and xp are longs written as plain varints: a value below 128 takes
    /// one byte, while a negative balance would take ten.
    /// </summary>
    private long _money;
    [ProtoMember(2, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long money
    {
      get { return _money; }
      set { _money = value; }
    }
    private long _xp;
    [ProtoMember(3, IsRequired = true, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long xp
    {
      get { return _xp; }
      set { _xp = value; }
    }
    private long _boosters;
    [ProtoMember(4, IsRequired = true, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long boosters
    {
      get { return _boosters; }
      set { _boosters = value; }
    }
    /// <summary>
    /// manager_xp and manager_level are separate required members, and nothing in this class keeps
    /// them consistent with each other.
    /// </summary>
    private long _manager_xp;
    [ProtoMember(5, IsRequired = true, Name=@"manager_xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long manager_xp
    {
      get { return _manager_xp; }
      set { _manager_xp = value; }
    }
    private int _manager_level;
    [ProtoMember(6, IsRequired = true, Name=@"manager_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int manager_level
    {
      get { return _manager_level; }
      set { _manager_level = value; }
    }
    private long _spent_money;
    [ProtoMember(7, IsRequired = true, Name=@"spent_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long spent_money
    {
      get { return _spent_money; }
      set { _spent_money = value; }
    }
    private long _spent_xp;
    [ProtoMember(8, IsRequired = true, Name=@"spent_xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long spent_xp
    {
      get { return _spent_xp; }
      set { _spent_xp = value; }
    }
    private long _spent_bonus;
    [ProtoMember(9, IsRequired = true, Name=@"spent_bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long spent_bonus
    {
      get { return _spent_bonus; }
      set { _spent_bonus = value; }
    }
    /// <summary>
    /// language is an enum written as a varint of its underlying value, so renumbering its members
    /// changes what is read back from stored data.
    /// </summary>
    private Language _language;
    [ProtoMember(10, IsRequired = true, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Language language
    {
      get { return _language; }
      set { _language = value; }
    }
    private int _vip_level;
    [ProtoMember(11, IsRequired = true, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    private long _vip_boosters;
    [ProtoMember(12, IsRequired = true, Name=@"vip_boosters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long vip_boosters
    {
      get { return _vip_boosters; }
      set { _vip_boosters = value; }
    }
    private int _fans;
    [ProtoMember(13, IsRequired = true, Name=@"fans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fans
    {
      get { return _fans; }
      set { _fans = value; }
    }
    private int _stamina_refresh_count;
    [ProtoMember(14, IsRequired = true, Name=@"stamina_refresh_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stamina_refresh_count
    {
      get { return _stamina_refresh_count; }
      set { _stamina_refresh_count = value; }
    }
    /// <summary>
    /// Required nested messages such as arrangement are written length-prefixed: key, byte count of
    /// the sub-message, then its own fields.
    /// </summary>
    private Arrangement _arrangement;
    [ProtoMember(15, IsRequired = true, Name=@"arrangement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Arrangement arrangement
    {
      get { return _arrangement; }
      set { _arrangement = value; }
    }
    private TeamRoles _roles;
    /// <summary>
    /// From tag 16 on, each key takes two bytes. The key is the tag shifted left three bits plus
    /// the wire type, and 16 &lt;&lt; 3 = 128 no longer fits in one varint byte.
    /// </summary>
    [ProtoMember(16, IsRequired = true, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TeamRoles roles
    {
      get { return _roles; }
      set { _roles = value; }
    }
    private InjuryHeal _injury;
    [ProtoMember(17, IsRequired = true, Name=@"injury", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public InjuryHeal injury
    {
      get { return _injury; }
      set { _injury = value; }
    }
    /// <summary>
    /// This is the only optional member here. With DefaultValue null the serializer skips it while
    /// unset, and a reader that finds no tag 18 leaves it null, so callers must check it before
    /// use.
    /// </summary>
    private ProfileAlliance _profile_alliance = null;
    [ProtoMember(18, IsRequired = false, Name=@"profile_alliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProfileAlliance profile_alliance
    {
      get { return _profile_alliance; }
      set { _profile_alliance = value; }
    }
    private int _nicknameCount;
    [ProtoMember(19, IsRequired = true, Name=@"nicknameCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nicknameCount
    {
      get { return _nicknameCount; }
      set { _nicknameCount = value; }
    }
    private long _union_points;
    [ProtoMember(20, IsRequired = true, Name=@"union_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long union_points
    {
      get { return _union_points; }
      set { _union_points = value; }
    }
    /// <summary>
    /// teamBuilderRoles has the same type as roles but its own tag. protobuf-net does not track
    /// references here, so a single instance assigned to both is written twice and read back as two
    /// separate objects.
    /// </summary>
    private TeamRoles _teamBuilderRoles;
    [ProtoMember(21, IsRequired = true, Name=@"teamBuilderRoles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TeamRoles teamBuilderRoles
    {
      get { return _teamBuilderRoles; }
      set { _teamBuilderRoles = value; }
    }
    private Strategy _strategy;
    [ProtoMember(22, IsRequired = true, Name=@"strategy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Strategy strategy
    {
      get { return _strategy; }
      set { _strategy = value; }
    }
    /// <summary>
    /// teamBuilderStrategy mirrors strategy under tag 23 in the same way, so changing one after
    /// deserialization leaves the other as it was read.
    /// </summary>
    private Strategy _teamBuilderStrategy;
    [ProtoMember(23, IsRequired = true, Name=@"teamBuilderStrategy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Strategy teamBuilderStrategy
    {
      get { return _teamBuilderStrategy; }
      set { _teamBuilderStrategy = value; }
    }
    private long _boosters_contributed;
    [ProtoMember(24, IsRequired = true, Name=@"boosters_contributed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long boosters_contributed
    {
      get { return _boosters_contributed; }
      set { _boosters_contributed = value; }
    }
    private int _rank_level;
    [ProtoMember(25, IsRequired = true, Name=@"rank_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank_level
    {
      get { return _rank_level; }
      set { _rank_level = value; }
    }
    /// <summary>
    /// rank_xp is an int while the other xp fields are longs, so a value above int.MaxValue cannot
    /// be held here.
    /// </summary>
    private int _rank_xp;
    [ProtoMember(26, IsRequired = true, Name=@"rank_xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank_xp
    {
      get { return _rank_xp; }
      set { _rank_xp = value; }
    }

    /// <summary>
    /// Keeps tags found while reading that are not among the 26 declared above, so such extra
    /// fields are written back unchanged.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
