/*
 * Serializes and deserializes the protocol messages for protobuf-net by key, where a type's key is
 * its number in knownTypes. Serialize and Deserialize switch on that key: listed types go to the
 * hand-written Write and Read here, and all others go to AttributeModel, a RuntimeTypeModel called
 * through reflection. A nested message is written and read with WriteObject and ReadObject under
 * its own key, so it comes back through these same switches. Writers end with the instance's
 * extension data and readers keep unknown fields there, so fields this code does not know survive
 * a round trip.
 */
using System;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SFSSerializer : TypeModel {

	/// <summary>
	/// The key of a type is its number in knownTypes; a type that is not there has no key (-1).
	/// </summary>
	protected override int GetKeyImpl(Type key)
	{
		int value;
		// TryGetValue is used rather than the indexer, so an unregistered type yields -1 instead
		// of throwing KeyNotFoundException.
		return knownTypes.TryGetValue(key, out value) ? value : -1;
	}

	/// <summary>
	/// A type with a Write of its own goes through it; any other known type through the model that
	/// protobuf-net builds from the contract attributes.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		// Keys 45, 48, 50 and 103 are value types, so value arrives boxed and the cast unboxes it.
		switch (key)
		{
			case 29: Write((selrizo.AllianceEmblem) value, dest); return;
			case 39: Write((selrizo.AllianceShort) value, dest); return;
			case 40: Write((selrizo.ApproveJoiningToAlliance) value, dest); return;
			case 41: Write((selrizo.Arrangement) value, dest); return;
			case 42: Write((selrizo.AssignRoleRequest) value, dest); return;
			case 43: Write((selrizo.AuthTypeProfileLink) value, dest); return;
			case 44: Write((selrizo.BoostersChange) value, dest); return;
			case 45: Write((selrizo.BuildErrorCode) value, dest); return;
			case 46: Write((selrizo.Building) value, dest); return;
			case 47: Write((selrizo.BuildRequest) value, dest); return;
			case 48: Write((selrizo.BuildType) value, dest); return;
			case 49: Write((selrizo.Cards) value, dest); return;
			case 50: Write((selrizo.CardType) value, dest); return;
			case 51: Write((selrizo.ChampionInfo) value, dest); return;
			case 103: Write((selrizo.Language) value, dest); return;
			case 104: Write((selrizo.LevelUpResponse) value, dest); return;
			case 105: Write((selrizo.LoginNotifications) value, dest); return;
			case 106: Write((selrizo.MasterClass) value, dest); return;
			case 107: Write((selrizo.MasterClassComplete) value, dest); return;
			case 121: Write((selrizo.Perk) value, dest); return;
			case 135: Write((selrizo.PromoNotification) value, dest); return;
			case 151: Write((selrizo.PvPTournamentNotification) value, dest); return;
			case 176: Write((selrizo.ShortProfile) value, dest); return;
		}
		// Reached for any key without a case above. The attribute model numbers its types as
		// knownTypes does, so the key names the same type there.
		AttributeModel.Serialize(key, value, dest);
	}

	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		switch (key)
		{
			case 29: return Read((selrizo.AllianceEmblem) value, source);
			case 39: return Read((selrizo.AllianceShort) value, source);
			case 40: return Read((selrizo.ApproveJoiningToAlliance) value, source);
			case 41: return Read((selrizo.Arrangement) value, source);
			case 42: return Read((selrizo.AssignRoleRequest) value, source);
			case 43: return Read((selrizo.AuthTypeProfileLink) value, source);
			case 44: return Read((selrizo.BoostersChange) value, source);
			// A null value means there is nothing to merge into. For value-type keys it is
			// replaced by the type's default before the cast, because unboxing null to a value
			// type throws.
			case 45: return Read((selrizo.BuildErrorCode) (value ?? default(selrizo.BuildErrorCode)), source);
			case 46: return Read((selrizo.Building) value, source);
			case 47: return Read((selrizo.BuildRequest) value, source);
			case 48: return Read((selrizo.BuildType) (value ?? default(selrizo.BuildType)), source);
			case 49: return Read((selrizo.Cards) value, source);
			case 50: return Read((selrizo.CardType) (value ?? default(selrizo.CardType)), source);
			case 51: return Read((selrizo.ChampionInfo) value, source);
			case 103: return Read((selrizo.Language) (value ?? default(selrizo.Language)), source);
			case 104: return Read((selrizo.LevelUpResponse) value, source);
			case 105: return Read((selrizo.LoginNotifications) value, source);
			case 106: return Read((selrizo.MasterClass) value, source);
			case 107: return Read((selrizo.MasterClassComplete) value, source);
			case 135: return Read((selrizo.PromoNotification) value, source);
			case 151: return Read((selrizo.PvPTournamentNotification) value, source);
			case 176: return Read((selrizo.ShortProfile) value, source);
		}
		// Keys with no hand-written reader, 121 among them, are read by the attribute model.
		return AttributeModel.Deserialize(key, value, source);
	}

	/// <summary>
	/// protobuf-net's model of the contract attributes, its types added in the order of their keys
	/// so that its keys are those of knownTypes. The writer and reader it is handed belong to this
	/// serializer, so the nested messages it meets come back here by the same keys. Built on first
	/// use, after the static constructor has filled knownTypes.
	/// </summary>
	private static class AttributeModel
	{
		/// <summary>
		/// Static fields initialize in text order, so model exists before the two Bind calls below
		/// attach their delegates to it.
		/// </summary>
		private static readonly RuntimeTypeModel model = Create();
		private static readonly Action<int, object, ProtoWriter> serialize = Bind<Action<int, object, ProtoWriter>>("Serialize", typeof(int), typeof(object), typeof(ProtoWriter));
		private static readonly Func<int, object, ProtoReader, object> deserialize = Bind<Func<int, object, ProtoReader, object>>("Deserialize", typeof(int), typeof(object), typeof(ProtoReader));

		private static RuntimeTypeModel Create()
		{
			RuntimeTypeModel created = RuntimeTypeModel.Create();
			// Keeps the model from compiling serializers when first used, so it works from its
			// runtime metadata instead.
			created.AutoCompile = false;
			// RuntimeTypeModel numbers types from 0 in the order they are added. Its keys
			// therefore equal those in knownTypes only while those numbers run 0, 1, 2 and on,
			// with none skipped or repeated.
			foreach (var pair in knownTypes.OrderBy(p => p.Value))
			{
				// Passing true applies protobuf-net's default behaviour, which reads the type's
				// ProtoContract and ProtoMember attributes.
				created.Add(pair.Key, true);
			}
			return created;
		}

		// The keyed Serialize and Deserialize of a model are protected: they are reached here by
		// reflection, once.
		private static T Bind<T>(string name, params Type[] parameters) where T : class
		{
			// The exact parameter list selects the keyed overload. If no such non-public method
			// exists, method is null and CreateDelegate throws, which fails AttributeModel's
			// static initialization on its first use.
			MethodInfo method = typeof(RuntimeTypeModel).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, parameters, null);
			// The delegate is bound with model as its target, so each call runs on that instance.
			// The cast goes through object because C# has no direct conversion from Delegate to a
			// type parameter.
			return (T)(object)Delegate.CreateDelegate(typeof(T), model, method);
		}

		internal static void Serialize(int key, object value, ProtoWriter dest) { serialize(key, value, dest); }

		internal static object Deserialize(int key, object value, ProtoReader source) { return deserialize(key, value, source); }
	}

	/// <summary>
	/// Writes an enum field as the varint of its int value. An undefined value, such as a bare
	/// number cast into the enum, throws before the header is written.
	/// </summary>
	private static void WriteEnum<T>(int field, T value, ProtoWriter dest) where T : struct
	{
		if (!Enum.IsDefined(typeof(T), value))
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
		ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest);
		ProtoWriter.WriteInt32(Convert.ToInt32(value), dest);
	}

	/// <summary>
	/// Accepts the varint only if T defines it: for example, 7 read for an enum whose members are 0
	/// to 3 throws instead of being stored. T's underlying type must be int, since Enum.IsDefined
	/// throws ArgumentException when handed an int for any other.
	/// </summary>
	private static T ReadEnum<T>(ProtoReader source) where T : struct
	{
		int value = source.ReadInt32();
		if (!Enum.IsDefined(typeof(T), value))
		{
			source.ThrowEnumException(typeof(T), value);
		}
		return (T) Enum.ToObject(typeof(T), value);
	}

	/// <summary>
	/// The exact-type check rejects subclasses, whose extra members this writer would drop. All
	/// four fields are written every time, zeros included.
	/// </summary>
	private static void Write(selrizo.AllianceEmblem instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.AllianceEmblem))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.AllianceEmblem), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.type, dest);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.first_color, dest);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.second_color, dest);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.background_color, dest);
		// Writes back any unknown fields that Read kept, so they pass on unchanged.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader gives 0 at the end of the message. The instance is
	/// created at the first field and registered with NoteObject, and a message with no fields
	/// still gets one after the loop, so the result is never null. An unlisted field number falls
	/// through to AppendExtensionData, while a listed one skips it through continue.
	/// </summary>
	private static selrizo.AllianceEmblem Read(selrizo.AllianceEmblem instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new selrizo.AllianceEmblem(); ProtoReader.NoteObject(instance, source); }
			switch(num)
			{
				case 1: instance.type = source.ReadInt32(); continue;
				case 2: instance.first_color = source.ReadInt32(); continue;
				case 3: instance.second_color = source.ReadInt32(); continue;
				case 4: instance.background_color = source.ReadInt32(); continue;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.AllianceEmblem(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// The shirt is a nested message without a Write of its own: it goes through the key.
	/// </summary>
	private static void Write(selrizo.ShortProfile instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.ShortProfile))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.ShortProfile), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(instance.profile_id, dest);
		// display_name and tshirt are left out when null, while every other field is written even
		// at 0.
		if (instance.display_name != null)
		{ ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.display_name, dest); }
		if (instance.tshirt != null)
		{ ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			// The String wire type makes the shirt a length-prefixed sub-message. knownTypes must
			// hold Tshirt, or the indexer throws KeyNotFoundException.
			ProtoWriter.WriteObject(instance.tshirt, knownTypes[typeof(selrizo.Tshirt)], dest); }
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.manager_level, dest);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.top11, dest);
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.top11Bonus, dest);
		// Fields 7 to 9 are not written here. Any such field that was read in is kept as extension
		// data and written after field 10 by the next line.
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
		ProtoWriter.WriteInt64(instance.last_active_date, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static selrizo.ShortProfile Read(selrizo.ShortProfile instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new selrizo.ShortProfile(); ProtoReader.NoteObject(instance, source); }
			switch(num)
			{
				case 1: instance.profile_id = source.ReadInt64(); continue;
				case 2: instance.display_name = source.ReadString(); continue;
				// Passing the current tshirt makes a repeated field 3 merge into the first rather
				// than replace it.
				case 3: instance.tshirt = (selrizo.Tshirt) ProtoReader.ReadObject(instance.tshirt, knownTypes[typeof(selrizo.Tshirt)], source); continue;
				case 4: instance.manager_level = source.ReadInt32(); continue;
				case 5: instance.top11 = source.ReadInt32(); continue;
				case 6: instance.top11Bonus = source.ReadInt32(); continue;
				case 10: instance.last_active_date = source.ReadInt64(); continue;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.ShortProfile(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// Each offer is optional and left out when null; the offers are nested messages that go
	/// through their keys.
	/// </summary>
	private static void Write(selrizo.PromoNotification instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.PromoNotification))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.PromoNotification), instance.GetType());
		}
		// An offer's position in the array sets its field number, i + 1: double_boosters is 1 and
		// new_year_promo is 7, matching Read's cases. Reordering the array therefore renumbers the
		// wire fields. For example, with only euro set, only field 2 is written.
		object[] offers = { instance.double_boosters, instance.euro, instance.three_kickers, instance.mini_pack, instance.action_double_boosters_for_day, instance.action_double_boosters_for_start, instance.new_year_promo };
		for (int i = 0; i < offers.Length; i++)
		{
			if (offers[i] == null) continue;
			ProtoWriter.WriteFieldHeader(i + 1, WireType.String, dest);
			// The key comes from the offer's runtime type. three_kickers and mini_pack share
			// KickersPromo's key and differ only by field number.
			ProtoWriter.WriteObject(offers[i], knownTypes[offers[i].GetType()], dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static selrizo.PromoNotification Read(selrizo.PromoNotification instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new selrizo.PromoNotification(); ProtoReader.NoteObject(instance, source); }
			switch(num)
			{
				case 1: instance.double_boosters = (selrizo.DoubleBoosters) ProtoReader.ReadObject(instance.double_boosters, knownTypes[typeof(selrizo.DoubleBoosters)], source); continue;
				case 2: instance.euro = (selrizo.Euro) ProtoReader.ReadObject(instance.euro, knownTypes[typeof(selrizo.Euro)], source); continue;
				case 3: instance.three_kickers = (selrizo.KickersPromo) ProtoReader.ReadObject(instance.three_kickers, knownTypes[typeof(selrizo.KickersPromo)], source); continue;
				case 4: instance.mini_pack = (selrizo.KickersPromo) ProtoReader.ReadObject(instance.mini_pack, knownTypes[typeof(selrizo.KickersPromo)], source); continue;
				case 5: instance.action_double_boosters_for_day = (selrizo.ActionDoubleBoostersForDay) ProtoReader.ReadObject(instance.action_double_boosters_for_day, knownTypes[typeof(selrizo.ActionDoubleBoostersForDay)], source); continue;
				case 6: instance.action_double_boosters_for_start = (selrizo.ActionDoubleBoostersForStart) ProtoReader.ReadObject(instance.action_double_boosters_for_start, knownTypes[typeof(selrizo.ActionDoubleBoostersForStart)], source); continue;
				case 7: instance.new_year_promo = (selrizo.NewYearPromo) ProtoReader.ReadObject(instance.new_year_promo, knownTypes[typeof(selrizo.NewYearPromo)], source); continue;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.PromoNotification(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// boosters is left out at 0, its default; a stage with no wire code throws.
	/// </summary>
	private static void Write(selrizo.PvPTournamentNotification instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.PvPTournamentNotification))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.PvPTournamentNotification), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.tournament_id, dest);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.points, dest);
		WriteEnum(3, instance.stage, dest);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(instance.winner, dest);
		// Since 0 is not sent, reading into an existing instance leaves its boosters as they were
		// instead of resetting them to 0.
		if (instance.boosters != default(int))
		{ ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.boosters, dest); }
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static selrizo.PvPTournamentNotification Read(selrizo.PvPTournamentNotification instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new selrizo.PvPTournamentNotification(); ProtoReader.NoteObject(instance, source); }
			switch(num)
			{
				case 1: instance.tournament_id = source.ReadInt32(); continue;
				case 2: instance.points = source.ReadInt32(); continue;
				// An unknown stage number throws here instead of landing in extension data.
				case 3: instance.stage = ReadEnum<selrizo.Stage>(source); continue;
				case 4: instance.winner = source.ReadBoolean(); continue;
				case 5: instance.boosters = source.ReadInt32(); continue;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.PvPTournamentNotification(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// type goes through WriteEnum and throws when undefined, and level is always written.
	/// Deserialize has no case for Perk's key 121, so a perk written here is read back by
	/// AttributeModel from its contract attributes.
	/// </summary>
	private static void Write(selrizo.Perk instance, ProtoWriter dest)
	{
		if ((object) instance.GetType() != typeof(selrizo.Perk))
		{
			ThrowUnexpectedSubtype(typeof(selrizo.Perk), instance.GetType());
		}
		WriteEnum(1, instance.type, dest);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.level, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// The reader that MasterClassComplete's writer lacked: combination reads the enum's own
	/// number, as the writer wrote it, and the perk merges into the one already there.
	/// </summary>
	private static selrizo.MasterClassComplete Read(selrizo.MasterClassComplete instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new selrizo.MasterClassComplete(); ProtoReader.NoteObject(instance, source); }
			switch(num)
			{
				case 1: instance.kicker_id = source.ReadInt32(); continue;
				case 2: instance.combination = ReadEnum<selrizo.Position>(source); continue;
				// The perk's key 121 has no case in Deserialize, so this nested perk is read by
				// AttributeModel.
				case 3: instance.perk = (selrizo.Perk) ProtoReader.ReadObject(instance.perk, knownTypes[typeof(selrizo.Perk)], source); continue;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) { instance = new selrizo.MasterClassComplete(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
}
