/*
 * Defines protobuf-net message contracts for championship results, chat traffic, alliance events,
 * shared value pairs and login notifications, which the serializer turns to and from the binary
 * wire format. Each class keeps its data in private backing fields behind properties, and the
 * ProtoMember tag numbers on those properties, not their names or declaration order, fix each
 * field's identity on the wire. Messages nest by reference: ChatMessage holds optional payload
 * slots, AllianceChatMessage and AdsChatMessage embed a CommonChatMessage, and ChatHistory holds
 * lists of alliance messages. Every class implements IExtensible, so fields with tags no property
 * declares are kept in a per-instance extension store instead of being dropped.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;


namespace selrizo
{
  /// <summary>
  /// Five required ZigZag integers; because IsRequired is true the serializer writes all five even
  /// when a value is 0. The Name given here and on each member is used for schema output only,
  /// since the binary format carries tag numbers alone, so renaming a class or property leaves the
  /// encoded bytes unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChampionshipMatchResult")]
  public class ChampionshipMatchResult : global::ProtoBuf.IExtensible
  {
    private int _tour_number;
    private int _self_team_id;
    private int _opponent_team_id;
    private int _self_team_score;
    private int _opponent_team_score;
    /// <summary>
    /// Holds wire fields whose tags match no declared property; it stays null until protobuf-net
    /// asks for it with createIfMissing set, which happens when such unknown data is read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor and then assigns only
    /// the fields present in the stream, so whatever the fields hold after construction is what an
    /// absent optional field reads back as.
    /// </summary>
    public ChampionshipMatchResult() {}

      /// <summary>
      /// ProtoMember and ProtoMemberAttribute name the same attribute, since C# lets the Attribute
      /// suffix be dropped. ZigZag maps signed to unsigned before varint encoding (0→0, -1→1, 1→2,
      /// -2→3), so small negative numbers take one byte instead of the ten a plain varint uses for
      /// any negative int.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tour_number", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int tour_number
      {
          get { return _tour_number; }
          set { _tour_number= value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"self_team_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int self_team_id
      {
          get { return _self_team_id; }
          set { _self_team_id= value; }
      }

      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"opponent_team_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int opponent_team_id
      {
          get { return _opponent_team_id; }
          set { _opponent_team_id= value; }
      }

      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"self_team_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int self_team_score
      {
          get { return _self_team_score; }
          set { _self_team_score= value; }
      }

      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"opponent_team_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int opponent_team_score
      {
          get { return _opponent_team_score; }
          set { _opponent_team_score= value; }
      }

      /// <summary>
      /// Explicit IExtensible implementation through which protobuf-net reaches the extension
      /// store; the helper takes the field by reference so it can create and assign the store in
      /// place when createIfMissing is true and the field is still null.
      /// </summary>
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both members are nested messages, each written length-delimited under its tag rather than as a
  /// varint, so their contents follow the contracts of ChampionshipDivision and Reward.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CompleteChampionshipTourResponse")]
  public class CompleteChampionshipTourResponse : global::ProtoBuf.IExtensible
  {
    private ChampionshipDivision _championship;
    private Reward _reward;
    private global::ProtoBuf.IExtension extensionObject;
    public CompleteChampionshipTourResponse() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"championship", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ChampionshipDivision championship
      {
          get { return _championship; }
          set { _championship= value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public Reward reward
      {
          get { return _reward; }
          set { _reward= value; }
      }

      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An outgoing chat post; DataFormat.Default writes the string as UTF-8 bytes prefixed by their
  /// length.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChatRequest")]
  public class ChatRequest : global::ProtoBuf.IExtensible
  {
    private ChatMessageType _type;
    private string _message;
    private global::ProtoBuf.IExtension extensionObject;
    public ChatRequest() {}

      /// <summary>
      /// An enum in ZigZag format is encoded through its numeric value, so changing a member's
      /// number changes what is sent even when its name stays the same.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public ChatMessageType type
      {
          get { return _type; }
          set { _type= value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string message
      {
          get { return _message; }
          set { _message = value; }
      }

      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Envelope for one chat entry: a required type plus five optional payload slots. Nothing in this
  /// class ties type to which slot is filled, so a reader must null-check the slot it expects; an
  /// unset slot is null and nothing is written for it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChatMessage")]
  public class ChatMessage : global::ProtoBuf.IExtensible
  {
    private ChatMessageType _type;
    private CommonChatMessage _common_message;
    private AdsChatMessage _ads_message;
    private AllianceEventMessage _alliance_event_message;
    private AllianceChatMessage _alliance_message;
    private AllianceLevelUpMessage _alliance_level_up_message;
    private global::ProtoBuf.IExtension extensionObject;
    public ChatMessage() {}

    /// <summary>Client state, never on the wire: whether the player has seen the message.</summary>
    public bool isViewd;

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public ChatMessageType type
      {
          get { return _type; }
          set { _type= value; }
      }

      /// <summary>
      /// default(CommonChatMessage) is null, so this attribute only restates that an absent slot
      /// reads back as null; a null reference is not written either way.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"common_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(CommonChatMessage))]
      public CommonChatMessage common_message
      {
          get { return _common_message; }
          set { _common_message = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ads_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(AdsChatMessage))]
      public AdsChatMessage ads_message
      {
          get { return _ads_message; }
          set { _ads_message = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"alliance_event_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(AllianceEventMessage))]
      public AllianceEventMessage alliance_event_message
      {
          get { return _alliance_event_message; }
          set { _alliance_event_message = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"alliance_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(AllianceChatMessage))]
      public AllianceChatMessage alliance_message
      {
          get { return _alliance_message; }
          set { _alliance_message = value; }
      }

      /// <summary>
      /// No member of this class uses tag 6. The serializer matches fields by number alone, so
      /// giving tag 6 or 7 a different meaning would make data already encoded under that number
      /// land in the wrong property.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"alliance_level_up_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(AllianceLevelUpMessage))]
      public AllianceLevelUpMessage alliance_level_up_message
      {
          get { return _alliance_level_up_message; }
          set { _alliance_level_up_message = value; }
      }

      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Required fields give the alliance, event kind, member name and date; tshirt, new_role,
  /// boosters_transfer and chip are optional and read back as null or the field's initial value
  /// when absent. Tags jump from 3 to 5, so no property here answers to tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AllianceEventMessage")]
  public class AllianceEventMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Alliance ids here and in the other alliance messages are 64-bit and ZigZag-encoded, so they
    /// must be carried as long wherever they are copied.
    /// </summary>
    private long _alliance_id;
    private AllianceEventType _type;
    private string _member_name;
    private long _date;
    private Tshirt _tshirt;
    private AllianceRole _new_role;
    private AllianceBoostersTransfer _boosters_transfer;
    private Chip _chip;
    private global::ProtoBuf.IExtension extensionObject;
    public AllianceEventMessage() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"alliance_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long alliance_id
      {
          get { return _alliance_id; }
          set { _alliance_id = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public AllianceEventType type
      {
          get { return _type; }
          set { _type= value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string member_name
      {
          get { return _member_name; }
          set { _member_name = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long date
      {
          get { return _date; }
          set { _date = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(Tshirt))]
      public Tshirt tshirt
      {
          get { return _tshirt; }
          set { _tshirt = value; }
      }

      /// <summary>
      /// protobuf-net skips writing this field whenever its value equals A_MEMEBER, so on the wire
      /// an A_MEMEBER role and a role that was never set look the same.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"new_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(AllianceRole.A_MEMEBER)]
      public AllianceRole new_role
      {
          get { return _new_role; }
          set { _new_role = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"boosters_transfer", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(AllianceBoostersTransfer))]
      public AllianceBoostersTransfer boosters_transfer
      {
          get { return _boosters_transfer; }
          set { _boosters_transfer = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"chip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(Chip))]
      public Chip chip
      {
          get { return _chip; }
          set { _chip = value; }
      }

      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are required and ZigZag-encoded; a new_level of 3 goes out as 6, a single byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AllianceLevelUpMessage")]
  public class AllianceLevelUpMessage : global::ProtoBuf.IExtensible
  {
    private long _date;
    private int _new_level;
    private global::ProtoBuf.IExtension extensionObject;
    public AllianceLevelUpMessage() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long date
      {
          get { return _date; }
          set { _date = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"new_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int new_level
      {
          get { return _new_level; }
          set { _new_level= value; }
      }

      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a CommonChatMessage with the alliance it belongs to; the inner message is nested under
  /// tag 2 and its own tags are numbered independently of this class's tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AllianceChatMessage")]
  public class AllianceChatMessage : global::ProtoBuf.IExtensible
  {
    private long _alliance_id;
    private CommonChatMessage _common_message;
    private global::ProtoBuf.IExtension extensionObject;
    public AllianceChatMessage() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"alliance_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long alliance_id
      {
          get { return _alliance_id; }
          set { _alliance_id = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"common_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public CommonChatMessage common_message
      {
          get { return _common_message; }
          set { _common_message= value; }
      }

      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The shared chat body nested by ChatMessage, AllianceChatMessage and AdsChatMessage, so
  /// changing a tag here changes the encoding inside each of them. Sender id, display name, text
  /// and date are required; tshirt is optional and left off when null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CommonChatMessage")]
  public class CommonChatMessage : global::ProtoBuf.IExtensible
  {
    private long _sender_id;
    private string _sender_display_name;
    private string _text;
    private long _date;
    private Tshirt _tshirt;
    private global::ProtoBuf.IExtension extensionObject;
    public CommonChatMessage() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long sender_id
      {
          get { return _sender_id; }
          set { _sender_id = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sender_display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sender_display_name
      {
          get { return _sender_display_name; }
          set { _sender_display_name = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string text
      {
          get { return _text; }
          set { _text = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long date
      {
          get { return _date; }
          set { _date = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(Tshirt))]
      public Tshirt tshirt
      {
          get { return _tshirt; }
          set { _tshirt = value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Embeds a full CommonChatMessage as tag 1 and adds alliance id, title, minimum manager level
  /// and emblem; every field is required, so all five are written on each message, and a
  /// min_manager_level of 10 goes out as 20 under ZigZag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AdsChatMessage")]
  public class AdsChatMessage : global::ProtoBuf.IExtensible
  {
    private CommonChatMessage _common_message;
    private long _alliance_id;
    private string _alliance_title;
    private int _min_manager_level;
    private AllianceEmblem _emblem;
    private global::ProtoBuf.IExtension extensionObject;
    public AdsChatMessage() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"common_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public CommonChatMessage common_message
      {
          get { return _common_message; }
          set { _common_message= value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"alliance_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long alliance_id
      {
          get { return _alliance_id; }
          set { _alliance_id = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"alliance_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string alliance_title
      {
          get { return _alliance_title; }
          set { _alliance_title = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"min_manager_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int min_manager_level
      {
          get { return _min_manager_level; }
          set { _min_manager_level = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"emblem", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public AllianceEmblem emblem
      {
          get { return _emblem; }
          set { _emblem = value; }
      }

      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// boosters is a required ZigZag long, so a count of -2 would go out as 3; the recipient's name
  /// and tshirt are optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AllianceBoostersTransfer")]
  public class AllianceBoostersTransfer : global::ProtoBuf.IExtensible
  {

      private long _boosters;
      
      /// <summary>
      /// The initializer equals DefaultValue, so a name with that value is not written and a reader
      /// that sees no field 2 keeps this same starting value; if the two differed, an omitted name
      /// would read back as something other than what was sent.
      /// </summary>
      private string _dest_member_name = "";
      private Tshirt _dest_member_tshirt;
      private global::ProtoBuf.IExtension extensionObject;
      public AllianceBoostersTransfer() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long boosters
      {
          get { return _boosters; }
          set { _boosters = value; }
      }
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dest_member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string dest_member_name
      {
          get { return _dest_member_name; }
          set { _dest_member_name = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dest_member_tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(Tshirt))]
      public Tshirt dest_member_tshirt
      {
          get { return _dest_member_tshirt; }
          set { _dest_member_tshirt = value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three repeated fields, one per alliance message kind; each element is written as its own entry
  /// under the list's tag, in list order, and an empty list writes nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChatHistory")]
  public class ChatHistory : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    public ChatHistory() {}

    /// <summary>
    /// Each list is get-only and created with the instance, so it is never null; protobuf-net fills
    /// it through the getter by adding items, so deserializing into an instance that already holds
    /// items appends to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceChatMessage> _allianceHistory = new global::System.Collections.Generic.List<AllianceChatMessage>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"allianceHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceChatMessage> allianceHistory
    {
      get { return _allianceHistory; }
        }

    private readonly global::System.Collections.Generic.List<AllianceLevelUpMessage> _allianceLevelUpMessages = new global::System.Collections.Generic.List<AllianceLevelUpMessage>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"allianceLevelUpMessages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceLevelUpMessage> allianceLevelUpMessages
    {
      get { return _allianceLevelUpMessages; }
        }

    private readonly global::System.Collections.Generic.List<AllianceEventMessage> _allianceEventMessage = new global::System.Collections.Generic.List<AllianceEventMessage>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"allianceEventMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceEventMessage> allianceEventMessage
    {
      get { return _allianceEventMessage; }
        }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a player id with a Role, both required and ZigZag-encoded, the enum by its numeric
  /// value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AssignRoleRequest")]
  public class AssignRoleRequest : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private Role _role;
    private global::ProtoBuf.IExtension extensionObject;
     public AssignRoleRequest() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long player_id
      {
          get { return _player_id; }
          set { _player_id= value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public Role role
      {
          get { return _role; }
          set { _role= value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Constants")]
  public class Constants : global::ProtoBuf.IExtensible
  {

      /// <summary>
      /// Starts with the same value as its DefaultValue, so a message without field 1 reads back as
      /// this value, a sender holding it leaves the field off, and any other delimiter is written
      /// and replaces it on read.
      /// </summary>
      private string _chat_delimiter = "|";
      private global::ProtoBuf.IExtension extensionObject;
      public Constants() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"chat_delimiter", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("|")]
      public string chat_delimiter
      {
          get { return _chat_delimiter; }
          set { _chat_delimiter = value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are required and ZigZag-encoded so negative deltas stay short: a delta of -3
  /// encodes as 5, one byte, where a plain varint would take ten.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Int32ValueAndDelta")]
  public class Int32ValueAndDelta : global::ProtoBuf.IExtensible
  {
    private int _value;
    private int _delta;
    private global::ProtoBuf.IExtension extensionObject;
    public Int32ValueAndDelta() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int value
      {
          get { return _value; }
          set { _value = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"delta", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int delta
      {
          get { return _delta; }
          set { _delta = value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Required int key and value, both ZigZag-encoded; a key of -1 goes out as 1 and a value of 2 as
  /// 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Int32Pair")]
  public class Int32Pair : global::ProtoBuf.IExtensible
  {
    private int _key;
    private int _value;
    private global::ProtoBuf.IExtension extensionObject;
    public Int32Pair() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int key
      {
          get { return _key; }
          set { _key = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int value
      {
          get { return _value; }
          set { _value = value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 64-bit counterpart of Int32ValueAndDelta; ZigZag on long maps -1 to 1 and 1 to 2 in the same
  /// way, so small values of either sign stay short.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Int64ValueAndDelta")]
  public class Int64ValueAndDelta : global::ProtoBuf.IExtensible
  {
    private long _value;
    private long _delta;
    private global::ProtoBuf.IExtension extensionObject;
    public Int64ValueAndDelta() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long value
      {
          get { return _value; }
          set { _value = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"delta", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long delta
      {
          get { return _delta; }
          set { _delta = value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 64-bit key and value, both required and ZigZag-encoded, so a key of -5 is sent as 9.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Int64Pair")]
  public class Int64Pair : global::ProtoBuf.IExtensible
  {
    private long _key;
    private long _value;
    private global::ProtoBuf.IExtension extensionObject;
    public Int64Pair() {}

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long key
      {
          get { return _key; }
          set { _key = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long value
      {
          get { return _value; }
          set { _value = value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required fields under tags 1 to 5 and 13 are written on every message; the rest are optional
  /// and left off at their defaults. Fields are declared in a different order from their tags,
  /// which has no effect on the encoding.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"LoginNotifications")]
  public class LoginNotifications : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Starts at -1 to match DefaultValue(-1L) on its property: a value of -1 is left off the wire
    /// and an absent field reads back as -1. With a 0 start value, a sent -1 would be omitted and
    /// read back as 0.
    /// </summary>
    private long _pvp_match_id_to_restore = -1L;
    /// <summary>
    /// Matches DefaultValue on alliance_title for the same reason: an omitted title must read back
    /// as the value that caused it to be omitted.
    /// </summary>
    private string _alliance_title = "";
    private long _server_timestamp;
    /// <summary>
    /// season_status and global_map_status share the SeasonStatus enum but travel under separate
    /// tags 2 and 3, so each is read and written on its own.
    /// </summary>
    private SeasonStatus _season_status;
    private SeasonStatus _global_map_status;
    private long _season_end_date;
    private long _season_finish_preparatory_stage_date;
    private PromoNotification _promo_notification;
    private PvPTournamentNotification _tournament_notification;
    private bool _transfers_updated;
    private bool _apps_flyer_confirm;
    private AllianceEmblem _alliance_emblem;
    private int _alliance_level;
    private global::ProtoBuf.IExtension extensionObject;
    public LoginNotifications() {}

      /// <summary>
      /// Required, so written even when 0; as a ZigZag long it costs one byte only for values from
      /// -64 to 63.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"server_timestamp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long server_timestamp
      {
          get { return _server_timestamp; }
          set { _server_timestamp = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"season_status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public SeasonStatus season_status
      {
          get { return _season_status; }
          set { _season_status = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"global_map_status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public SeasonStatus global_map_status
      {
          get { return _global_map_status; }
          set { _global_map_status = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"season_end_date", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long season_end_date
      {
          get { return _season_end_date; }
          set { _season_end_date = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"season_finish_preparatory_stage_date", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public long season_finish_preparatory_stage_date
      {
          get { return _season_finish_preparatory_stage_date; }
          set { _season_finish_preparatory_stage_date = value; }
      }
      /// <summary>
      /// No property here uses tags 6 to 10; fields are matched by number, so those numbers and the
      /// ones in use must keep their meaning for encoded data to read back correctly.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"promo_notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(PromoNotification))]
      public PromoNotification promo_notification
      {
          get { return _promo_notification; }
          set { _promo_notification = value; }
      }

      [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"tournament_notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(PvPTournamentNotification))]
      public PvPTournamentNotification tournament_notification
      {
          get { return _tournament_notification; }
          set { _tournament_notification = value; }
      }

      /// <summary>
      /// Required bool: always written, even when false, as a one-byte varint of 0 or 1.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true, Name=@"transfers_updated", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool transfers_updated
      {
          get { return _transfers_updated; }
          set { _transfers_updated = value; }
      }

      /// <summary>
      /// Written only when true; an absent field leaves the backing field at false, which matches
      /// the declared default.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"apps_flyer_confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(false)]
      public bool apps_flyer_confirm
      {
          get { return _apps_flyer_confirm; }
          set { _apps_flyer_confirm = value; }
      }
      [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"pvp_match_id_to_restore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(-1L)]
      public long pvp_match_id_to_restore
      {
          get { return _pvp_match_id_to_restore; }
          set { _pvp_match_id_to_restore = value; }
      }
      [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"alliance_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string alliance_title
      {
          get { return _alliance_title; }
          set { _alliance_title = value; }
      }
      /// <summary>
      /// default(AllianceEmblem) is null, so an emblem is written only when one is set and reads
      /// back as null otherwise.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"alliance_emblem", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(AllianceEmblem))]
      public AllianceEmblem alliance_emblem
      {
          get { return _alliance_emblem; }
          set { _alliance_emblem = value; }
      }

      /// <summary>
      /// DefaultValue is 0, so level 0 is not written and an absent field leaves the backing field
      /// at 0; level 5 goes out as 10 under ZigZag.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"alliance_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int alliance_level
      {
          get { return _alliance_level; }
          set { _alliance_level = value; }
      }
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


}
