/*
 * Converts alliance, join-approval, arrangement and role-assignment objects to and from the
 * protocol-buffers wire format by hand, with static Write and Read overloads chosen by parameter
 * type and driven by a ProtoWriter or ProtoReader that the caller supplies. Each Write emits its
 * fields in ascending field-number order, skips null references, and finishes by appending any
 * extension data kept on the object. Each Read loops over field headers, creates its target lazily
 * and registers it with the reader, and stores unrecognised fields as extension data for a later
 * Write. Enums travel as explicit integer codes through a switch in each direction, so the
 * writer's and reader's tables for a type must stay identical. Nested emblem messages go through
 * StartSubItem/EndSubItem pairs around a call to the AllianceEmblem overloads.
 */
#pragma warning disable CS0162, CS0219, CS1591, CS0612, CS3021, IDE0079, IDE1006
public sealed partial class SFSSerializer : ProtoBuf.Meta.TypeModel {
    private static void Write(selrizo.AllianceShort a, ProtoBuf.ProtoWriter b) {
        // Any runtime type other than exactly AllianceShort, a subclass included, is rejected
        // because only the base type's fields are written below; a null a fails earlier, on
        // GetType, with a NullReferenceException.
        if ((object)((object)a).GetType() != (object)typeof(selrizo.AllianceShort)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(selrizo.AllianceShort), ((object)a).GetType()); }
        string s = a.title;
        // A null title writes nothing for field 1, so a reader keeps whatever title its target
        // already had; any non-null string is written.
        if (s == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(s, b);
        }
        string s2 = a.motto;
        if (s2 == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(s2, b);
        }
        // Field 3 is written on every call, zero included, unlike the string fields; under the
        // protobuf int32 encoding a negative level costs ten bytes on the wire.
        int val = a.min_manager_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(val, b);
        // The flag is also written on every call, false as the varint 0.
        bool val2 = a.approval;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(val2, b);
        // A null emblem leaves field 5 out entirely, so a reader keeps any emblem already on its
        // target.
        selrizo.AllianceEmblem value = a.emblem;
        if (value == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            // The token from StartSubItem must be handed back to EndSubItem after the nested
            // Write, which length-prefixes the emblem's bytes under field 5; skipping or
            // reordering the pair corrupts the output.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
            Write(value, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        selrizo.Language val3 = a.language;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        // Each Language member maps to a fixed wire code, e.g. SPANISH goes out as 34 and Read
        // turns 34 back into SPANISH; changing a code here without the matching case in Read
        // changes the value on a round trip.
        switch (val3) {
            case selrizo.Language.ENGLISH: ProtoBuf.ProtoWriter.WriteInt32(10, b); break;
            case selrizo.Language.FRENCH: ProtoBuf.ProtoWriter.WriteInt32(14, b); break;
            case selrizo.Language.GERMAN: ProtoBuf.ProtoWriter.WriteInt32(15, b); break;
            case selrizo.Language.ITALIAN: ProtoBuf.ProtoWriter.WriteInt32(21, b); break;
            case selrizo.Language.PORTUGUESE: ProtoBuf.ProtoWriter.WriteInt32(28, b); break;
            case selrizo.Language.RUSSIAN: ProtoBuf.ProtoWriter.WriteInt32(30, b); break;
            case selrizo.Language.SPANISH: ProtoBuf.ProtoWriter.WriteInt32(34, b); break;
            case selrizo.Language.TURKISH: ProtoBuf.ProtoWriter.WriteInt32(37, b); break;
            case selrizo.Language.CHINESESIMPLIFIED: ProtoBuf.ProtoWriter.WriteInt32(40, b); break;
            case selrizo.Language.CHINESETRADITIONAL: ProtoBuf.ProtoWriter.WriteInt32(41, b); break;
            case selrizo.Language.L_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32(42, b); break;
            // A value outside the listed members, such as an integer cast to Language, goes to
            // ThrowEnumException instead of being written, after the field 6 header is already
            // out.
            default: ProtoBuf.ProtoWriter.ThrowEnumException(b, val3); break;
        }
        // Fields this code does not recognise, kept on a by an earlier Read, are written back
        // last, so they survive a read followed by a write.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Merges fields from the stream into a, or into a new AllianceShort when a is null, and
    /// returns that object; properties whose fields are absent keep their previous values.
    /// </summary>
    private static selrizo.AllianceShort Read(selrizo.AllianceShort a, ProtoBuf.ProtoReader b) {
        selrizo.Language value = default;
        int num;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop; fields may come in any order or repeat, and for scalars the last occurrence wins.
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num == 1) {
                // The target is created on the first field and NoteObject registers it with the
                // reader before its contents are read; the same guard repeats in every branch so
                // whichever field comes first creates it.
                if (a == null) { a = new selrizo.AllianceShort(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                string val = b.ReadString();
                // Only a non-null string replaces title.
                if (val != null) { a.title = val; }
            } else if (num == 2) {
                if (a == null) { a = new selrizo.AllianceShort(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                string val2 = b.ReadString();
                if (val2 != null) { a.motto = val2; }
            } else if (num == 3) {
                if (a == null) { a = new selrizo.AllianceShort(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                int val3 = b.ReadInt32();
                a.min_manager_level = val3;
            } else if (num == 4) {
                if (a == null) { a = new selrizo.AllianceShort(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                bool val4 = b.ReadBoolean();
                a.approval = val4;
            } else if (num == 5) {
                if (a == null) { a = new selrizo.AllianceShort(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                // The current emblem, if any, is passed to the nested Read so its fields are
                // merged into that object rather than into a new one.
                selrizo.AllianceEmblem value2 = a.emblem;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                selrizo.AllianceEmblem newVal = Read(value2, b);
                ProtoBuf.ProtoReader.EndSubItem(token, b);
                // A null result leaves the existing emblem in place.
                if (newVal != null) { a.emblem = newVal; }
            } else if (num == 6) {
                if (a == null) { a = new selrizo.AllianceShort(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                // Decodes with the inverse of Write's table, e.g. 30 becomes RUSSIAN and 42
                // becomes L_UNKNOWN.
                int num2 = b.ReadInt32();
                switch (num2) {
                    case 10: value = selrizo.Language.ENGLISH; break;
                    case 14: value = selrizo.Language.FRENCH; break;
                    case 15: value = selrizo.Language.GERMAN; break;
                    case 21: value = selrizo.Language.ITALIAN; break;
                    case 28: value = selrizo.Language.PORTUGUESE; break;
                    case 30: value = selrizo.Language.RUSSIAN; break;
                    case 34: value = selrizo.Language.SPANISH; break;
                    case 37: value = selrizo.Language.TURKISH; break;
                    case 40: value = selrizo.Language.CHINESESIMPLIFIED; break;
                    case 41: value = selrizo.Language.CHINESETRADITIONAL; break;
                    case 42: value = selrizo.Language.L_UNKNOWN; break;
                    // A code missing from the table, such as 11, is handed to ThrowEnumException
                    // instead of being stored.
                    default: b.ThrowEnumException(typeof(selrizo.Language), num2); break;
                }
                selrizo.Language val5 = value;
                a.language = val5;
            } else {
                // Any other field number is stored in a's extension data, which Write appends
                // again at the end.
                if (a == null) { a = new selrizo.AllianceShort(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
        }
        // A stream with no fields still yields a fresh AllianceShort, so this method does not
        // return null.
        if (a == null) { a = new selrizo.AllianceShort(); ProtoBuf.ProtoReader.NoteObject(a, b); }
        selrizo.AllianceShort val6 = a;
        return val6;
    }

    /// <summary>
    /// Writes player_id as field 1 on every call and reply as field 2 only when it is not REJECTED.
    /// </summary>
    private static void Write(selrizo.ApproveJoiningToAlliance a, ProtoBuf.ProtoWriter b) {
        if ((object)((object)a).GetType() != (object)typeof(selrizo.ApproveJoiningToAlliance)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(selrizo.ApproveJoiningToAlliance), ((object)a).GetType()); }
        // As a 64-bit varint the id is written even when it is zero; a negative id takes ten
        // bytes.
        long val = a.player_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(val, b);
        selrizo.ReplyToJoin val2 = a.reply;
        // A reply of REJECTED, the default, writes no field 2 at all, so the message carries only player_id. A reader
        // then leaves reply at whatever the target object already held.
        if (val2 == selrizo.ReplyToJoin.REJECTED) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            switch (val2) {
                case selrizo.ReplyToJoin.APPROVED: ProtoBuf.ProtoWriter.WriteInt32(1, b); break;
                // This case is only reached if the check above is changed. It keeps the REJECTED code
                // at 2 so the writer and reader tables stay in step.
                case selrizo.ReplyToJoin.REJECTED: ProtoBuf.ProtoWriter.WriteInt32(2, b); break;
                // A reply value outside the two listed members goes to ThrowEnumException after
                // the field 2 header is written.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(b, val2); break;
            }
        }
        // Unrecognised fields kept from an earlier Read are appended after the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Fills a, or a new object when a is null, from fields 1 and 2; for a message written with a
    /// REJECTED reply there is no field 2, so the result's reply is whatever the target object
    /// starts with.
    /// </summary>
    private static selrizo.ApproveJoiningToAlliance Read(selrizo.ApproveJoiningToAlliance a, ProtoBuf.ProtoReader b) {
        selrizo.ReplyToJoin value = default;
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (a == null) { a = new selrizo.ApproveJoiningToAlliance(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                long val = b.ReadInt64();
                a.player_id = val;
            } else if (num == 2) {
                if (a == null) { a = new selrizo.ApproveJoiningToAlliance(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                // Only codes 1 and 2 are accepted, mirroring Write's table: 1 becomes APPROVED and
                // 2 becomes REJECTED if a sender did write it.
                int num2 = b.ReadInt32();
                switch (num2) {
                    case 1: value = selrizo.ReplyToJoin.APPROVED; break;
                    case 2: value = selrizo.ReplyToJoin.REJECTED; break;
                    default: b.ThrowEnumException(typeof(selrizo.ReplyToJoin), num2); break;
                }
                selrizo.ReplyToJoin val2 = value;
                a.reply = val2;
            } else {
                if (a == null) { a = new selrizo.ApproveJoiningToAlliance(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
        }
        // An empty message still produces a new object, so the caller gets a non-null result.
        if (a == null) { a = new selrizo.ApproveJoiningToAlliance(); ProtoBuf.ProtoReader.NoteObject(a, b); }
        selrizo.ApproveJoiningToAlliance val3 = a;
        return val3;
    }

    /// <summary>
    /// Writes schema_type as field 1 on every call, then each position as its own field 2 entry in
    /// list order, unpacked.
    /// </summary>
    private static void Write(selrizo.Arrangement a, ProtoBuf.ProtoWriter b) {
        if ((object)((object)a).GetType() != (object)typeof(selrizo.Arrangement)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(selrizo.Arrangement), ((object)a).GetType()); }
        int val = a.schema_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(val, b);
        // A null list writes no field 2, and an empty list writes none either, so a reader cannot
        // tell the two apart.
        System.Collections.Generic.List<selrizo.Position> values = a.positions;
        if (values == null) {
        } else {
            // The finally below disposes the enumerator even when ThrowEnumException stops the
            // loop partway, by which point the earlier items and the current header are already
            // written.
            System.Collections.Generic.List<selrizo.Position>.Enumerator enumerator = values.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    selrizo.Position val2 = enumerator.Current;
                    // One header per element, so a list of three positions yields three separate
                    // field 2 entries rather than one packed block.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                    // Codes are fixed per member, e.g. CM goes out as 256; both switches in Read
                    // repeat this table, so a code added or changed here must be added to both of
                    // them.
                    switch (val2) {
                        case selrizo.Position.UNDEFINED_POSITION: ProtoBuf.ProtoWriter.WriteInt32(0, b); break;
                        case selrizo.Position.GK: ProtoBuf.ProtoWriter.WriteInt32(1, b); break;
                        case selrizo.Position.LD: ProtoBuf.ProtoWriter.WriteInt32(2, b); break;
                        case selrizo.Position.CD: ProtoBuf.ProtoWriter.WriteInt32(4, b); break;
                        case selrizo.Position.RD: ProtoBuf.ProtoWriter.WriteInt32(8, b); break;
                        case selrizo.Position.LWD: ProtoBuf.ProtoWriter.WriteInt32(16, b); break;
                        case selrizo.Position.DM: ProtoBuf.ProtoWriter.WriteInt32(32, b); break;
                        case selrizo.Position.RWD: ProtoBuf.ProtoWriter.WriteInt32(64, b); break;
                        case selrizo.Position.LM: ProtoBuf.ProtoWriter.WriteInt32(128, b); break;
                        case selrizo.Position.CM: ProtoBuf.ProtoWriter.WriteInt32(256, b); break;
                        case selrizo.Position.RM: ProtoBuf.ProtoWriter.WriteInt32(512, b); break;
                        case selrizo.Position.LW: ProtoBuf.ProtoWriter.WriteInt32(1024, b); break;
                        case selrizo.Position.AM: ProtoBuf.ProtoWriter.WriteInt32(2048, b); break;
                        case selrizo.Position.RW: ProtoBuf.ProtoWriter.WriteInt32(4096, b); break;
                        case selrizo.Position.LF: ProtoBuf.ProtoWriter.WriteInt32(8192, b); break;
                        case selrizo.Position.CF: ProtoBuf.ProtoWriter.WriteInt32(16384, b); break;
                        case selrizo.Position.RF: ProtoBuf.ProtoWriter.WriteInt32(32768, b); break;
                        case selrizo.Position.CD_1_2: ProtoBuf.ProtoWriter.WriteInt32(2162692, b); break;
                        case selrizo.Position.DM_1_2: ProtoBuf.ProtoWriter.WriteInt32(2162720, b); break;
                        case selrizo.Position.CM_1_2: ProtoBuf.ProtoWriter.WriteInt32(2162944, b); break;
                        case selrizo.Position.AM_1_2: ProtoBuf.ProtoWriter.WriteInt32(2164736, b); break;
                        case selrizo.Position.CF_1_2: ProtoBuf.ProtoWriter.WriteInt32(2179072, b); break;
                        case selrizo.Position.CD_2_2: ProtoBuf.ProtoWriter.WriteInt32(2228228, b); break;
                        case selrizo.Position.DM_2_2: ProtoBuf.ProtoWriter.WriteInt32(2228256, b); break;
                        case selrizo.Position.CM_2_2: ProtoBuf.ProtoWriter.WriteInt32(2228480, b); break;
                        case selrizo.Position.AM_2_2: ProtoBuf.ProtoWriter.WriteInt32(2230272, b); break;
                        case selrizo.Position.CF_2_2: ProtoBuf.ProtoWriter.WriteInt32(2244608, b); break;
                        case selrizo.Position.CD_1_3: ProtoBuf.ProtoWriter.WriteInt32(3211268, b); break;
                        case selrizo.Position.DM_1_3: ProtoBuf.ProtoWriter.WriteInt32(3211296, b); break;
                        case selrizo.Position.CM_1_3: ProtoBuf.ProtoWriter.WriteInt32(3211520, b); break;
                        case selrizo.Position.AM_1_3: ProtoBuf.ProtoWriter.WriteInt32(3213312, b); break;
                        case selrizo.Position.CF_1_3: ProtoBuf.ProtoWriter.WriteInt32(3227648, b); break;
                        case selrizo.Position.CD_2_3: ProtoBuf.ProtoWriter.WriteInt32(3276804, b); break;
                        case selrizo.Position.DM_2_3: ProtoBuf.ProtoWriter.WriteInt32(3276832, b); break;
                        case selrizo.Position.CM_2_3: ProtoBuf.ProtoWriter.WriteInt32(3277056, b); break;
                        case selrizo.Position.AM_2_3: ProtoBuf.ProtoWriter.WriteInt32(3278848, b); break;
                        case selrizo.Position.CF_2_3: ProtoBuf.ProtoWriter.WriteInt32(3293184, b); break;
                        case selrizo.Position.CD_3_3: ProtoBuf.ProtoWriter.WriteInt32(3342340, b); break;
                        case selrizo.Position.DM_3_3: ProtoBuf.ProtoWriter.WriteInt32(3342368, b); break;
                        case selrizo.Position.CM_3_3: ProtoBuf.ProtoWriter.WriteInt32(3342592, b); break;
                        case selrizo.Position.AM_3_3: ProtoBuf.ProtoWriter.WriteInt32(3344384, b); break;
                        case selrizo.Position.CF_3_3: ProtoBuf.ProtoWriter.WriteInt32(3358720, b); break;
                        // A Position value outside the table stops the write through
                        // ThrowEnumException.
                        default: ProtoBuf.ProtoWriter.ThrowEnumException(b, val2); break;
                    }
                }
            } finally {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // Unrecognised fields from an earlier Read are written back after the positions.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Merges fields into a, or into a new Arrangement when a is null; when a already holds a
    /// positions list, decoded entries are appended to it, so reading into an existing object
    /// extends that list rather than replacing it.
    /// </summary>
    private static selrizo.Arrangement Read(selrizo.Arrangement a, ProtoBuf.ProtoReader b) {
        selrizo.Position value = default;
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (a == null) { a = new selrizo.Arrangement(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                int val = b.ReadInt32();
                a.schema_type = val;
            } else if (num == 2) {
                if (a == null) { a = new selrizo.Arrangement(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                System.Collections.Generic.List<selrizo.Position> values = a.positions;
                if (values == null) { values = new System.Collections.Generic.List<selrizo.Position>(); }
                int fieldNumber;
                // Both encodings of a repeated enum are accepted: wire type String means a packed,
                // length-prefixed run of varints, while any other wire type means one element per
                // header, which is the form Write emits.
                if (b.WireType == ProtoBuf.WireType.String) {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    // HasSubValue stays true until the packed block's length is used up; e.g. a
                    // block holding the varints 1 and 4 adds GK then CD.
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)) {
                        System.Collections.Generic.List<selrizo.Position> values2 = values;
                        int num2 = b.ReadInt32();
                        switch (num2) {
                            case 0: value = selrizo.Position.UNDEFINED_POSITION; break;
                            case 1: value = selrizo.Position.GK; break;
                            case 2: value = selrizo.Position.LD; break;
                            case 4: value = selrizo.Position.CD; break;
                            case 8: value = selrizo.Position.RD; break;
                            case 16: value = selrizo.Position.LWD; break;
                            case 32: value = selrizo.Position.DM; break;
                            case 64: value = selrizo.Position.RWD; break;
                            case 128: value = selrizo.Position.LM; break;
                            case 256: value = selrizo.Position.CM; break;
                            case 512: value = selrizo.Position.RM; break;
                            case 1024: value = selrizo.Position.LW; break;
                            case 2048: value = selrizo.Position.AM; break;
                            case 4096: value = selrizo.Position.RW; break;
                            case 8192: value = selrizo.Position.LF; break;
                            case 16384: value = selrizo.Position.CF; break;
                            case 32768: value = selrizo.Position.RF; break;
                            case 2162692: value = selrizo.Position.CD_1_2; break;
                            case 2162720: value = selrizo.Position.DM_1_2; break;
                            case 2162944: value = selrizo.Position.CM_1_2; break;
                            case 2164736: value = selrizo.Position.AM_1_2; break;
                            case 2179072: value = selrizo.Position.CF_1_2; break;
                            case 2228228: value = selrizo.Position.CD_2_2; break;
                            case 2228256: value = selrizo.Position.DM_2_2; break;
                            case 2228480: value = selrizo.Position.CM_2_2; break;
                            case 2230272: value = selrizo.Position.AM_2_2; break;
                            case 2244608: value = selrizo.Position.CF_2_2; break;
                            case 3211268: value = selrizo.Position.CD_1_3; break;
                            case 3211296: value = selrizo.Position.DM_1_3; break;
                            case 3211520: value = selrizo.Position.CM_1_3; break;
                            case 3213312: value = selrizo.Position.AM_1_3; break;
                            case 3227648: value = selrizo.Position.CF_1_3; break;
                            case 3276804: value = selrizo.Position.CD_2_3; break;
                            case 3276832: value = selrizo.Position.DM_2_3; break;
                            case 3277056: value = selrizo.Position.CM_2_3; break;
                            case 3278848: value = selrizo.Position.AM_2_3; break;
                            case 3293184: value = selrizo.Position.CF_2_3; break;
                            case 3342340: value = selrizo.Position.CD_3_3; break;
                            case 3342368: value = selrizo.Position.DM_3_3; break;
                            case 3342592: value = selrizo.Position.CM_3_3; break;
                            case 3344384: value = selrizo.Position.AM_3_3; break;
                            case 3358720: value = selrizo.Position.CF_3_3; break;
                            default: b.ThrowEnumException(typeof(selrizo.Position), num2); break;
                        }
                        // Each decoded value is added in stream order and duplicates are kept.
                        values2.Add(value);
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                } else {
                    // The field number is saved so the loop below can keep taking consecutive
                    // entries with the same number without returning to the outer loop.
                    fieldNumber = b.FieldNumber;
                    // The outer loop has already read the first element's header, hence a
                    // do-while: read one value, then TryReadFieldHeader consumes the next header
                    // only if it is field 2 again and otherwise leaves it for the outer loop.
                    do {
                        System.Collections.Generic.List<selrizo.Position> values2 = values;
                        int num2 = b.ReadInt32();
                        switch (num2) {
                            case 0: value = selrizo.Position.UNDEFINED_POSITION; break;
                            case 1: value = selrizo.Position.GK; break;
                            case 2: value = selrizo.Position.LD; break;
                            case 4: value = selrizo.Position.CD; break;
                            case 8: value = selrizo.Position.RD; break;
                            case 16: value = selrizo.Position.LWD; break;
                            case 32: value = selrizo.Position.DM; break;
                            case 64: value = selrizo.Position.RWD; break;
                            case 128: value = selrizo.Position.LM; break;
                            case 256: value = selrizo.Position.CM; break;
                            case 512: value = selrizo.Position.RM; break;
                            case 1024: value = selrizo.Position.LW; break;
                            case 2048: value = selrizo.Position.AM; break;
                            case 4096: value = selrizo.Position.RW; break;
                            case 8192: value = selrizo.Position.LF; break;
                            case 16384: value = selrizo.Position.CF; break;
                            case 32768: value = selrizo.Position.RF; break;
                            case 2162692: value = selrizo.Position.CD_1_2; break;
                            case 2162720: value = selrizo.Position.DM_1_2; break;
                            case 2162944: value = selrizo.Position.CM_1_2; break;
                            case 2164736: value = selrizo.Position.AM_1_2; break;
                            case 2179072: value = selrizo.Position.CF_1_2; break;
                            case 2228228: value = selrizo.Position.CD_2_2; break;
                            case 2228256: value = selrizo.Position.DM_2_2; break;
                            case 2228480: value = selrizo.Position.CM_2_2; break;
                            case 2230272: value = selrizo.Position.AM_2_2; break;
                            case 2244608: value = selrizo.Position.CF_2_2; break;
                            case 3211268: value = selrizo.Position.CD_1_3; break;
                            case 3211296: value = selrizo.Position.DM_1_3; break;
                            case 3211520: value = selrizo.Position.CM_1_3; break;
                            case 3213312: value = selrizo.Position.AM_1_3; break;
                            case 3227648: value = selrizo.Position.CF_1_3; break;
                            case 3276804: value = selrizo.Position.CD_2_3; break;
                            case 3276832: value = selrizo.Position.DM_2_3; break;
                            case 3277056: value = selrizo.Position.CM_2_3; break;
                            case 3278848: value = selrizo.Position.AM_2_3; break;
                            case 3293184: value = selrizo.Position.CF_2_3; break;
                            case 3342340: value = selrizo.Position.CD_3_3; break;
                            case 3342368: value = selrizo.Position.DM_3_3; break;
                            case 3342592: value = selrizo.Position.CM_3_3; break;
                            case 3344384: value = selrizo.Position.AM_3_3; break;
                            case 3358720: value = selrizo.Position.CF_3_3; break;
                            default: b.ThrowEnumException(typeof(selrizo.Position), num2); break;
                        }
                        values2.Add(value);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
            } else {
                if (a == null) { a = new selrizo.Arrangement(); ProtoBuf.ProtoReader.NoteObject(a, b); }
                // Other field numbers are kept as extension data on a.
                b.AppendExtensionData(a);
            }
        }
        // A stream with no fields still returns a new Arrangement instead of null.
        if (a == null) { a = new selrizo.Arrangement(); ProtoBuf.ProtoReader.NoteObject(a, b); }
        selrizo.Arrangement val2 = a;
        return val2;
    }

    /// <summary>
    /// Writes player_id as field 1 and role as field 2, both on every call, followed by any
    /// extension data.
    /// </summary>
    private static void Write(selrizo.AssignRoleRequest a, ProtoBuf.ProtoWriter b) {
        if ((object)((object)a).GetType() != (object)typeof(selrizo.AssignRoleRequest)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(selrizo.AssignRoleRequest), ((object)a).GetType()); }
        long val = a.player_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(val, b);
        // Role has no skip case like ReplyToJoin, so even the member coded as 0 gets a header and
        // a value.
        selrizo.Role val2 = a.role;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        // Role codes are neither consecutive nor in member order, e.g. TESTER goes out as 16400
        // and USER as 0; any reader for this message must map exactly these four codes back.
        switch (val2) {
            case selrizo.Role.ADMIN: ProtoBuf.ProtoWriter.WriteInt32(49168, b); break;
            case selrizo.Role.TESTER: ProtoBuf.ProtoWriter.WriteInt32(16400, b); break;
            case selrizo.Role.USER_CAN_VIEW_LOGS: ProtoBuf.ProtoWriter.WriteInt32(16, b); break;
            case selrizo.Role.USER: ProtoBuf.ProtoWriter.WriteInt32(0, b); break;
            // Any Role outside these four members is passed to ThrowEnumException after the field
            // 2 header is written.
            default: ProtoBuf.ProtoWriter.ThrowEnumException(b, val2); break;
        }
        // Unrecognised fields kept on the request are appended last so they survive a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
}
