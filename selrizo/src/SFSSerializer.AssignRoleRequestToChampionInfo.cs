/*
 * Serialization routines for a protobuf-net TypeModel. Each message type gets a Write that emits
 * its fields in field-number order and a Read that loops over incoming field headers and fills an
 * object. Enum values are converted between members and wire integers with explicit switch tables
 * in both directions. Values outside a table go to ThrowEnumException. Nested messages are
 * bracketed by StartSubItem/EndSubItem and handed to the Write or Read overload for their own
 * type, so these methods call one another by overload resolution. Fields with no matching case are
 * kept as extension data, and Write appends that data again after the known fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SFSSerializer : TypeModel {

	/// <summary>
	/// Merges fields into the given instance, or creates one on the first field if null. Field 1 is
	/// read as an int64 player_id; field 2 is decoded as a Role through the wire table below.
	/// </summary>
	private static selrizo.AssignRoleRequest Read(selrizo.AssignRoleRequest instance, ProtoReader source)
	{
		// Declared outside the loop, so if field 2 appears twice the last decoded role is the one
		// assigned.
		selrizo.Role role = default(selrizo.Role);
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					// The object is created lazily and then registered with the reader through
					// NoteObject, before any of its fields are read.
					if (instance == null) { instance = new selrizo.AssignRoleRequest(); ProtoReader.NoteObject(instance, source); }
					instance.player_id = source.ReadInt64(); continue;
				case 2:
					if (instance == null) { instance = new selrizo.AssignRoleRequest(); ProtoReader.NoteObject(instance, source); }
					// Wire values are not consecutive. For example, wire 16 gives
					// USER_CAN_VIEW_LOGS and wire 0 gives USER; the write side must use the same
					// numbers.
					int value = source.ReadInt32();
					switch(value)
					{
						case 49168: role = selrizo.Role.ADMIN; break;
						case 16400: role = selrizo.Role.TESTER; break;
						case 16: role = selrizo.Role.USER_CAN_VIEW_LOGS; break;
						case 0: role = selrizo.Role.USER; break;
						// Any value missing from the table, such as 1, goes to ThrowEnumException
						// instead of being assigned.
						default: source.ThrowEnumException(typeof(selrizo.Role), value); break;
					}
					instance.role = role; continue;
			}
			// A field number with no case reaches here. The instance is created first so the
			// unknown field's bytes have an owner, then AppendExtensionData stores them so a later
			// Write of this object can emit them again.
			if (instance == null) { instance = new selrizo.AssignRoleRequest(); ProtoReader.NoteObject(instance, source); }
			source.AppendExtensionData(instance);
		}
		// A message with no fields at all still yields a new object, so a null instance argument
		// never comes back as null.
		if (instance == null) { instance = new selrizo.AssignRoleRequest(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Writes auth_type as field 1 and short_profile as a nested field 2, then any stored extension
	/// data.
	/// </summary>
	private static void Write(selrizo.AuthTypeProfileLink instance, ProtoWriter dest)
	{
		// Only the exact type passes this check; a subclass instance is rejected because only this
		// type's fields would be written.
		if ((object) instance.GetType() != typeof(selrizo.AuthTypeProfileLink))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.AuthTypeProfileLink), instance.GetType());
		}
		common.AuthType val = instance.auth_type;
		// Field 1 is written every time, even for the member mapped to 0.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (val)
		{
			// This member-to-number table must match the one in the Read below, or a value written
			// here would be read back as a different member or rejected.
			case common.AuthType.Google_Login: ProtoWriter.WriteInt32((int)0, dest); break;
			case common.AuthType.Facebook_Login: ProtoWriter.WriteInt32((int)1, dest); break;
			case common.AuthType.Facebook_Credit: ProtoWriter.WriteInt32((int)2, dest); break;
			case common.AuthType.Net_Credit: ProtoWriter.WriteInt32((int)3, dest); break;
			case common.AuthType.Ourgame_Credit: ProtoWriter.WriteInt32((int)4, dest); break;
			case common.AuthType.Kxxv_Credit: ProtoWriter.WriteInt32((int)5, dest); break;
			default: ProtoWriter.ThrowEnumException(dest, val); break;
		}

		// A null short_profile is skipped entirely, and Read then leaves the target's
		// short_profile untouched.
		if (instance.short_profile != null) 
		{ SubItemToken token = default(SubItemToken) ;
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			selrizo.ShortProfile sub_val1 = instance.short_profile;
			// The token from StartSubItem must be passed to EndSubItem, which closes the
			// length-delimited block around the bytes the nested Write produced.
			token = ProtoWriter.StartSubItem(sub_val1, dest);
			Write(sub_val1, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Unknown fields captured by an earlier Read come after all known fields.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Field 1 is decoded through the AuthType table; field 2 is read as a nested ShortProfile.
	/// </summary>
	private static selrizo.AuthTypeProfileLink Read(selrizo.AuthTypeProfileLink instance, ProtoReader source)
	{
		// Kept outside the loop; a repeated field 1 overwrites auth_type with the later value.
		common.AuthType _auth_type = default(common.AuthType);
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					if (instance == null) { instance = new selrizo.AuthTypeProfileLink(); ProtoReader.NoteObject(instance, source); }
					int value = source.ReadInt32();
					switch(value)
					{
						case 0: _auth_type = common.AuthType.Google_Login; break;
						case 1: _auth_type = common.AuthType.Facebook_Login; break;
						case 2: _auth_type = common.AuthType.Facebook_Credit; break;
						case 3: _auth_type = common.AuthType.Net_Credit; break;
						case 4: _auth_type = common.AuthType.Ourgame_Credit; break;
						case 5: _auth_type = common.AuthType.Kxxv_Credit; break;
						default: source.ThrowEnumException(typeof(common.AuthType), value); break;
					}
					instance.auth_type = _auth_type; continue;
				case 2:
					if (instance == null) { instance = new selrizo.AuthTypeProfileLink(); ProtoReader.NoteObject(instance, source); }
					// The current short_profile is passed into the nested Read, so a second field
					// 2 is merged into the same object instead of starting fresh.
					selrizo.ShortProfile sub_val1 = instance.short_profile;
					SubItemToken token = default(SubItemToken);
					token = ProtoReader.StartSubItem(source);
					selrizo.ShortProfile sub__short_profile = Read(sub_val1, source);
					ProtoReader.EndSubItem(token, source);
					// The result is assigned only when it is non-null.
					if (sub__short_profile != null)
					{ instance.short_profile = sub__short_profile; }; continue;
			}
			if (instance == null) { instance = new selrizo.AuthTypeProfileLink(); ProtoReader.NoteObject(instance, source); }
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.AuthTypeProfileLink(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Both int64 fields are written unconditionally, so a delta of 0 is still present on the wire.
	/// </summary>
	private static void Write(selrizo.BoostersChange instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.BoostersChange))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.BoostersChange), instance.GetType());
		}
		long sub_val0 = instance.boosters;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(sub_val0, dest);
		long sub_val1 = instance.delta;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(sub_val1, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Each field is read as an int64; a field that is absent leaves the corresponding member as it
	/// was on the instance.
	/// </summary>
	private static selrizo.BoostersChange Read(selrizo.BoostersChange instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					if (instance == null) { instance = new selrizo.BoostersChange(); ProtoReader.NoteObject(instance, source); }
					instance.boosters = source.ReadInt64(); continue;
				case 2:
					if (instance == null) { instance = new selrizo.BoostersChange(); ProtoReader.NoteObject(instance, source); }
					instance.delta = source.ReadInt64(); continue;
			}
			if (instance == null) { instance = new selrizo.BoostersChange(); ProtoReader.NoteObject(instance, source); }
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.BoostersChange(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Writes a standalone BuildErrorCode under field 1. The codes run from 11001 to 11010 in the
	/// order the cases list the members.
	/// </summary>
	private static void Write(selrizo.BuildErrorCode val, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (val)
		{
			case selrizo.BuildErrorCode.UNKNOWN_BUILDING: ProtoWriter.WriteInt32((int)11001, dest); break;
			case selrizo.BuildErrorCode.NOT_ENOUGH_BUILDERS: ProtoWriter.WriteInt32((int)11002, dest); break;
			case selrizo.BuildErrorCode.BUILDING_NOT_IN_PROGRESS: ProtoWriter.WriteInt32((int)11003, dest); break;
			case selrizo.BuildErrorCode.BUILDING_ALREADY_IN_PROGRESS: ProtoWriter.WriteInt32((int)11004, dest); break;
			case selrizo.BuildErrorCode.NO_BULDERS_AT_ALL: ProtoWriter.WriteInt32((int)11005, dest); break;
			case selrizo.BuildErrorCode.UNKNOWN_REQUEST_TYPE: ProtoWriter.WriteInt32((int)11006, dest); break;
			case selrizo.BuildErrorCode.LOW_FANS_COUNT: ProtoWriter.WriteInt32((int)11007, dest); break;
			case selrizo.BuildErrorCode.LOW_STADIUM_LEVEL: ProtoWriter.WriteInt32((int)11008, dest); break;
			case selrizo.BuildErrorCode.MORE_THAN_ONE_RESOURCE: ProtoWriter.WriteInt32((int)11009, dest); break;
			case selrizo.BuildErrorCode.NO_CONFIGURED_RESOURCES: ProtoWriter.WriteInt32((int)11010, dest); break;
			default: ProtoWriter.ThrowEnumException(dest, val); break;
		}

	}

	/// <summary>
	/// Unlike the message readers, this reads one int32 directly, with no field-header loop. The
	/// instance parameter is not used; it serves to select this overload.
	/// </summary>
	private static selrizo.BuildErrorCode Read(selrizo.BuildErrorCode instance, ProtoReader source)
	{
		int value = source.ReadInt32();
		switch(value)
		{
			case 11001: return selrizo.BuildErrorCode.UNKNOWN_BUILDING;
			case 11002: return selrizo.BuildErrorCode.NOT_ENOUGH_BUILDERS;
			case 11003: return selrizo.BuildErrorCode.BUILDING_NOT_IN_PROGRESS;
			case 11004: return selrizo.BuildErrorCode.BUILDING_ALREADY_IN_PROGRESS;
			case 11005: return selrizo.BuildErrorCode.NO_BULDERS_AT_ALL;
			case 11006: return selrizo.BuildErrorCode.UNKNOWN_REQUEST_TYPE;
			case 11007: return selrizo.BuildErrorCode.LOW_FANS_COUNT;
			case 11008: return selrizo.BuildErrorCode.LOW_STADIUM_LEVEL;
			case 11009: return selrizo.BuildErrorCode.MORE_THAN_ONE_RESOURCE;
			case 11010: return selrizo.BuildErrorCode.NO_CONFIGURED_RESOURCES;
			// The default return after the throw call gives every path a return value.
			default: source.ThrowEnumException(typeof(selrizo.BuildErrorCode), value); return default(selrizo.BuildErrorCode);
		}
	}
	/// <summary>
	/// Fields 1 to 5 are always written. Fields 6 and 7 are written only when nonzero.
	/// </summary>
	private static void Write(selrizo.Building instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.Building))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.Building), instance.GetType());
		}
		int sub_val0 = instance.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(sub_val0, dest);
		int sub_val1 = instance.level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(sub_val1, dest);
		long sub_val2 = instance.available_money;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt64(sub_val2, dest);
		long sub_val3 = instance.available_xp;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt64(sub_val3, dest);
		long sub_val4 = instance.build_finish_time;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt64(sub_val4, dest);
		int sub_val5 = instance.position_index;
		// Example: a position_index of 0 writes nothing for field 6. When that message is read
		// back into a new Building, position_index keeps whatever value the constructor gave it.
		if (sub_val5 != default(int))
		{ ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(sub_val5, dest); }
		long sub_val6 = instance.available_union_points;
		// The same zero-skipping rule applies to available_union_points as an int64.
		if (sub_val6 != default(long))
		{ ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt64(sub_val6, dest); }
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads fields 1 to 7 into the matching members, int32 or int64 as Write emitted them.
	/// </summary>
	private static selrizo.Building Read(selrizo.Building instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
					instance.id = source.ReadInt32(); continue;
				case 2:
					if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
					instance.level = source.ReadInt32(); continue;
				case 3:
					if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
					instance.available_money = source.ReadInt64(); continue;
				case 4:
					if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
					instance.available_xp = source.ReadInt64(); continue;
				case 5:
					if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
					instance.build_finish_time = source.ReadInt64(); continue;
				case 6:
					if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
					instance.position_index = source.ReadInt32(); continue;
				case 7:
					if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
					instance.available_union_points = source.ReadInt64(); continue;
			}
			if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.Building(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Writes building_id and type on every call. Type is mapped Build=1, Boost=2 and Cancel=3.
	/// position_index goes in field 3 only when nonzero.
	/// </summary>
	private static void Write(selrizo.BuildRequest instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.BuildRequest))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.BuildRequest), instance.GetType());
		}
		int sub_val0 = instance.building_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(sub_val0, dest);
		selrizo.BuildType val1 = instance.type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		switch (val1)
		{
			case selrizo.BuildType.Build: ProtoWriter.WriteInt32((int)1, dest); break;
			case selrizo.BuildType.Boost: ProtoWriter.WriteInt32((int)2, dest); break;
			case selrizo.BuildType.Cancel: ProtoWriter.WriteInt32((int)3, dest); break;
			// A BuildType value not listed above is passed to ThrowEnumException instead of being
			// written.
			default: ProtoWriter.ThrowEnumException(dest, val1); break;
		}

		int sub_val2 = instance.position_index;
		if (sub_val2 != default(int))
		{ ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(sub_val2, dest); }
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors the Write above. Field 2 is decoded through the same three-entry table, and anything
	/// other than 1, 2 or 3 goes to ThrowEnumException.
	/// </summary>
	private static selrizo.BuildRequest Read(selrizo.BuildRequest instance, ProtoReader source)
	{
		selrizo.BuildType _type = default(selrizo.BuildType);
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					if (instance == null) { instance = new selrizo.BuildRequest(); ProtoReader.NoteObject(instance, source); }
					instance.building_id = source.ReadInt32(); continue;
				case 2:
					if (instance == null) { instance = new selrizo.BuildRequest(); ProtoReader.NoteObject(instance, source); }
					int value = source.ReadInt32();
					switch(value)
					{
						case 1: _type = selrizo.BuildType.Build; break;
						case 2: _type = selrizo.BuildType.Boost; break;
						case 3: _type = selrizo.BuildType.Cancel; break;
						default: source.ThrowEnumException(typeof(selrizo.BuildType), value); break;
					}
					instance.type = _type; continue;
				case 3:
					if (instance == null) { instance = new selrizo.BuildRequest(); ProtoReader.NoteObject(instance, source); }
					instance.position_index = source.ReadInt32(); continue;
			}
			if (instance == null) { instance = new selrizo.BuildRequest(); ProtoReader.NoteObject(instance, source); }
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.BuildRequest(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Standalone form of the BuildType table. The same numbers appear inline in BuildRequest's
	/// Write and Read, so all four places must stay in step.
	/// </summary>
	private static void Write(selrizo.BuildType val, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (val)
		{
			case selrizo.BuildType.Build: ProtoWriter.WriteInt32((int)1, dest); break;
			case selrizo.BuildType.Boost: ProtoWriter.WriteInt32((int)2, dest); break;
			case selrizo.BuildType.Cancel: ProtoWriter.WriteInt32((int)3, dest); break;
			default: ProtoWriter.ThrowEnumException(dest, val); break;
		}

	}

	/// <summary>
	/// Reads one int32 with no header loop and maps 1, 2 and 3 back to members. The instance
	/// argument is not used.
	/// </summary>
	private static selrizo.BuildType Read(selrizo.BuildType instance, ProtoReader source)
	{
		int value = source.ReadInt32();
		switch(value)
		{
			case 1: return selrizo.BuildType.Build;
			case 2: return selrizo.BuildType.Boost;
			case 3: return selrizo.BuildType.Cancel;
			default: source.ThrowEnumException(typeof(selrizo.BuildType), value); return default(selrizo.BuildType);
		}
	}
	/// <summary>
	/// Card colour is field 1, mapped YELLOW=1 and RED=2. kicker_id is field 2 and is always
	/// written.
	/// </summary>
	private static void Write(selrizo.Cards instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.Cards))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.Cards), instance.GetType());
		}
		selrizo.CardType val0 = instance.card;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (val0)
		{
			case selrizo.CardType.YELLOW: ProtoWriter.WriteInt32((int)1, dest); break;
			case selrizo.CardType.RED: ProtoWriter.WriteInt32((int)2, dest); break;
			default: ProtoWriter.ThrowEnumException(dest, val0); break;
		}

		int sub_val1 = instance.kicker_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(sub_val1, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Field 1 is decoded through the two-entry CardType table; any other wire value, for example
	/// 0, goes to ThrowEnumException.
	/// </summary>
	private static selrizo.Cards Read(selrizo.Cards instance, ProtoReader source)
	{
		selrizo.CardType _card = default(selrizo.CardType);
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					if (instance == null) { instance = new selrizo.Cards(); ProtoReader.NoteObject(instance, source); }
					int value = source.ReadInt32();
					switch(value)
					{
						case 1: _card = selrizo.CardType.YELLOW; break;
						case 2: _card = selrizo.CardType.RED; break;
						default: source.ThrowEnumException(typeof(selrizo.CardType), value); break;
					}
					instance.card = _card; continue;
				case 2:
					if (instance == null) { instance = new selrizo.Cards(); ProtoReader.NoteObject(instance, source); }
					instance.kicker_id = source.ReadInt32(); continue;
			}
			if (instance == null) { instance = new selrizo.Cards(); ProtoReader.NoteObject(instance, source); }
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.Cards(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	/// <summary>
	/// Standalone CardType writer. Its numbers must match the inline table in the Cards methods.
	/// </summary>
	private static void Write(selrizo.CardType val, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (val)
		{
			case selrizo.CardType.YELLOW: ProtoWriter.WriteInt32((int)1, dest); break;
			case selrizo.CardType.RED: ProtoWriter.WriteInt32((int)2, dest); break;
			default: ProtoWriter.ThrowEnumException(dest, val); break;
		}

	}

	/// <summary>
	/// Reads a single int32 and returns YELLOW for 1 or RED for 2. The instance argument is not
	/// used.
	/// </summary>
	private static selrizo.CardType Read(selrizo.CardType instance, ProtoReader source)
	{
		int value = source.ReadInt32();
		switch(value)
		{
			case 1: return selrizo.CardType.YELLOW;
			case 2: return selrizo.CardType.RED;
			default: source.ThrowEnumException(typeof(selrizo.CardType), value); return default(selrizo.CardType);
		}
	}
	/// <summary>
	/// Writes alliance_id always, title only when non-null, emblem as a nested field 3 when
	/// present, and language as field 4 through the table below.
	/// </summary>
	private static void Write(selrizo.ChampionInfo instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.ChampionInfo))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.ChampionInfo), instance.GetType());
		}
		long sub_val0 = instance.alliance_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(sub_val0, dest);
		string sub_val1 = instance.title;
		// A null title writes no field 2 at all.
		if (sub_val1 != null)
		{ ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(sub_val1, dest); }
		if (instance.emblem != null) 
		{ SubItemToken token = default(SubItemToken) ;
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			selrizo.AllianceEmblem sub_val2 = instance.emblem;
			// The emblem's own fields are written by the AllianceEmblem overload inside this
			// length-delimited block.
			token = ProtoWriter.StartSubItem(sub_val2, dest);
			Write(sub_val2, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		selrizo.Language val3 = instance.language;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		// Language numbers have gaps, for example FRENCH 14 and GERMAN 15 after ENGLISH 10.
		// L_UNKNOWN is an ordinary table entry at 42, not a fallback: a member missing from the
		// table still reaches ThrowEnumException.
		switch (val3)
		{
			case selrizo.Language.ENGLISH: ProtoWriter.WriteInt32((int)10, dest); break;
			case selrizo.Language.FRENCH: ProtoWriter.WriteInt32((int)14, dest); break;
			case selrizo.Language.GERMAN: ProtoWriter.WriteInt32((int)15, dest); break;
			case selrizo.Language.ITALIAN: ProtoWriter.WriteInt32((int)21, dest); break;
			case selrizo.Language.PORTUGUESE: ProtoWriter.WriteInt32((int)28, dest); break;
			case selrizo.Language.RUSSIAN: ProtoWriter.WriteInt32((int)30, dest); break;
			case selrizo.Language.SPANISH: ProtoWriter.WriteInt32((int)34, dest); break;
			case selrizo.Language.TURKISH: ProtoWriter.WriteInt32((int)37, dest); break;
			case selrizo.Language.CHINESESIMPLIFIED: ProtoWriter.WriteInt32((int)40, dest); break;
			case selrizo.Language.CHINESETRADITIONAL: ProtoWriter.WriteInt32((int)41, dest); break;
			case selrizo.Language.L_UNKNOWN: ProtoWriter.WriteInt32((int)42, dest); break;
			default: ProtoWriter.ThrowEnumException(dest, val3); break;
		}

		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the four ChampionInfo fields. The emblem is merged into any existing object, and the
	/// language is decoded through the same table the Write above uses.
	/// </summary>
	private static selrizo.ChampionInfo Read(selrizo.ChampionInfo instance, ProtoReader source)
	{
		selrizo.Language _language = default(selrizo.Language);
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					if (instance == null) { instance = new selrizo.ChampionInfo(); ProtoReader.NoteObject(instance, source); }
					instance.alliance_id = source.ReadInt64(); continue;
				case 2:
					if (instance == null) { instance = new selrizo.ChampionInfo(); ProtoReader.NoteObject(instance, source); }
					// The string is assigned only when ReadString returns non-null.
					string sub_title = source.ReadString();
					if (sub_title != null)
					{ instance.title = sub_title; }; continue;
				case 3:
					if (instance == null) { instance = new selrizo.ChampionInfo(); ProtoReader.NoteObject(instance, source); }
					// The existing emblem is passed to the nested Read so a repeated field 3
					// merges into it.
					selrizo.AllianceEmblem sub_val2 = instance.emblem;
					SubItemToken token = default(SubItemToken);
					token = ProtoReader.StartSubItem(source);
					selrizo.AllianceEmblem sub_emblem = Read(sub_val2, source);
					ProtoReader.EndSubItem(token, source);
					if (sub_emblem != null)
					{ instance.emblem = sub_emblem; }; continue;
				case 4:
					if (instance == null) { instance = new selrizo.ChampionInfo(); ProtoReader.NoteObject(instance, source); }
					// Example: a wire value of 37 yields TURKISH, while a value such as 11 has no
					// case and goes to ThrowEnumException.
					int value = source.ReadInt32();
					switch(value)
					{
						case 10: _language = selrizo.Language.ENGLISH; break;
						case 14: _language = selrizo.Language.FRENCH; break;
						case 15: _language = selrizo.Language.GERMAN; break;
						case 21: _language = selrizo.Language.ITALIAN; break;
						case 28: _language = selrizo.Language.PORTUGUESE; break;
						case 30: _language = selrizo.Language.RUSSIAN; break;
						case 34: _language = selrizo.Language.SPANISH; break;
						case 37: _language = selrizo.Language.TURKISH; break;
						case 40: _language = selrizo.Language.CHINESESIMPLIFIED; break;
						case 41: _language = selrizo.Language.CHINESETRADITIONAL; break;
						case 42: _language = selrizo.Language.L_UNKNOWN; break;
						default: source.ThrowEnumException(typeof(selrizo.Language), value); break;
					}
					instance.language = _language; continue;
			}
			// Fields outside 1 to 4 are kept as extension data, so they survive a read-then-write
			// of this object.
			if (instance == null) { instance = new selrizo.ChampionInfo(); ProtoReader.NoteObject(instance, source); }
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.ChampionInfo(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
}
