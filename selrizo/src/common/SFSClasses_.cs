/*
 * Declares protobuf-net message types. Namespace common holds small messages for login, kick, zone
 * join, ping and configuration update, plus single-value wrappers. Namespace selrizo holds a
 * nested set describing alliances, their ratings, members and applicants. Each class is a property
 * bag whose ProtoMember tag numbers fix its wire layout, and none holds logic beyond get and set.
 * Objects nest by reference: LoginRequest holds AuthToken values, PingResponse holds two Timestamp
 * values, and Alliance holds AllianceShort (which holds AllianceEmblem) and AllianceAds, while
 * AllianceRating, AllianceList and FullAllianceInfo gather Alliance and member entries. Every
 * class implements IExtensible, so incoming fields with undeclared tags are kept in an extension
 * object instead of being dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace common
{
  /// <summary>
  /// Carries one optional string. The member is not required and has DefaultValue "_", so
  /// protobuf-net skips writing it when it equals "_". A reader that finds no field 1 keeps the "_"
  /// set by the field initializer, so both ends see "_" unless another value, say "|", was actually
  /// sent.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Constants")]
  public class Constants : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stores fields read from the stream that match no declared tag; it stays null until
    /// GetExtensionObject is asked to create it.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This initializer has to stay equal to the DefaultValue attribute below. A value equal to the
    /// attribute is never written, so on the reading side the result comes only from this
    /// initializer.
    /// </summary>
    private string _login_error_delimiter = "_";
    public Constants() {}
    [ProtoMember(1, IsRequired = false, Name=@"login_error_delimiter", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue("_")]
    public string login_error_delimiter
    {
      get { return _login_error_delimiter; }
      set { _login_error_delimiter = value; }
    }
    /// <summary>
    /// Explicit IExtensible member called by protobuf-net. Extensible.GetExtensionObject fills
    /// extensionObject through the ref argument when createIfMissing is true and nothing is stored
    /// yet; otherwise it returns whatever is stored. Every class in this file repeats this same
    /// member and field pair.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Declares no members at all. With an empty extension object it encodes to zero bytes, and any
  /// fields present in incoming data end up in the extension object.
  /// </summary>
  [Serializable, ProtoContract(Name=@"NullDTO")]
  public class NullDTO : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    public NullDTO() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Wraps one int as required field 1. Inside namespace common the simple name Int32 now means
  /// this class instead of System.Int32, while the keyword int still means System.Int32, as the
  /// field below uses it.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Int32")]
  public class Int32 : ProtoBuf.IExtensible
  {
    private int _value;
    private ProtoBuf.IExtension extensionObject;
    public Int32() {}
    /// <summary>
    /// TwosComplement writes the plain varint of the value. For example, 300 takes two bytes, while
    /// any negative number such as -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Same shape as Int32 but for a long; within namespace common the simple name Int64 likewise
  /// refers to this class, not System.Int64.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Int64")]
  public class Int64 : ProtoBuf.IExtensible
  {
    private long _value;
    private ProtoBuf.IExtension extensionObject;
    public Int64() {}
    /// <summary>
    /// IsRequired = true makes protobuf-net write the field even when it is 0, so every encoded
    /// Int64 contains tag 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long value
    {
      get { return _value; }
      set { _value = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Wraps one bool under tag 1, written as a varint of 0 or 1; being required, it is written even
  /// for false.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Bool")]
  public class Bool : ProtoBuf.IExtensible
  {
    private bool _value;
    private ProtoBuf.IExtension extensionObject;
    public Bool() {}
    [ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool value
    {
      get { return _value; }
      set { _value = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Wraps one string under tag 1, written as a length prefix followed by its UTF-8 bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Str")]
  public class Str : ProtoBuf.IExtensible
  {
    private string _value;
    private ProtoBuf.IExtension extensionObject;
    public Str() {}
    [ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = ProtoBuf.DataFormat.Default)]
    public string value
    {
      get { return _value; }
      set { _value = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Pairs an AuthType value with a string payload; LoginRequest uses this type both for its
  /// primary token and for each secondary token.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AuthToken")]
  public class AuthToken : ProtoBuf.IExtensible
  {
    private AuthType _type;
    private string _data;
    private ProtoBuf.IExtension extensionObject;
    public AuthToken() {}
    /// <summary>
    /// The enum goes on the wire as the varint of its underlying number, so the numeric values of
    /// the AuthType members, not their names, are what the other side reads.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public AuthType type
    {
      get { return _type; }
      set { _type = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"data", DataFormat = ProtoBuf.DataFormat.Default)]
    public string data
    {
      get { return _data; }
      set { _data = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Login message: a required int version, a required primary AuthToken sent as a nested
  /// sub-message, any number of secondary tokens, and an optional ext_data string.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LoginRequest")]
  public class LoginRequest : ProtoBuf.IExtensible
  {
    private int _version;
    private AuthToken _primary_auth_token;
    /// <summary>
    /// Readonly and created with the object, so this list is never null and never replaced. When
    /// reading, protobuf-net adds each field 3 entry to this same instance through the getter,
    /// keeping the order in which the entries appear in the stream.
    /// </summary>
    private readonly List<AuthToken> _secondary_auth_token = new List<AuthToken>();
    /// <summary>
    /// Empty string is both the initializer and the DefaultValue: an empty ext_data is not written,
    /// and a reader that sees no field 4 ends up with "" rather than null.
    /// </summary>
    private string _ext_data = "";
    private ProtoBuf.IExtension extensionObject;
    public LoginRequest() {}
    [ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int version
    {
      get { return _version; }
      set { _version = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"primary_auth_token", DataFormat = ProtoBuf.DataFormat.Default)]
    public AuthToken primary_auth_token
    {
      get { return _primary_auth_token; }
      set { _primary_auth_token = value; }
    }
    /// <summary>
    /// Repeated field with a getter only; an empty list writes nothing for tag 3, and each entry is
    /// written as its own tag 3 sub-message.
    /// </summary>
    [ProtoMember(3, Name=@"secondary_auth_token", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<AuthToken> secondary_auth_token
    {
      get { return _secondary_auth_token; }
    }
  
    [ProtoMember(4, IsRequired = false, Name=@"ext_data", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string ext_data
    {
      get { return _ext_data; }
      set { _ext_data = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Three required fields, each written even when zero or empty: a KickReason enum value, an
  /// initiator string and a long held in ban_millis_left.
  /// </summary>
  [Serializable, ProtoContract(Name=@"KickEvent")]
  public class KickEvent : ProtoBuf.IExtensible
  {
    private KickReason _reason;
    private string _initiator;
    private long _ban_millis_left;
    private ProtoBuf.IExtension extensionObject;
    public KickEvent() {}
    [ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public KickReason reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"initiator", DataFormat = ProtoBuf.DataFormat.Default)]
    public string initiator
    {
      get { return _initiator; }
      set { _initiator = value; }
    }
    /// <summary>
    /// A negative long here would take ten bytes under TwosComplement, the same as for any negative
    /// value in this file.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"ban_millis_left", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long ban_millis_left
    {
      get { return _ban_millis_left; }
      set { _ban_millis_left = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Holds a single required bool, so tag 1 is present in every encoded instance, even when the
  /// value is false.
  /// </summary>
  [Serializable, ProtoContract(Name=@"JoinZoneEvent")]
  public class JoinZoneEvent : ProtoBuf.IExtensible
  {
    private bool _player_exists;
    private ProtoBuf.IExtension extensionObject;
    public JoinZoneEvent() {}
    [ProtoMember(1, IsRequired = true, Name=@"player_exists", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool player_exists
    {
      get { return _player_exists; }
      set { _player_exists = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Holds one long under required tag 1; this type stores the number as given and does no
  /// arithmetic on it.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Timestamp")]
  public class Timestamp : ProtoBuf.IExtensible
  {
    private long _value;
    private ProtoBuf.IExtension extensionObject;
    public Timestamp() {}
    [ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long value
    {
      get { return _value; }
      set { _value = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Holds two Timestamp messages as required fields 1 and 2. Each is written as a length-prefixed
  /// sub-message wrapping a long, not as a bare long directly in this message.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PingResponse")]
  public class PingResponse : ProtoBuf.IExtensible
  {
    private Timestamp _clientTimestamp;
    private Timestamp _serverTimestamp;
    private ProtoBuf.IExtension extensionObject;
    public PingResponse() {}
    [ProtoMember(1, IsRequired = true, Name=@"clientTimestamp", DataFormat = ProtoBuf.DataFormat.Default)]
    public Timestamp clientTimestamp
    {
      get { return _clientTimestamp; }
      set { _clientTimestamp = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"serverTimestamp", DataFormat = ProtoBuf.DataFormat.Default)]
    public Timestamp serverTimestamp
    {
      get { return _serverTimestamp; }
      set { _serverTimestamp = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Carries config_sign as raw bytes under tag 1, written with a length prefix and no text
  /// encoding applied.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateConfigEvent")]
  public class UpdateConfigEvent : ProtoBuf.IExtensible
  {
    private byte[] _config_sign;
    private ProtoBuf.IExtension extensionObject;
    public UpdateConfigEvent() {}
    [ProtoMember(1, IsRequired = true, Name=@"config_sign", DataFormat = ProtoBuf.DataFormat.Default)]
    public byte[] config_sign
    {
      get { return _config_sign; }
      set { _config_sign = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}


namespace selrizo
{
	
  /// <summary>
  /// Holds two repeated Alliance lists under tags 1 and 2 plus an optional int offset. All three
  /// are set independently; nothing here links offset to the list contents.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AllianceRating")]
  public class AllianceRating : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both lists follow the same rule as LoginRequest.secondary_auth_token: created once, never
    /// replaced, and filled by appending on read.
    /// </summary>
    private readonly List<Alliance> _top = new List<Alliance>();
    private readonly List<Alliance> _extra = new List<Alliance>();
    /// <summary>
    /// With DefaultValue 0, an offset of 0 is not written, and a reader with no field 3 keeps this
    /// initializer's 0; on the wire, 0 and absence therefore look the same.
    /// </summary>
    private int _offset = default(int);
    private ProtoBuf.IExtension extensionObject;
    public AllianceRating() {}
    [ProtoMember(1, Name=@"top", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<Alliance> top
    {
      get { return _top; }
    }
  
    [ProtoMember(2, Name=@"extra", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<Alliance> extra
    {
      get { return _extra; }
    }
  
    [ProtoMember(3, IsRequired = false, Name=@"offset", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Wraps only a repeated Alliance list. An empty list with no extension data encodes to zero
  /// bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AllianceList")]
  public class AllianceList : ProtoBuf.IExtensible
  {
    private readonly List<Alliance> _alliances = new List<Alliance>();
    private ProtoBuf.IExtension extensionObject;
    public AllianceList() {}
    [ProtoMember(1, Name=@"alliances", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<Alliance> alliances
    {
      get { return _alliances; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Combines one required Alliance with repeated member entries under tag 2 and applicant entries
  /// under tag 3. Both lists are readonly and filled by appending on read.
  /// </summary>
  [Serializable, ProtoContract(Name=@"FullAllianceInfo")]
  public class FullAllianceInfo : ProtoBuf.IExtensible
  {
    private Alliance _alliance;
    private readonly List<AllianceMemberInfo> _members = new List<AllianceMemberInfo>();
    private readonly List<AllianceAnticipantInfo> _anticipants = new List<AllianceAnticipantInfo>();
    private ProtoBuf.IExtension extensionObject;
    public FullAllianceInfo() {}
    [ProtoMember(1, IsRequired = true, Name=@"alliance", DataFormat = ProtoBuf.DataFormat.Default)]
    public Alliance alliance
    {
      get { return _alliance; }
      set { _alliance = value; }
    }
    [ProtoMember(2, Name=@"members", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<AllianceMemberInfo> members
    {
      get { return _members; }
    }
  
    [ProtoMember(3, Name=@"anticipants", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<AllianceAnticipantInfo> anticipants
    {
      get { return _anticipants; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Tags skip 10, so a field 10 in incoming data matches no member and lands in the extension
  /// object. The four point counters and place are optional with default 0 and are left out of the
  /// stream when 0, while level, members, creation_date, aliance_id, ads and boosters are required
  /// and always written.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Alliance")]
  public class Alliance : ProtoBuf.IExtensible
  {
    private AllianceShort _alliance_short;
    private int _level;
    /// <summary>
    /// The point fields here and place below keep initializer and DefaultValue both at 0. If only
    /// one side changes, a value equal to the attribute is dropped on write and comes back as the
    /// initializer value on read.
    /// </summary>
    private int _points = default(int);
    private int _today_points = default(int);
    private int _yesterday_points = default(int);
    private int _prev_season_points = default(int);
    private int _members;
    private long _creation_date;
    private long _aliance_id;
    private AllianceAds _ads;
    /// <summary>
    /// place is a long, unlike the int point counters; the same rule applies, so a place of 0 is
    /// omitted from the stream.
    /// </summary>
    private long _place = default(long);
    private long _boosters;
    private ProtoBuf.IExtension extensionObject;
    public Alliance() {}
    [ProtoMember(1, IsRequired = true, Name=@"alliance_short", DataFormat = ProtoBuf.DataFormat.Default)]
    public AllianceShort alliance_short
    {
      get { return _alliance_short; }
      set { _alliance_short = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int points
    {
      get { return _points; }
      set { _points = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"today_points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int today_points
    {
      get { return _today_points; }
      set { _today_points = value; }
    }
    [ProtoMember(5, IsRequired = false, Name=@"yesterday_points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int yesterday_points
    {
      get { return _yesterday_points; }
      set { _yesterday_points = value; }
    }
    [ProtoMember(6, IsRequired = false, Name=@"prev_season_points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int prev_season_points
    {
      get { return _prev_season_points; }
      set { _prev_season_points = value; }
    }
    [ProtoMember(7, IsRequired = true, Name=@"members", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int members
    {
      get { return _members; }
      set { _members = value; }
    }
    [ProtoMember(8, IsRequired = true, Name=@"creation_date", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long creation_date
    {
      get { return _creation_date; }
      set { _creation_date = value; }
    }
    [ProtoMember(9, IsRequired = true, Name=@"aliance_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long aliance_id
    {
      get { return _aliance_id; }
      set { _aliance_id = value; }
    }
    /// <summary>
    /// Tag numbers, not declaration order or property names, identify each member on the wire.
    /// Renaming a property keeps the encoding unchanged, while renumbering its tag does not.
    /// </summary>
    [ProtoMember(11, IsRequired = true, Name=@"ads", DataFormat = ProtoBuf.DataFormat.Default)]
    public AllianceAds ads
    {
      get { return _ads; }
      set { _ads = value; }
    }
    [ProtoMember(12, IsRequired = false, Name=@"place", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long place
    {
      get { return _place; }
      set { _place = value; }
    }
    [ProtoMember(13, IsRequired = true, Name=@"boosters", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long boosters
    {
      get { return _boosters; }
      set { _boosters = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Three required fields: two int counters and a long date value, each written even when zero.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AllianceAds")]
  public class AllianceAds : ProtoBuf.IExtensible
  {
    private int _ads_cnt;
    private long _ads_date;
    private int _ads_left_today;
    private ProtoBuf.IExtension extensionObject;
    public AllianceAds() {}
    [ProtoMember(1, IsRequired = true, Name=@"ads_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ads_cnt
    {
      get { return _ads_cnt; }
      set { _ads_cnt = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"ads_date", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long ads_date
    {
      get { return _ads_date; }
      set { _ads_date = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"ads_left_today", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ads_left_today
    {
      get { return _ads_left_today; }
      set { _ads_left_today = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Nests AllianceEmblem as a sub-message under tag 5 and writes Language as the varint of its
  /// underlying number under tag 6; all six fields are required.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AllianceShort")]
  public class AllianceShort : ProtoBuf.IExtensible
  {
    private string _title;
    private string _motto;
    private int _min_manager_level;
    private bool _approval;
    private AllianceEmblem _emblem;
    private Language _language;
    private ProtoBuf.IExtension extensionObject;
    public AllianceShort() {}
    [ProtoMember(1, IsRequired = true, Name=@"title", DataFormat = ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"motto", DataFormat = ProtoBuf.DataFormat.Default)]
    public string motto
    {
      get { return _motto; }
      set { _motto = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"min_manager_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int min_manager_level
    {
      get { return _min_manager_level; }
      set { _min_manager_level = value; }
    }
    [ProtoMember(4, IsRequired = true, Name=@"approval", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool approval
    {
      get { return _approval; }
      set { _approval = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"emblem", DataFormat = ProtoBuf.DataFormat.Default)]
    public AllianceEmblem emblem
    {
      get { return _emblem; }
      set { _emblem = value; }
    }
    [ProtoMember(6, IsRequired = true, Name=@"language", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public Language language
    {
      get { return _language; }
      set { _language = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Four required ints under TwosComplement. Any negative value stored here, such as an int with
  /// its high bit set, costs ten bytes on the wire.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AllianceEmblem")]
  public class AllianceEmblem : ProtoBuf.IExtensible
  {
    private int _type;
    private int _first_color;
    private int _second_color;
    private int _background_color;
    private ProtoBuf.IExtension extensionObject;
    public AllianceEmblem() {}
    [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"first_color", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int first_color
    {
      get { return _first_color; }
      set { _first_color = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"second_color", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int second_color
    {
      get { return _second_color; }
      set { _second_color = value; }
    }
    [ProtoMember(4, IsRequired = true, Name=@"background_color", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int background_color
    {
      get { return _background_color; }
      set { _background_color = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Tags jump from 7 to 10, so 8 and 9 match no member. Unlike Alliance, its four point counters
  /// are required here and are written even when they are 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AllianceMemberInfo")]
  public class AllianceMemberInfo : ProtoBuf.IExtensible
  {
    private long _player_id;
    private string _display_name;
    private int _country_id;
    private int _manager_level;
    private int _vip_lvl;
    private int _level;
    /// <summary>
    /// AllianceRole is encoded as its underlying number, like the other enums in this file.
    /// </summary>
    private AllianceRole _role;
    private int _points;
    private int _today_points;
    private int _yesterday_points;
    private int _prev_season_points;
    private ProtoBuf.IExtension extensionObject;
    public AllianceMemberInfo() {}
    [ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"display_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string display_name
    {
      get { return _display_name; }
      set { _display_name = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"country_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int country_id
    {
      get { return _country_id; }
      set { _country_id = value; }
    }
    [ProtoMember(4, IsRequired = true, Name=@"manager_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int manager_level
    {
      get { return _manager_level; }
      set { _manager_level = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"vip_lvl", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int vip_lvl
    {
      get { return _vip_lvl; }
      set { _vip_lvl = value; }
    }
    [ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    [ProtoMember(7, IsRequired = true, Name=@"role", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public AllianceRole role
    {
      get { return _role; }
      set { _role = value; }
    }
    [ProtoMember(10, IsRequired = true, Name=@"points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int points
    {
      get { return _points; }
      set { _points = value; }
    }
    [ProtoMember(11, IsRequired = true, Name=@"today_points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int today_points
    {
      get { return _today_points; }
      set { _today_points = value; }
    }
    [ProtoMember(12, IsRequired = true, Name=@"yesterday_points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int yesterday_points
    {
      get { return _yesterday_points; }
      set { _yesterday_points = value; }
    }
    [ProtoMember(13, IsRequired = true, Name=@"prev_season_points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int prev_season_points
    {
      get { return _prev_season_points; }
      set { _prev_season_points = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Shares tags 1 to 4, with identical types, with AllianceMemberInfo. At tags 5 and 6 the two
  /// types differ: tag 5 is level here but vip_lvl there, and tag 6 is vipLevel here but level
  /// there. Copying values between the two types has to match fields by name, not by tag.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AllianceAnticipantInfo")]
  public class AllianceAnticipantInfo : ProtoBuf.IExtensible
  {
    private long _player_id;
    private string _display_name;
    private int _country_id;
    private int _manager_level;
    private int _level;
    private int _vipLevel;
    /// <summary>
    /// Tag 7 is a plain int here, whereas in AllianceMemberInfo tag 7 carries the AllianceRole
    /// enum; both are encoded as varints.
    /// </summary>
    private int _pvpLeaguePoints;
    private ProtoBuf.IExtension extensionObject;
    public AllianceAnticipantInfo() {}
    [ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"display_name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string display_name
    {
      get { return _display_name; }
      set { _display_name = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"country_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int country_id
    {
      get { return _country_id; }
      set { _country_id = value; }
    }
    [ProtoMember(4, IsRequired = true, Name=@"manager_level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int manager_level
    {
      get { return _manager_level; }
      set { _manager_level = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    [ProtoMember(6, IsRequired = true, Name=@"vipLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    [ProtoMember(7, IsRequired = true, Name=@"pvpLeaguePoints", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int pvpLeaguePoints
    {
      get { return _pvpLeaguePoints; }
      set { _pvpLeaguePoints = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
