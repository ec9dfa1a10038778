/*
 * Defines protobuf-net message contracts and enums for a Kicker with its Skill, Perk and
 * MasterClass values, a starting squad, Strategy, TeamRoles, Tshirt, two update requests, and
 * shared sort and version enums. None of the classes holds logic. Each property only reads or
 * writes a backing field, and protobuf-net maps properties to wire fields by their ProtoMember tag
 * numbers. Messages nest: InitialTeam carries Kicker entries, a Kicker carries Skill, Perk and
 * MasterClass sub-messages, and each update request carries two TeamRoles or two Strategy values.
 * Every class implements IExtensible, so fields with tags it does not declare survive a read
 * followed by a rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using common;

namespace selrizo{
  /// <summary>
  /// Message with 29 tagged fields. Members marked IsRequired = true are written even when they
  /// hold their type's default. The others carry a DefaultValue, and protobuf-net skips writing
  /// them whenever they equal it.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Kicker")]
  public  class Kicker : IExtensible
  {
    private int _number;
    private int _country_id;
    private string _first_name_ru;
    private string _last_name_ru;
    private string _first_name_en;
    private string _last_name_en;
    private selrizo.Position _position;
    private selrizo.Position _current_position;
    private selrizo.Position _default_position;
    private selrizo.Position _saved_position;
    private int _level;
    private float _stamina;
    private int _talent;
    private selrizo.Skill _skill;
    private selrizo.Skill _extra_skill;
    /// <summary>
    /// _injury starts at InjuryType.NONE, which is also its DefaultValue. A new Kicker therefore
    /// leaves tag 16 off the wire until an injury is set, and a Kicker read from data without tag
    /// 16 keeps NONE.
    /// </summary>
    private selrizo.InjuryType _injury = InjuryType.NONE;
    private long _injury_update_time;
    private int _disqual;
    private int _yellows;
    private int _reds;
    private selrizo.Position _combination;
    private int _skill_points;
    private long _training_end_date;
    private long _price;
    /// <summary>
    /// _perks and _head_parts are readonly, and their properties have no setter, so both callers
    /// and the deserializer fill these lists in place. Merging a message into an existing Kicker
    /// appends to whatever the lists already hold.
    /// </summary>
    private readonly List<Perk> _perks = new List<Perk>();
    private readonly List<int> _head_parts = new List<int>();
    private selrizo.MasterClass _master_class;
    private int _id;
    private int _rarity;
    /// <summary>
    /// Holds fields whose tags this class does not declare; it is created on demand through
    /// GetExtensionObject, so re-serializing writes them back out.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire, so renumbering a ProtoMember
    /// makes existing data land in the wrong field or be ignored. TwosComplement is plain varint
    /// encoding: a value such as 7 takes one byte, but any negative int is sign-extended to ten
    /// bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"number", DataFormat = DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// country_id is optional with default 0, so a value of 0 is never written and a reader cannot
    /// tell 0 apart from an absent field.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"country_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int country_id
    {
      get { return _country_id; }
      set { _country_id = value; }
    }

    /// <summary>
    /// All four name strings are required, so each is written on every serialization, an empty
    /// string included.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"first_name_ru", DataFormat = DataFormat.Default)]
    public string first_name_ru
    {
      get { return _first_name_ru; }
      set { _first_name_ru = value; }
    }

    [ProtoMember(4, IsRequired = true, Name=@"last_name_ru", DataFormat = DataFormat.Default)]
    public string last_name_ru
    {
      get { return _last_name_ru; }
      set { _last_name_ru = value; }
    }

    [ProtoMember(5, IsRequired = true, Name=@"first_name_en", DataFormat = DataFormat.Default)]
    public string first_name_en
    {
      get { return _first_name_en; }
      set { _first_name_en = value; }
    }

    [ProtoMember(6, IsRequired = true, Name=@"last_name_en", DataFormat = DataFormat.Default)]
    public string last_name_en
    {
      get { return _last_name_en; }
      set { _last_name_en = value; }
    }

    /// <summary>
    /// Enum values go on the wire as their underlying integer in varint form, so renumbering
    /// Position members changes how stored data decodes. position is required, while the position
    /// fields tagged 8 to 10 are optional.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"position", DataFormat = DataFormat.TwosComplement)]
    public selrizo.Position position
    {
      get { return _position; }
      set { _position = value; }
    }

    /// <summary>
    /// current_position, default_position and saved_position are each skipped when equal to
    /// Position.UNDEFINED_POSITION.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name=@"current_position", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(selrizo.Position.UNDEFINED_POSITION)]
    public selrizo.Position current_position
    {
      get { return _current_position; }
      set { _current_position = value; }
    }

    [ProtoMember(9, IsRequired = false, Name=@"default_position", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(selrizo.Position.UNDEFINED_POSITION)]
    public selrizo.Position default_position
    {
      get { return _default_position; }
      set { _default_position = value; }
    }

    [ProtoMember(10, IsRequired = false, Name=@"saved_position", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(selrizo.Position.UNDEFINED_POSITION)]
    public selrizo.Position saved_position
    {
      get { return _saved_position; }
      set { _saved_position = value; }
    }

    [ProtoMember(11, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// FixedSize makes stamina always take four bytes as an IEEE single-precision float; a stamina
    /// of 0 equals the DefaultValue and is not written.
    /// </summary>
    [ProtoMember(12, IsRequired = false, Name=@"stamina", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }

    [ProtoMember(13, IsRequired = true, Name=@"talent", DataFormat = DataFormat.TwosComplement)]
    public int talent
    {
      get { return _talent; }
      set { _talent = value; }
    }

    /// <summary>
    /// skill is a nested Skill written as a length-prefixed sub-message under tag 14, and it is
    /// required.
    /// </summary>
    [ProtoMember(14, IsRequired = true, Name=@"skill", DataFormat = DataFormat.Default)]
    public selrizo.Skill skill
    {
      get { return _skill; }
      set { _skill = value; }
    }

    /// <summary>
    /// extra_skill has the same Skill shape but is optional; its DefaultValue is null, so a null
    /// extra_skill is left out entirely.
    /// </summary>
    [ProtoMember(15, IsRequired = false, Name=@"extra_skill", DataFormat = DataFormat.Default)]
    [DefaultValue(default(selrizo.Skill))]
    public selrizo.Skill extra_skill
    {
      get { return _extra_skill; }
      set { _extra_skill = value; }
    }

    [ProtoMember(16, IsRequired = false, Name=@"injury", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(selrizo.InjuryType.NONE)]
    public selrizo.InjuryType injury
    {
      get { return _injury; }
      set { _injury = value; }
    }

    /// <summary>
    /// injury_update_time, training_end_date and price are longs that are omitted only at 0; any
    /// nonzero value is written as a 64-bit varint.
    /// </summary>
    [ProtoMember(17, IsRequired = false, Name=@"injury_update_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long injury_update_time
    {
      get { return _injury_update_time; }
      set { _injury_update_time = value; }
    }

    /// <summary>
    /// disqual, yellows and reds are optional ints, each skipped when it is 0.
    /// </summary>
    [ProtoMember(18, IsRequired = false, Name=@"disqual", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int disqual
    {
      get { return _disqual; }
      set { _disqual = value; }
    }

    [ProtoMember(19, IsRequired = false, Name=@"yellows", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int yellows
    {
      get { return _yellows; }
      set { _yellows = value; }
    }

    [ProtoMember(20, IsRequired = false, Name=@"reds", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reds
    {
      get { return _reds; }
      set { _reds = value; }
    }

    /// <summary>
    /// combination reuses the Position enum and, like the optional position fields, is skipped when
    /// it equals UNDEFINED_POSITION.
    /// </summary>
    [ProtoMember(21, IsRequired = false, Name=@"combination", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(selrizo.Position.UNDEFINED_POSITION)]
    public selrizo.Position combination
    {
      get { return _combination; }
      set { _combination = value; }
    }

    /// <summary>
    /// skill_points is optional and omitted at 0, separate from the nested skill message.
    /// </summary>
    [ProtoMember(22, IsRequired = false, Name=@"skill_points", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int skill_points
    {
      get { return _skill_points; }
      set { _skill_points = value; }
    }

    [ProtoMember(23, IsRequired = false, Name=@"training_end_date", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long training_end_date
    {
      get { return _training_end_date; }
      set { _training_end_date = value; }
    }

    [ProtoMember(24, IsRequired = false, Name=@"price", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// perks has no IsPacked setting, so each Perk is written as its own tag-25 entry. An empty
    /// list writes nothing, so to a reader an empty list and an absent one look the same.
    /// </summary>
    [ProtoMember(25, Name=@"perks", DataFormat = DataFormat.Default)]
    public List<selrizo.Perk> perks
    {
      get { return _perks; }
    }

    /// <summary>
    /// Each head_parts int is written as a separate tag-26 varint, not packed into one block, and
    /// the list order is kept. For example, [3, 0, 5] yields three tag-26 records in that order.
    /// </summary>
    [ProtoMember(26, Name=@"head_parts", DataFormat = DataFormat.TwosComplement)]
    public List<int> head_parts
    {
      get { return _head_parts; }
    }

    /// <summary>
    /// master_class is an optional nested MasterClass; null is its DefaultValue, so a Kicker
    /// without one writes no tag 27.
    /// </summary>
    [ProtoMember(27, IsRequired = false, Name=@"master_class", DataFormat = DataFormat.Default)]
    [DefaultValue(default(selrizo.MasterClass))]
    public selrizo.MasterClass master_class
    {
      get { return _master_class; }
      set { _master_class = value; }
    }

    /// <summary>
    /// id is optional and not written at 0, so on the wire a Kicker with id 0 looks the same as one
    /// with no id set.
    /// </summary>
    [ProtoMember(28, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// rarity follows id in tag order but, unlike id, is required and always written, a value of 0
    /// included.
    /// </summary>
    [ProtoMember(29, IsRequired = true, Name=@"rarity", DataFormat = DataFormat.TwosComplement)]
    public int rarity
    {
      get { return _rarity; }
      set { _rarity = value; }
    }

    /// <summary>
    /// Extensible.GetExtensionObject returns extensionObject. When that field is null and
    /// createIfMissing is true, it creates a new extension and stores it through the ref argument.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Both type and level are required, so every Perk in a Kicker's list encodes two fields, even
  /// when both are 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Perk")]
  public  class Perk : IExtensible
  {
    private selrizo.PerkType _type;
    private int _level;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public selrizo.PerkType type
    {
      get { return _type; }
      set { _type = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Eight optional ints are skipped at 0, and athleticism is required. A Skill whose nine values
  /// are all 0 therefore still encodes tag 9 and nothing else.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Skill")]
  public  class Skill : IExtensible
  {
    private int _one_on_one;
    private int _reaction;
    private int _gk_technical;
    private int _positioning;
    private int _shooting;
    private int _passing;
    private int _dribbling;
    private int _tackling;
    private int _athleticism;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name=@"one_on_one", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int one_on_one
    {
      get { return _one_on_one; }
      set { _one_on_one = value; }
    }

    [ProtoMember(2, IsRequired = false, Name=@"reaction", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reaction
    {
      get { return _reaction; }
      set { _reaction = value; }
    }

    [ProtoMember(3, IsRequired = false, Name=@"gk_technical", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gk_technical
    {
      get { return _gk_technical; }
      set { _gk_technical = value; }
    }

    [ProtoMember(4, IsRequired = false, Name=@"positioning", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int positioning
    {
      get { return _positioning; }
      set { _positioning = value; }
    }

    [ProtoMember(5, IsRequired = false, Name=@"shooting", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int shooting
    {
      get { return _shooting; }
      set { _shooting = value; }
    }

    [ProtoMember(6, IsRequired = false, Name=@"passing", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int passing
    {
      get { return _passing; }
      set { _passing = value; }
    }

    [ProtoMember(7, IsRequired = false, Name=@"dribbling", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int dribbling
    {
      get { return _dribbling; }
      set { _dribbling = value; }
    }

    [ProtoMember(8, IsRequired = false, Name=@"tackling", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int tackling
    {
      get { return _tackling; }
      set { _tackling = value; }
    }

    [ProtoMember(9, IsRequired = true, Name=@"athleticism", DataFormat = DataFormat.TwosComplement)]
    public int athleticism
    {
      get { return _athleticism; }
      set { _athleticism = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Both fields are required: masterClassEndDate as a long varint and masterClassType as its
  /// enum's integer, so each MasterClass message always carries tags 1 and 2.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MasterClass")]
  public  class MasterClass : IExtensible
  {
    private long _masterClassEndDate;
    private selrizo.MasterClassType _masterClassType;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"masterClassEndDate", DataFormat = DataFormat.TwosComplement)]
    public long masterClassEndDate
    {
      get { return _masterClassEndDate; }
      set { _masterClassEndDate = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"masterClassType", DataFormat = DataFormat.TwosComplement)]
    public selrizo.MasterClassType masterClassType
    {
      get { return _masterClassType; }
      set { _masterClassType = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a single repeated list of Kicker messages under tag 1, filled in place through a
  /// getter-only property. Each Kicker is its own length-prefixed entry, so 11 kickers produce 11
  /// tag-1 records.
  /// </summary>
  [Serializable, ProtoContract(Name=@"InitialTeam")]
  public  class InitialTeam : IExtensible
  {
    private readonly List<Kicker> _kickers = new List<Kicker>();
    private IExtension extensionObject;

    [ProtoMember(1, Name=@"kickers", DataFormat = DataFormat.Default)]
    public List<selrizo.Kicker> kickers
    {
      get { return _kickers; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Three required ints with no range checks in this code. Any int round-trips, including
  /// negatives, which cost ten bytes each in varint form.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Strategy")]
  public  class Strategy : IExtensible
  {
    private int _general_tactic;
    private int _attack_style;
    private int _tackling_style;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"general_tactic", DataFormat = DataFormat.TwosComplement)]
    public int general_tactic
    {
      get { return _general_tactic; }
      set { _general_tactic = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"attack_style", DataFormat = DataFormat.TwosComplement)]
    public int attack_style
    {
      get { return _attack_style; }
      set { _attack_style = value; }
    }

    [ProtoMember(3, IsRequired = true, Name=@"tackling_style", DataFormat = DataFormat.TwosComplement)]
    public int tackling_style
    {
      get { return _tackling_style; }
      set { _tackling_style = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Three repeated int lists, each filled in place through a getter-only property. Order is
  /// preserved and duplicates are kept as written; merging into an existing TeamRoles appends to
  /// its lists rather than replacing them.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TeamRoles")]
  public  class TeamRoles : IExtensible
  {
    private readonly List<int> _penalty_kicker_ids = new List<int>();
    private readonly List<int> _corner_kicker_ids = new List<int>();
    private readonly List<int> _free_kick_kicker_ids = new List<int>();
    private IExtension extensionObject;

    [ProtoMember(1, Name=@"penalty_kicker_ids", DataFormat = DataFormat.TwosComplement)]
    public List<int> penalty_kicker_ids
    {
      get { return _penalty_kicker_ids; }
    }

    [ProtoMember(2, Name=@"corner_kicker_ids", DataFormat = DataFormat.TwosComplement)]
    public List<int> corner_kicker_ids
    {
      get { return _corner_kicker_ids; }
    }

    [ProtoMember(3, Name=@"free_kick_kicker_ids", DataFormat = DataFormat.TwosComplement)]
    public List<int> free_kick_kicker_ids
    {
      get { return _free_kick_kicker_ids; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// All four ints are required, so each is written even when 0. Tags 1 to 4 follow the order in
  /// which the properties are declared.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Tshirt")]
  public  class Tshirt : IExtensible
  {
    private int _primary_color;
    private int _secondary_color;
    private int _type;
    private int _ternary_color;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"primary_color", DataFormat = DataFormat.TwosComplement)]
    public int primary_color
    {
      get { return _primary_color; }
      set { _primary_color = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"secondary_color", DataFormat = DataFormat.TwosComplement)]
    public int secondary_color
    {
      get { return _secondary_color; }
      set { _secondary_color = value; }
    }

    [ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [ProtoMember(4, IsRequired = true, Name=@"ternary_color", DataFormat = DataFormat.TwosComplement)]
    public int ternary_color
    {
      get { return _ternary_color; }
      set { _ternary_color = value; }
    }

    /// <summary>
    /// Same extension handling as in Kicker: the extension object is created lazily on the first
    /// request that asks for it.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Both TeamRoles members are optional with a null default. A sender can fill roles,
  /// teamBuilderRoles or both, and a null member is not written.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateTeamRolesRequest")]
  public  class UpdateTeamRolesRequest : IExtensible
  {
    private selrizo.TeamRoles _roles;
    private selrizo.TeamRoles _teamBuilderRoles;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name=@"roles", DataFormat = DataFormat.Default)]
    [DefaultValue(default(selrizo.TeamRoles))]
    public selrizo.TeamRoles roles
    {
      get { return _roles; }
      set { _roles = value; }
    }

    [ProtoMember(2, IsRequired = false, Name=@"teamBuilderRoles", DataFormat = DataFormat.Default)]
    [DefaultValue(default(selrizo.TeamRoles))]
    public selrizo.TeamRoles teamBuilderRoles
    {
      get { return _teamBuilderRoles; }
      set { _teamBuilderRoles = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mirrors UpdateTeamRolesRequest with Strategy values: strategy and teamBuilderStrategy are each
  /// omitted when null and can be sent independently.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateTacticsRequest")]
  public  class UpdateTacticsRequest : IExtensible
  {
    private selrizo.Strategy _strategy;
    private selrizo.Strategy _teamBuilderStrategy;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name=@"strategy", DataFormat = DataFormat.Default)]
    [DefaultValue(default(selrizo.Strategy))]
    public selrizo.Strategy strategy
    {
      get { return _strategy; }
      set { _strategy = value; }
    }

    [ProtoMember(2, IsRequired = false, Name=@"teamBuilderStrategy", DataFormat = DataFormat.Default)]
    [DefaultValue(default(selrizo.Strategy))]
    public selrizo.Strategy teamBuilderStrategy
    {
      get { return _teamBuilderStrategy; }
      set { _teamBuilderStrategy = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace common{
    /// <summary>
    /// Members start at 1 and none has the value 0, so default(SortOrder) is 0, which matches no
    /// named member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SortOrder")]
    public enum SortOrder
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ASC", Value=1)]
      ASC = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DESC", Value=2)]
      DESC = 2
    }
  
    /// <summary>
    /// Has one member, CURRENT = 1. The Value in ProtoEnum fixes the number written to the wire,
    /// independent of declaration order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Version")]
    public enum Version
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"CURRENT", Value=1)]
      CURRENT = 1
    }
}

namespace selrizo{
    /// <summary>
    /// Codes run consecutively from 1 to 6. Each ProtoEnum gives the name protobuf-net uses for the
    /// member and the integer sent on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AllianceError")]
    public enum AllianceError
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_ALREADY_EXISTS", Value=1)]
      ALLIANCE_ALREADY_EXISTS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_ALREADY_IN_ALLIANCE", Value=2)]
      PLAYER_ALREADY_IN_ALLIANCE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGHT_PERMISSIONS", Value=3)]
      NOT_ENOUGHT_PERMISSIONS = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_MEMBERS_LIMIT", Value=4)]
      MAX_MEMBERS_LIMIT = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EXCEED_LIMIT_ON_ADS", Value=5)]
      EXCEED_LIMIT_ON_ADS = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HAS_MEMBERS", Value=6)]
      HAS_MEMBERS = 6
    }
  
    /// <summary>
    /// Numbered 1 to 7 in declaration order. Only the integer travels, so these numbers must stay
    /// fixed for encoded events to keep their meaning.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AllianceEventType")]
    public enum AllianceEventType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEMBER_JOIN", Value=1)]
      MEMBER_JOIN = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEMBER_LEAVE", Value=2)]
      MEMBER_LEAVE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEMBER_ROLE_CHANGED", Value=3)]
      MEMBER_ROLE_CHANGED = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BOOSTERS_CONTRIBUTE", Value=4)]
      BOOSTERS_CONTRIBUTE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BOOSTERS_TRANSFER", Value=5)]
      BOOSTERS_TRANSFER = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHIP_SET_EVENT", Value=6)]
      CHIP_SET_EVENT = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHIP_UPDATE_EVENT", Value=7)]
      CHIP_UPDATE_EVENT = 7
    }
  
    /// <summary>
    /// Values are distinct powers of two from 1 to 512, so they can be combined in an int bitmask.
    /// For example, SET_ROLE | REJECT_MEMBERSHIP is 2 + 8 = 10, and (mask &amp; 8) != 0 tests
    /// REJECT_MEMBERSHIP. The enum has no Flags attribute, so a combined value such as 10 has no
    /// member name of its own.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AlliancePermissions")]
    public enum AlliancePermissions
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"DISBAND_ALLIANCE", Value=1)]
      DISBAND_ALLIANCE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_ROLE", Value=2)]
      SET_ROLE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_SETTINGS", Value=4)]
      CHANGE_SETTINGS = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REJECT_MEMBERSHIP", Value=8)]
      REJECT_MEMBERSHIP = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"APROVE_MEMBERSHIP", Value=16)]
      APROVE_MEMBERSHIP = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GIVE_ADS", Value=32)]
      GIVE_ADS = 32,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUBLISH_NEWS", Value=64)]
      PUBLISH_NEWS = 64,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EVICT_MEMBER", Value=128)]
      EVICT_MEMBER = 128,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRANSFER_BOOSTERS", Value=256)]
      TRANSFER_BOOSTERS = 256,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_CHIP", Value=512)]
      SET_CHIP = 512
    }
}
