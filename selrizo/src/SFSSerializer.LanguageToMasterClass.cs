    /*
     * Reads and writes a few game message types and one enum in protocol-buffer wire format, using
     * protobuf-net's ProtoWriter and ProtoReader. Each type gets a pair of static overloads on the
     * partial SFSSerializer TypeModel. Write emits field headers and values in ascending field
     * order, and for a nested message it calls the overload for that type between StartSubItem and
     * EndSubItem. Read loops over field headers, creates its target on the first field it meets,
     * and stores unrecognised fields as extension data so that Write can append them again. Enum
     * values outside the listed cases throw in both directions, and some fields are left out when
     * they hold a default.
     */
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    
    
    public sealed partial class SFSSerializer : TypeModel {
        
        /// <summary>
        /// Writes a Language as field 1 with varint encoding: the header first, then the enum cast
        /// to int. Any value that is not one of the eleven listed members goes to
        /// ThrowEnumException instead, so a cast such as (Language)999 is never put on the wire.
        /// </summary>
        private static void Write(
                selrizo.Language a, 
                ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch (a) {
                case selrizo.Language.ENGLISH:
                case selrizo.Language.FRENCH:
                case selrizo.Language.GERMAN:
                case selrizo.Language.ITALIAN:
                case selrizo.Language.PORTUGUESE:
                case selrizo.Language.RUSSIAN:
                case selrizo.Language.SPANISH:
                case selrizo.Language.TURKISH:
                case selrizo.Language.CHINESESIMPLIFIED:
                case selrizo.Language.CHINESETRADITIONAL:
                case selrizo.Language.L_UNKNOWN:
                    ProtoWriter.WriteInt32((int)a, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }
        
        /// <summary>
        /// Reads only a value and no header, so the caller must already have consumed the field
        /// header. Each accepted wire number maps to one member; for example 10 gives ENGLISH and
        /// 42 gives L_UNKNOWN.
        /// </summary>
        private static selrizo.Language Read(selrizo.Language a, ProtoReader b) {
            // The result starts at the enum default only so that it is definitely assigned. For an
            // unknown number the default branch throws before this value could be returned.
            selrizo.Language result = default(selrizo.Language);
            int num = b.ReadInt32();
            switch (num) {
                case 10:
                    result = selrizo.Language.ENGLISH;
                    break;
                case 14:
                    result = selrizo.Language.FRENCH;
                    break;
                case 15:
                    result = selrizo.Language.GERMAN;
                    break;
                case 21:
                    result = selrizo.Language.ITALIAN;
                    break;
                case 28:
                    result = selrizo.Language.PORTUGUESE;
                    break;
                case 30:
                    result = selrizo.Language.RUSSIAN;
                    break;
                case 34:
                    result = selrizo.Language.SPANISH;
                    break;
                case 37:
                    result = selrizo.Language.TURKISH;
                    break;
                case 40:
                    result = selrizo.Language.CHINESESIMPLIFIED;
                    break;
                case 41:
                    result = selrizo.Language.CHINESETRADITIONAL;
                    break;
                case 42:
                    result = selrizo.Language.L_UNKNOWN;
                    break;
                default:
                    // A number that is not listed, such as 11 (between ENGLISH's 10 and FRENCH's
                    // 14), fails the read with the enum type and the raw number rather than
                    // producing a member.
                    b.ThrowEnumException(typeof(selrizo.Language), num);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Writes LevelUpResponse fields 1 to 3 (end_time, id, level) even when they are zero.
        /// Field 4 is skipped at zero, and unknown fields captured on read go last.
        /// </summary>
        private static void Write(
                selrizo.LevelUpResponse a, 
                ProtoWriter b) {
            // Exact-type check: an instance of a subclass throws here, because only this type's
            // own fields are written below.
            if ((a.GetType() != typeof(selrizo.LevelUpResponse))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(selrizo.LevelUpResponse), a.GetType());
            }
            long end_time = a.end_time;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(end_time, b);
            int id = a.id;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(id, b);
            int level = a.level;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(level, b);
            long xp_left = a.xp_left;
            // A zero xp_left produces no bytes for field 4. The reader then never sees that field
            // and leaves xp_left as the instance already holds it.
            if ((xp_left != 0)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                ProtoWriter.WriteInt64(xp_left, b);
            }
            // Re-emits the fields that Read did not recognise and stored as extension data, so
            // unknown data survives a read-then-write pass.
            ProtoWriter.AppendExtensionData(a, b);
        }
        
        /// <summary>
        /// Fills a when it is non-null and otherwise builds a new instance, reading until
        /// ReadFieldHeader returns 0 at the end of the message or sub-item. Fields may arrive in
        /// any order, and a repeated number overwrites the earlier value: field 2 with 5 and then 7
        /// leaves id at 7.
        /// </summary>
        private static selrizo.LevelUpResponse Read(selrizo.LevelUpResponse a, ProtoReader b) {
            int fieldNumber;
            while (((fieldNumber = b.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    // Creating the object lazily lets a caller pass null. NoteObject registers the
                    // new object with the reader as soon as it exists, before any of its values
                    // are read.
                    if ((a == null)) {
                        a = new selrizo.LevelUpResponse();
                        ProtoReader.NoteObject(a, b);
                    }
                    long num = b.ReadInt64();
                    a.end_time = num;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((a == null)) {
                        a = new selrizo.LevelUpResponse();
                        ProtoReader.NoteObject(a, b);
                    }
                    int num2 = b.ReadInt32();
                    a.id = num2;
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((a == null)) {
                        a = new selrizo.LevelUpResponse();
                        ProtoReader.NoteObject(a, b);
                    }
                    int num2 = b.ReadInt32();
                    a.level = num2;
                    continue;
                }
                if ((fieldNumber == 4)) {
                    if ((a == null)) {
                        a = new selrizo.LevelUpResponse();
                        ProtoReader.NoteObject(a, b);
                    }
                    long num = b.ReadInt64();
                    a.xp_left = num;
                    continue;
                }
                // Any other field number is kept on the object as extension data rather than
                // dropped, which is what lets Write append it again.
                if ((a == null)) {
                    a = new selrizo.LevelUpResponse();
                    ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
            }
            // A message with no fields still yields a fresh instance, so this method never returns
            // null.
            if ((a == null)) {
                a = new selrizo.LevelUpResponse();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }
        
        /// <summary>
        /// Writes LoginNotifications in ascending field order. Fields 1 to 5 and 13 are always
        /// written, and 11, 12 and 17 only when their nested objects exist. Field 14 is written
        /// only when true, 15 unless it is -1, 16 unless null or empty, and 18 unless zero.
        /// </summary>
        private static void Write(
                selrizo.LoginNotifications a, 
                ProtoWriter b) {
            if ((a.GetType() != typeof(selrizo.LoginNotifications))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(selrizo.LoginNotifications), a.GetType());
            }
            long server_timestamp = a.server_timestamp;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(server_timestamp, b);
            // Both status fields are checked against the four listed members before the cast to
            // int. Any other value throws through ThrowEnumException, and the header already
            // written for the field is followed by no value.
            selrizo.SeasonStatus season_status = a.season_status;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            switch (season_status) {
                case selrizo.SeasonStatus.PREPARATORY_SEASON_STAGE:
                case selrizo.SeasonStatus.PLAYABLE_SEASON_STAGE:
                case selrizo.SeasonStatus.CALCULATING_RESULTS:
                case selrizo.SeasonStatus.READY_FOR_REWARD:
                    ProtoWriter.WriteInt32((int)season_status, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, season_status);
                    break;
            }
            selrizo.SeasonStatus global_map_status = a.global_map_status;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            switch (global_map_status) {
                case selrizo.SeasonStatus.PREPARATORY_SEASON_STAGE:
                case selrizo.SeasonStatus.PLAYABLE_SEASON_STAGE:
                case selrizo.SeasonStatus.CALCULATING_RESULTS:
                case selrizo.SeasonStatus.READY_FOR_REWARD:
                    ProtoWriter.WriteInt32((int)global_map_status, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, global_map_status);
                    break;
            }
            long season_end_date = a.season_end_date;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt64(season_end_date, b);
            long season_finish_preparatory_stage_date = a.season_finish_preparatory_stage_date;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt64(season_finish_preparatory_stage_date, b);
            selrizo.PromoNotification promo_notification = a.promo_notification;
            // Nested messages use the length-delimited String wire type. StartSubItem and
            // EndSubItem bracket the call to the matching Write overload so that the child's
            // length can be recorded, and each token must be ended with the same writer.
            if ((promo_notification != null)) {
                ProtoWriter.WriteFieldHeader(11, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(promo_notification, b);
                Write(promo_notification, b);
                ProtoWriter.EndSubItem(token, b);
            }
            // Same pattern as the promo notification, as field 12. A null tournament_notification
            // writes nothing for this field.
            selrizo.PvPTournamentNotification tournament_notification = a.tournament_notification;
            if ((tournament_notification != null)) {
                ProtoWriter.WriteFieldHeader(12, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(tournament_notification, b);
                Write(tournament_notification, b);
                ProtoWriter.EndSubItem(token, b);
            }
            bool transfers_updated = a.transfers_updated;
            // transfers_updated is written even when false, unlike apps_flyer_confirm just below.
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
            ProtoWriter.WriteBoolean(transfers_updated, b);
            bool apps_flyer_confirm = a.apps_flyer_confirm;
            // false is treated as the default and left out, so only true puts field 14 on the
            // wire.
            if ((apps_flyer_confirm != false)) {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
                ProtoWriter.WriteBoolean(apps_flyer_confirm, b);
            }
            long pvp_match_id_to_restore = a.pvp_match_id_to_restore;
            // Here -1, not 0, is the value that is left out. A match id of 0 is written, while -1
            // produces no field 15 and the reader keeps its current member value.
            if ((pvp_match_id_to_restore != -1)) {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
                ProtoWriter.WriteInt64(pvp_match_id_to_restore, b);
            }
            string alliance_title = a.alliance_title;
            // Both null and the empty string skip field 16, so a reader cannot tell them apart; in
            // either case alliance_title keeps whatever the receiving instance holds.
            if (((alliance_title != null) 
                        && (alliance_title != ""))) {
                ProtoWriter.WriteFieldHeader(16, WireType.String, b);
                ProtoWriter.WriteString(alliance_title, b);
            }
            selrizo.AllianceEmblem alliance_emblem = a.alliance_emblem;
            if ((alliance_emblem != null)) {
                ProtoWriter.WriteFieldHeader(17, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(alliance_emblem, b);
                Write(alliance_emblem, b);
                ProtoWriter.EndSubItem(token, b);
            }
            int alliance_level = a.alliance_level;
            // A zero alliance_level is not written, so the reader keeps its current value for
            // field 18.
            if ((alliance_level != 0)) {
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
                ProtoWriter.WriteInt32(alliance_level, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        
        /// <summary>
        /// Uses the same lazy-create loop as the other readers. The two status locals hold the most
        /// recently decoded value before it is copied into the instance.
        /// </summary>
        private static selrizo.LoginNotifications Read(selrizo.LoginNotifications a, ProtoReader b) {
            selrizo.SeasonStatus season_status = default(selrizo.SeasonStatus);
            selrizo.SeasonStatus global_map_status = default(selrizo.SeasonStatus);
            int fieldNumber;
            while (((fieldNumber = b.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    long num = b.ReadInt64();
                    a.server_timestamp = num;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    int num2 = b.ReadInt32();
                    // Accepted wire values are 1 to 4; for example 2 gives PLAYABLE_SEASON_STAGE.
                    // The value 0 is not listed, so it throws like any number above 4.
                    switch (num2) {
                        case 1:
                            season_status = selrizo.SeasonStatus.PREPARATORY_SEASON_STAGE;
                            break;
                        case 2:
                            season_status = selrizo.SeasonStatus.PLAYABLE_SEASON_STAGE;
                            break;
                        case 3:
                            season_status = selrizo.SeasonStatus.CALCULATING_RESULTS;
                            break;
                        case 4:
                            season_status = selrizo.SeasonStatus.READY_FOR_REWARD;
                            break;
                        default:
                            b.ThrowEnumException(typeof(selrizo.SeasonStatus), num2);
                            break;
                    }
                    a.season_status = season_status;
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    int num2 = b.ReadInt32();
                    // Same mapping as field 2, applied to global_map_status: 1 to 4 are accepted,
                    // and anything else throws.
                    switch (num2) {
                        case 1:
                            global_map_status = selrizo.SeasonStatus.PREPARATORY_SEASON_STAGE;
                            break;
                        case 2:
                            global_map_status = selrizo.SeasonStatus.PLAYABLE_SEASON_STAGE;
                            break;
                        case 3:
                            global_map_status = selrizo.SeasonStatus.CALCULATING_RESULTS;
                            break;
                        case 4:
                            global_map_status = selrizo.SeasonStatus.READY_FOR_REWARD;
                            break;
                        default:
                            b.ThrowEnumException(typeof(selrizo.SeasonStatus), num2);
                            break;
                    }
                    a.global_map_status = global_map_status;
                    continue;
                }
                if ((fieldNumber == 4)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    long num = b.ReadInt64();
                    a.season_end_date = num;
                    continue;
                }
                if ((fieldNumber == 5)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    long num = b.ReadInt64();
                    a.season_finish_preparatory_stage_date = num;
                    continue;
                }
                if ((fieldNumber == 11)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    // The current nested object is handed to Read so that data for field 11 can be
                    // filled into it. StartSubItem limits reading to the child's length, and
                    // EndSubItem returns to the enclosing message.
                    selrizo.PromoNotification obj = a.promo_notification;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    selrizo.PromoNotification num3 = Read(obj, b);
                    ProtoReader.EndSubItem(token, b);
                    selrizo.PromoNotification promo_notification = num3;
                    // Only a non-null result is assigned, so an existing promo_notification is
                    // never replaced with null.
                    if ((promo_notification != null)) {
                        a.promo_notification = promo_notification;
                    }
                    continue;
                }
                if ((fieldNumber == 12)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    // Same nested-read steps for field 12, starting from the current
                    // tournament_notification.
                    selrizo.PvPTournamentNotification obj = a.tournament_notification;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    selrizo.PvPTournamentNotification num3 = Read(obj, b);
                    ProtoReader.EndSubItem(token, b);
                    selrizo.PvPTournamentNotification tournament_notification = num3;
                    if ((tournament_notification != null)) {
                        a.tournament_notification = tournament_notification;
                    }
                    continue;
                }
                if ((fieldNumber == 13)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    bool flag = b.ReadBoolean();
                    a.transfers_updated = flag;
                    continue;
                }
                if ((fieldNumber == 14)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    bool flag = b.ReadBoolean();
                    a.apps_flyer_confirm = flag;
                    continue;
                }
                if ((fieldNumber == 15)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    long num = b.ReadInt64();
                    a.pvp_match_id_to_restore = num;
                    continue;
                }
                if ((fieldNumber == 16)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    // A null string leaves alliance_title unchanged, while an empty string read
                    // from the wire is assigned.
                    string text = b.ReadString();
                    if ((text != null)) {
                        a.alliance_title = text;
                    }
                    continue;
                }
                if ((fieldNumber == 17)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    // Same nested-read steps for field 17, starting from the current
                    // alliance_emblem.
                    selrizo.AllianceEmblem obj = a.alliance_emblem;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    selrizo.AllianceEmblem num3 = Read(obj, b);
                    ProtoReader.EndSubItem(token, b);
                    selrizo.AllianceEmblem alliance_emblem = num3;
                    if ((alliance_emblem != null)) {
                        a.alliance_emblem = alliance_emblem;
                    }
                    continue;
                }
                if ((fieldNumber == 18)) {
                    if ((a == null)) {
                        a = new selrizo.LoginNotifications();
                        ProtoReader.NoteObject(a, b);
                    }
                    int num2 = b.ReadInt32();
                    a.alliance_level = num2;
                    continue;
                }
                if ((a == null)) {
                    a = new selrizo.LoginNotifications();
                    ProtoReader.NoteObject(a, b);
                }
                // Field numbers outside the handled set, for example 6 to 10 or 19, are stored as
                // extension data so that Write can append them again.
                b.AppendExtensionData(a);
            }
            if ((a == null)) {
                a = new selrizo.LoginNotifications();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }
        
        /// <summary>
        /// Writes MasterClass field 1 (the end date, even when zero) and field 2 (the type), which
        /// accepts only three members; unknown fields are appended after them.
        /// </summary>
        private static void Write(
                selrizo.MasterClass a, 
                ProtoWriter b) {
            if ((a.GetType() != typeof(selrizo.MasterClass))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(selrizo.MasterClass), a.GetType());
            }
            long masterClassEndDate = a.masterClassEndDate;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(masterClassEndDate, b);
            selrizo.MasterClassType masterClassType = a.masterClassType;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            switch (masterClassType) {
                case selrizo.MasterClassType.PERK_TRAINING:
                case selrizo.MasterClassType.POSITION_TRAINING:
                case selrizo.MasterClassType.TALENT_TRAINING:
                    ProtoWriter.WriteInt32((int)masterClassType, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, masterClassType);
                    break;
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        
        /// <summary>
        /// Reads with the same lazy-create loop. The masterClassType local holds the decoded type
        /// until it is copied into the instance.
        /// </summary>
        private static selrizo.MasterClass Read(selrizo.MasterClass a, ProtoReader b) {
            selrizo.MasterClassType masterClassType = default(selrizo.MasterClassType);
            int fieldNumber;
            while (((fieldNumber = b.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((a == null)) {
                        a = new selrizo.MasterClass();
                        ProtoReader.NoteObject(a, b);
                    }
                    long num = b.ReadInt64();
                    a.masterClassEndDate = num;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((a == null)) {
                        a = new selrizo.MasterClass();
                        ProtoReader.NoteObject(a, b);
                    }
                    int num2 = b.ReadInt32();
                    // Wire values 0, 1 and 2 map to the three types, so 0 is a real member here
                    // (PERK_TRAINING), unlike in the SeasonStatus readers. A value of 3 or more,
                    // or a negative one, throws.
                    switch (num2) {
                        case 0:
                            masterClassType = selrizo.MasterClassType.PERK_TRAINING;
                            break;
                        case 1:
                            masterClassType = selrizo.MasterClassType.POSITION_TRAINING;
                            break;
                        case 2:
                            masterClassType = selrizo.MasterClassType.TALENT_TRAINING;
                            break;
                        default:
                            b.ThrowEnumException(typeof(selrizo.MasterClassType), num2);
                            break;
                    }
                    a.masterClassType = masterClassType;
                    continue;
                }
                if ((a == null)) {
                    a = new selrizo.MasterClass();
                    ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
            }
            if ((a == null)) {
                a = new selrizo.MasterClass();
                ProtoReader.NoteObject(a, b);
            }
            return a;
        }
        
        /// <summary>
        /// Writes MasterClassComplete: kicker_id is always field 1, combination is field 2 unless
        /// it is UNDEFINED_POSITION, and perk is nested field 3 when present.
        /// </summary>
        private static void Write(
                selrizo.MasterClassComplete a, 
                ProtoWriter b) {
            if ((a.GetType() != typeof(selrizo.MasterClassComplete))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(selrizo.MasterClassComplete), a.GetType());
            }
            int kicker_id = a.kicker_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(kicker_id, b);
            selrizo.Position combination = a.combination;
            // UNDEFINED_POSITION produces no field 2 at all. Any other value must be one of the
            // listed positions, or ThrowEnumException fires after the header has been written.
            if ((combination != selrizo.Position.UNDEFINED_POSITION)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                switch (combination) {
                    case selrizo.Position.UNDEFINED_POSITION:
                    case selrizo.Position.GK:
                    case selrizo.Position.LD:
                    case selrizo.Position.CD:
                    case selrizo.Position.RD:
                    case selrizo.Position.LWD:
                    case selrizo.Position.DM:
                    case selrizo.Position.RWD:
                    case selrizo.Position.LM:
                    case selrizo.Position.CM:
                    case selrizo.Position.RM:
                    case selrizo.Position.LW:
                    case selrizo.Position.AM:
                    case selrizo.Position.RW:
                    case selrizo.Position.LF:
                    case selrizo.Position.CF:
                    case selrizo.Position.RF:
                    case selrizo.Position.CD_1_2:
                    case selrizo.Position.DM_1_2:
                    case selrizo.Position.CM_1_2:
                    case selrizo.Position.AM_1_2:
                    case selrizo.Position.CF_1_2:
                    case selrizo.Position.CD_2_2:
                    case selrizo.Position.DM_2_2:
                    case selrizo.Position.CM_2_2:
                    case selrizo.Position.AM_2_2:
                    case selrizo.Position.CF_2_2:
                    case selrizo.Position.CD_1_3:
                    case selrizo.Position.DM_1_3:
                    case selrizo.Position.CM_1_3:
                    case selrizo.Position.AM_1_3:
                    case selrizo.Position.CF_1_3:
                    case selrizo.Position.CD_2_3:
                    case selrizo.Position.DM_2_3:
                    case selrizo.Position.CM_2_3:
                    case selrizo.Position.AM_2_3:
                    case selrizo.Position.CF_2_3:
                    case selrizo.Position.CD_3_3:
                    case selrizo.Position.DM_3_3:
                    case selrizo.Position.CM_3_3:
                    case selrizo.Position.AM_3_3:
                    case selrizo.Position.CF_3_3:
                        ProtoWriter.WriteInt32((int)combination, b);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(b, combination);
                        break;
                }
            }
            selrizo.Perk perk = a.perk;
            // The perk goes in as length-prefixed field 3 through the matching Write overload. A
            // null perk writes nothing, so readers see no field 3.
            if ((perk != null)) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(perk, b);
                Write(perk, b);
                ProtoWriter.EndSubItem(token, b);
            }
            // Unknown fields kept from an earlier read are appended after the known ones.
            ProtoWriter.AppendExtensionData(a, b);
        }
    }
