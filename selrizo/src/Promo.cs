/*
 * Defines protobuf-net message contracts for promo notifications, booster and payment changes,
 * rewards, account details, level-up replies, debug resource commands, payment restores and income
 * records. Each class pairs a private backing field with a public property. The ProtoMember
 * attribute on that property fixes the wire field number, the encoding and whether the field is
 * written even at its default, and the serializer reads and writes through these properties. Data
 * nests from PromoNotification into one optional message per promo. KickersPromo adds a further
 * level through KickersPromoDetails and its list of Kicker items. Every class also keeps a lazily
 * created extension holder for fields it does not declare.
 */
using System.ComponentModel;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace selrizo {

/// <summary>
/// Container for every promo type. Each member is optional and null when absent, so readers must
/// null-check each one before use.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromoNotification")]
public class PromoNotification : global::ProtoBuf.IExtensible
{

	/// <summary>
	/// This field is reference-typed, so it stays null when field 1 is missing on read, and a null
	/// value is not written on serialize. Null and absent are therefore the same state for every
	/// promo slot in this class.
	/// </summary>
	private DoubleBoosters _double_boosters;

	/// <summary>
	/// DataFormat.Default on a message-typed member writes the DoubleBoosters as a length-delimited
	/// nested message under field 1, with its own fields inside.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"double_boosters", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public DoubleBoosters double_boosters
	{
		get { return _double_boosters; }
		set { _double_boosters = value; }
	}
	private Euro _euro;

	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"euro", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Euro euro
	{
		get { return _euro; }
		set { _euro = value; }
	}
	/// <summary>
	/// three_kickers and mini_pack share the KickersPromo type; only the field number (3 or 4)
	/// tells them apart on the wire.
	/// </summary>
	private KickersPromo _three_kickers;

	/// <summary>
	/// The serializer does not track references, so one KickersPromo instance assigned to both
	/// three_kickers and mini_pack is written twice, once under each field number. It reads back as
	/// two separate objects.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"three_kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public KickersPromo three_kickers
	{
		get { return _three_kickers; }
		set { _three_kickers = value; }
	}
	private KickersPromo _mini_pack;

	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mini_pack", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public KickersPromo mini_pack
	{
		get { return _mini_pack; }
		set { _mini_pack = value; }
	}
	/// <summary>
	/// Fields 5 and 6 hold wrappers whose only content is an active flag. A non-null wrapper with
	/// active false is a valid state, distinct from a null wrapper.
	/// </summary>
	private ActionDoubleBoostersForDay _action_double_boosters_for_day;

	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"action_double_boosters_for_day", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public ActionDoubleBoostersForDay action_double_boosters_for_day
	{
		get { return _action_double_boosters_for_day; }
		set { _action_double_boosters_for_day = value; }
	}
	private ActionDoubleBoostersForStart _action_double_boosters_for_start;

	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"action_double_boosters_for_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public ActionDoubleBoostersForStart action_double_boosters_for_start
	{
		get { return _action_double_boosters_for_start; }
		set { _action_double_boosters_for_start = value; }
	}
	/// <summary>
	/// Field 7 is the highest number declared here. A field number this class does not know is not
	/// dropped on read; it is stored through GetExtensionObject below.
	/// </summary>
	private NewYearPromo _new_year_promo;

	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"new_year_promo", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public NewYearPromo new_year_promo
	{
		get { return _new_year_promo; }
		set { _new_year_promo = value; }
	}
	/// <summary>
	/// This starts null. Extensible.GetExtensionObject with createIfMissing true creates the buffer
	/// and stores it through the ref, so later calls return the same buffer and unknown fields read
	/// from the wire are written out again on serialize.
	/// </summary>
	private global::ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// The explicit interface implementation keeps this method off the public surface, so only code
	/// that holds the object as IExtensible, such as the serializer, reaches it.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// The new-year offer: whether it runs now.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewYearPromo")]
public class NewYearPromo : global::ProtoBuf.IExtensible
{
	/// <summary>
	/// This bool is required, so it is written on every serialize even when false. A false on the
	/// wire is therefore an explicit value, not an absence.
	/// </summary>
	private bool _active;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool active
	{
		get { return _active; }
		set { _active = value; }
	}
	/// <summary>
	/// This is the same lazily created extension holder as in PromoNotification. Each message
	/// instance keeps its own.
	/// </summary>
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Only active is required; pack_id reads as 0 when absent, so 0 should not be treated as a real
/// pack.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DoubleBoosters")]
public class DoubleBoosters : global::ProtoBuf.IExtensible
{

	private bool _active;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool active
	{
		get { return _active; }
		set { _active = value; }
	}
	/// <summary>
	/// The default of 0 matches DefaultValue(default(int)) below, so a pack_id left at 0 is skipped
	/// on write.
	/// </summary>
	private int _pack_id;

	/// <summary>
	/// TwosComplement writes pack_id as a plain varint, so 1 takes one byte. A negative int such as
	/// -1 is sign-extended to 64 bits and takes ten bytes.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int pack_id
	{
		get { return _pack_id; }
		set { _pack_id = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// end_time is optional and reads as 0 when absent, which is indistinguishable from an explicit 0.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Euro")]
public class Euro : global::ProtoBuf.IExtensible
{

	private bool _active;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool active
	{
		get { return _active; }
		set { _active = value; }
	}
	/// <summary>
	/// This is a 64-bit varint. Because its DefaultValue is default(long), a value of 0 is skipped
	/// on write.
	/// </summary>
	private long _end_time;

	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(long))]
	public long end_time
	{
		get { return _end_time; }
		set { _end_time = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Wrapper whose details may be null even when the wrapper itself is present.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickersPromo")]
public class KickersPromo : global::ProtoBuf.IExtensible
{

	/// <summary>
	/// A present KickersPromo with null details serializes as an empty nested message. That empty
	/// message still marks three_kickers or mini_pack as present in the parent PromoNotification.
	/// </summary>
	private KickersPromoDetails _details;

	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public KickersPromoDetails details
	{
		get { return _details; }
		set { _details = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Both pack_id and end_time are required here, unlike in DoubleBoosters and Euro.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickersPromoDetails")]
public class KickersPromoDetails : global::ProtoBuf.IExtensible
{

	private int _pack_id;

	/// <summary>
	/// This field is required, so a pack_id of 0 is still written under field 1 rather than
	/// skipped.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int pack_id
	{
		get { return _pack_id; }
		set { _pack_id = value; }
	}
	private long _end_time;

	/// <summary>
	/// end_time is written on every serialize as a 64-bit varint, including when it is 0.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long end_time
	{
		get { return _end_time; }
		set { _end_time = value; }
	}
	/// <summary>
	/// The list is readonly and created up front, so deserialization appends to it rather than
	/// replacing it; an empty list is sent as no field at all, never as null.
	/// </summary>
	private readonly global::System.Collections.Generic.List<Kicker> _kickers = new global::System.Collections.Generic.List<Kicker>();

	/// <summary>
	/// Each Kicker goes out as its own field-3 entry, in list order, and reading keeps that order.
	/// The property has no setter, so callers clear or fill the list in place instead of assigning
	/// a new one.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, Name=@"kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<Kicker> kickers
	{
		get { return _kickers; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// The only member is a required active flag, so every serialized instance produces at least two
/// bytes: one tag byte for field 1 and one byte for the bool.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActionDoubleBoostersForDay")]
public class ActionDoubleBoostersForDay : global::ProtoBuf.IExtensible
{

	private bool _active;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool active
	{
		get { return _active; }
		set { _active = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same shape as ActionDoubleBoostersForDay; the two are distinct only by their position in
/// PromoNotification.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActionDoubleBoostersForStart")]
public class ActionDoubleBoostersForStart : global::ProtoBuf.IExtensible
{

	/// <summary>
	/// This field is written even when false, as in ActionDoubleBoostersForDay.
	/// </summary>
	private bool _active;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool active
	{
		get { return _active; }
		set { _active = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// boosters and delta are both required longs. For example, a delta of -5 ending at 20 boosters is
/// sent as boosters 20, delta -5.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoostersChange")]
public class BoostersChange : global::ProtoBuf.IExtensible
{
  private long _boosters;

	/// <summary>
	/// This field is required, so a total of 0 is still written as an explicit value rather than
	/// omitted.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long boosters
	{
		get { return _boosters; }
		set { _boosters = value; }
	}
  private long _delta;

	/// <summary>
	/// TwosComplement does not zigzag-encode, so a negative delta is sign-extended and costs ten
	/// bytes on the wire. A positive delta below 128 costs one.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long delta
	{
		get { return _delta; }
		set { _delta = value; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Carries both the profile and the VIP booster totals; both are required, so a sender must fill
/// both even if only one changed.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaymentBoostersChange")]
public class PaymentBoostersChange : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// profile_boosters is field 1 and vip_boosters is field 2. Swapping these numbers would swap the
  /// two totals as the other side decodes them.
  /// </summary>
  private long _profile_boosters;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"profile_boosters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long profile_boosters
	{
		get { return _profile_boosters; }
		set { _profile_boosters = value; }
	}
  private long _vip_boosters;

	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"vip_boosters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long vip_boosters
	{
		get { return _vip_boosters; }
		set { _vip_boosters = value; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Each reward kind is optional and null when not granted, so consumers must null-check each one
/// rather than treat it as zero.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Reward")]
public class Reward : global::ProtoBuf.IExtensible
{

	/// <summary>
	/// Int64ValueAndDelta is shared by all eight reward kinds here and by Income.currency. A change
	/// to its contract therefore changes the wire form of every one of them.
	/// </summary>
	private Int64ValueAndDelta _money;

	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Int64ValueAndDelta money
	{
		get { return _money; }
		set { _money = value; }
	}
	private Int64ValueAndDelta _xp;

	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Int64ValueAndDelta xp
	{
		get { return _xp; }
		set { _xp = value; }
	}
	/// <summary>
	/// boosters (field 3) and vip_boosters (field 7) are separate slots. A reward can carry either,
	/// both or neither.
	/// </summary>
	private Int64ValueAndDelta _boosters;

	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Int64ValueAndDelta boosters
	{
		get { return _boosters; }
		set { _boosters = value; }
	}
	private Int64ValueAndDelta _points;

	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Int64ValueAndDelta points
	{
		get { return _points; }
		set { _points = value; }
	}
	private Int64ValueAndDelta _manager_xp;

	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"manager_xp", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Int64ValueAndDelta manager_xp
	{
		get { return _manager_xp; }
		set { _manager_xp = value; }
	}
	private Int64ValueAndDelta _rank_xp;

	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank_xp", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Int64ValueAndDelta rank_xp
	{
		get { return _rank_xp; }
		set { _rank_xp = value; }
	}
  private Int64ValueAndDelta _vip_boosters;

	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vip_boosters", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Int64ValueAndDelta vip_boosters
	{
		get { return _vip_boosters; }
		set { _vip_boosters = value; }
	}
  /// <summary>
  /// union_points at field 8 is the last declared member. Numbers 1 to 8 are all taken in this
  /// class.
  /// </summary>
  private Int64ValueAndDelta _union_points;

	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"union_points", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public Int64ValueAndDelta union_points
	{
		get { return _union_points; }
		set { _union_points = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// All string fields default to "" rather than null, so an unset field is not sent and reads back
/// as "".
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountRequest")]
public class AccountRequest : global::ProtoBuf.IExtensible
{

	/// <summary>
	/// The setter accepts null. A null string is omitted on write, so the receiving side keeps its
	/// own initial "" and never sees null.
	/// </summary>
	private string _language = "";

	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string language
	{
		get { return _language; }
		set { _language = value; }
	}
	private string _country = "";

	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string country
	{
		get { return _country; }
		set { _country = value; }
	}
	private string _device_model = "";

	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_model", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string device_model
	{
		get { return _device_model; }
		set { _device_model = value; }
	}
	/// <summary>
	/// Strings are written as length-prefixed UTF-8. A 5-character ASCII value takes 1 tag byte, 1
	/// length byte and 5 data bytes.
	/// </summary>
	private string _game_version = "";

	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string game_version
	{
		get { return _game_version; }
		set { _game_version = value; }
	}
	private string _os_version = "";

	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"os_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string os_version
	{
		get { return _os_version; }
		set { _os_version = value; }
	}
	/// <summary>
	/// Field number 10 leaves 6 to 9 unused; reusing those numbers would clash with any peer that
	/// already assigns them.
	/// </summary>
	private common.AuthType _auth_type;

	/// <summary>
	/// NONE is the default, so it is never written and a missing auth_type reads back as NONE.
	/// </summary>
	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"auth_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(common.AuthType.NONE)]
	public common.AuthType auth_type
	{
		// TwosComplement writes the enum's underlying integer as a varint, so renumbering AuthType
		// members changes what peers decode.
		get { return _auth_type; }
		set { _auth_type = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Field numbers are 1 and 3; number 2 is absent and should not be reused without matching the
/// other side.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExchangeBoosters")]
public class ExchangeBoosters : global::ProtoBuf.IExtensible
{
  private long _currency;

	/// <summary>
	/// Both fields here are required and written even when zero. A negative currency is
	/// sign-extended and costs ten bytes.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long currency
	{
		get { return _currency; }
		set { _currency = value; }
	}
  /// <summary>
  /// ResourceType is sent as its integer value. Renumbering its members changes what the other side
  /// decodes here and in Income.type.
  /// </summary>
  private selrizo.ResourceType _type;

	[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public selrizo.ResourceType type
	{
		get { return _type; }
		set { _type = value; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// end_time, id and level are required. xp_left is optional and reads as 0 when absent.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelUpResponse")]
public class LevelUpResponse : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// end_time is 64-bit while id and level are 32-bit. All three are plain varints written on every
  /// serialize.
  /// </summary>
  private long _end_time;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long end_time
	{
		get { return _end_time; }
		set { _end_time = value; }
	}
  private int _id;

	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int id
	{
		get { return _id; }
		set { _id = value; }
	}
  private int _level;

	[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int level
	{
		get { return _level; }
		set { _level = value; }
	}
  /// <summary>
  /// Unlike the other optional numbers in this file, the attribute below uses the short
  /// DefaultValue name, which resolves through the System.ComponentModel using at the top.
  /// </summary>
  private long _xp_left;

	/// <summary>
	/// The DefaultValue of 0L must match the long type, or protobuf-net would not recognise 0 as
	/// the default and skip writing it.
	/// </summary>
	[DefaultValue(0L)]
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"xp_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long xp_left
	{
		get { return _xp_left; }
		set { _xp_left = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Developer test command. Every field is optional with a zero, false or null default, so only the
/// values a sender actually sets are written.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DebugResources")]
public class DebugResources : global::ProtoBuf.IExtensible
{

	/// <summary>
	/// A value of 0 is never sent, so this message cannot express "set to 0" for boosters, xp,
	/// money or the other numeric fields.
	/// </summary>
	private long _boosters;

	/// <summary>
	/// Field numbers in this class run 1 to 17 with no gaps, so any new member needs 18 or higher.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(long))]
	public long boosters
	{
		get { return _boosters; }
		set { _boosters = value; }
	}
	private long _xp;

	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(long))]
	public long xp
	{
		get { return _xp; }
		set { _xp = value; }
	}
	private long _money;

	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(long))]
	public long money
	{
		get { return _money; }
		set { _money = value; }
	}
	private bool _reset;

	/// <summary>
	/// Flags such as reset and delete go on the wire only when true. False is the default and is
	/// skipped, so a reader sees false for both unset and explicitly false.
	/// </summary>
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reset", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(default(bool))]
	public bool reset
	{
		get { return _reset; }
		set { _reset = value; }
	}
	private bool _delete;

	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"delete", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(default(bool))]
	public bool delete
	{
		get { return _delete; }
		set { _delete = value; }
	}
  private bool _finish_world_tour;

	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"finish_world_tour", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(default(bool))]
	public bool finish_world_tour
	{
		get { return _finish_world_tour; }
		set { _finish_world_tour = value; }
	}

  private bool _reset_daily_quests;

	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reset_daily_quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(default(bool))]
	public bool reset_daily_quests
	{
		get { return _reset_daily_quests; }
		set { _reset_daily_quests = value; }
	}
  /// <summary>
  /// vip_level, manager_lvl, fans, rating_points and rank_level are ints and cannot carry values
  /// above int.MaxValue. The long fields boosters, xp, money and union_points can.
  /// </summary>
  private int _vip_level;

	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int vip_level
	{
		get { return _vip_level; }
		set { _vip_level = value; }
	}
  /// <summary>
  /// speed is a message type rather than a plain int, so null means unset and an explicit 0 can
  /// still be sent.
  /// </summary>
  private common.Int32 _speed;

	/// <summary>
	/// DataFormat.Default writes common.Int32 as a nested message under field 9, and a null value
	/// writes nothing.
	/// </summary>
	[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(null)]
	public common.Int32 speed
	{
		get { return _speed; }
		set { _speed = value; }
	}
  private int _manager_lvl;
	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"manager_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int manager_lvl
	{
		get { return _manager_lvl; }
		set { _manager_lvl = value; }
	}
  private bool _cooldown_championship;
	[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cooldown_championship", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(default(bool))]
	public bool cooldown_championship
	{
		get { return _cooldown_championship; }
		set { _cooldown_championship = value; }
	}
  private int _fans;
	[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"fans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int fans
	{
		get { return _fans; }
		set { _fans = value; }
	}
  private long _union_points;
	[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"union_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(long))]
	public long union_points
	{
		get { return _union_points; }
		set { _union_points = value; }
	}
  private int _rating_points;
	[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rating_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int rating_points
	{
		get { return _rating_points; }
		set { _rating_points = value; }
	}
  private bool _reset_pvp_mulct;
	/// <summary>
	/// DefaultValue(false) is equal to default(bool), so this behaves like the other flags.
	/// </summary>
	[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"reset_pvp_mulct", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(false)]
	public bool reset_pvp_mulct
	{
		get { return _reset_pvp_mulct; }
		set { _reset_pvp_mulct = value; }
	}
  private bool _reset_won_tournaments;
	[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"reset_won_tournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue(false)]
	public bool reset_won_tournaments
	{
		get { return _reset_won_tournaments; }
		set { _reset_won_tournaments = value; }
	}
  private int _rank_level;
	/// <summary>
	/// Field numbers above 15 need a two-byte tag. Here (17 &lt;&lt; 3) | 0 = 136 exceeds 127, so
	/// the varint tag spills into a second byte, and the same holds for field 16.
	/// </summary>
	[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"rank_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int rank_level
	{
		get { return _rank_level; }
		set { _rank_level = value; }
	}

	/// <summary>
	/// This holds any fields the class does not declare, so they are kept when the message is read
	/// and written again.
	/// </summary>
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Both fields are required. A null receipt_id cannot be serialized as a present required field.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RestorePayment")]
public class RestorePayment : global::ProtoBuf.IExtensible
{

	/// <summary>
	/// This field has no initialiser, so a fresh RestorePayment starts with receipt_id null, unlike
	/// the "" defaults in AccountRequest.
	/// </summary>
	private string _receipt_id;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"receipt_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string receipt_id
	{
		get { return _receipt_id; }
		set { _receipt_id = value; }
	}
	/// <summary>
	/// pack_id is long here, while DoubleBoosters and KickersPromoDetails declare it as int. Values
	/// above int.MaxValue fit only in this message.
	/// </summary>
	private long _pack_id;

	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public long pack_id
	{
		get { return _pack_id; }
		set { _pack_id = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// All three fields are required, including the nested currency object, which must be non-null when
/// serialized.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Income")]
public class Income : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// type is field 1 here but field 3 in ExchangeBoosters, so code that matches the two messages by
  /// field number would misread them.
  /// </summary>
  private selrizo.ResourceType _type;

	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public selrizo.ResourceType type
	{
		get { return _type; }
		set { _type = value; }
	}
  /// <summary>
  /// The nested message is written as a length-delimited field 2, decoded the same way as each
  /// reward kind in Reward.
  /// </summary>
  private Int64ValueAndDelta _currency;

	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public Int64ValueAndDelta currency
	{
		get { return _currency; }
		set { _currency = value; }
	}
	/// <summary>
	/// This required string has no initialiser, so a fresh Income starts with initiator null until
	/// it is assigned.
	/// </summary>
	private string _initiator;

	[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"initiator", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string initiator
	{
		get { return _initiator; }
		set { _initiator = value; }
	}

	/// <summary>
	/// Each Income instance keeps its own extension holder for undeclared fields, created only when
	/// the library asks for it.
	/// </summary>
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
