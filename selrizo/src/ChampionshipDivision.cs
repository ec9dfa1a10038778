/*
 * Declares protobuf-net message contracts for a championship division, for kicker updates,
 * injuries, healing, sales and purchases, and for completed stages and profile edits; the classes
 * hold data and contain no logic. ChampionshipDivision is the root of a tree: it owns lists of
 * Participant, Tour and ChampionshipDivisionTeam, and each Tour owns a list of Match. The
 * serializer reads and writes members by the numeric tags in the ProtoMember attributes, so
 * changing a tag breaks already encoded data, while the Name strings never appear on the binary
 * wire. Each class implements IExtensible and keeps fields with tags it does not declare in its
 * own extension object, so a decode followed by a re-encode keeps them. Each list is getter-only
 * and created with its owner, so it is never null.
 */
namespace selrizo
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	  
    /// <summary>
    /// Root message for one division: scalar progress values at tags 1 to 5 and 8, and three
    /// repeated child lists at tags 6, 7 and 9. The Serializable attribute also enables .NET binary
    /// serialization, which works on the private fields and ignores the tags.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="ChampionshipDivision")]
    public class ChampionshipDivision : IExtensible
    {
		private int _current_division_number;
		/// <summary>
		/// Required with TwosComplement, so the int is written on every serialization as a plain
		/// varint, even when it is 0. A negative value is sign-extended to 64 bits and takes ten
		/// bytes, unlike ZigZag encoding, where -1 would take one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="current_division_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int current_division_number
		{
			get { return _current_division_number; }
			set { _current_division_number = value; }
		}
		private int _current_tour_number;
		/// <summary>
		/// Same encoding as tag 1. This class does not check the value against the tour_number
		/// entries in schedule, so keeping the two consistent is up to the code that sets them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="current_tour_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int current_tour_number
		{
			get { return _current_tour_number; }
			set { _current_tour_number = value; }
		}
		private bool _finished;
		/// <summary>
		/// A required bool is written as a one-byte varint, 0 or 1, so false is sent explicitly
		/// rather than left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="finished", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool finished
		{
			get { return _finished; }
			set { _finished = value; }
		}
		private bool _bought_match;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="bought_match", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bought_match
		{
			get { return _bought_match; }
			set { _bought_match = value; }
		}
		private long _next_match_time;
		/// <summary>
		/// Required 64-bit varint, written even when it is 0. This class sets no unit or epoch for
		/// the value, so whoever writes it and whoever reads it must agree on one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="next_match_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long next_match_time
		{
			get { return _next_match_time; }
			set { _next_match_time = value; }
		}
		/// <summary>
		/// The list has no setter, so protobuf-net fills it by adding to the existing instance.
		/// Deserializing into an object that already holds participants appends to them rather than
		/// replacing them. Each element goes out as its own length-delimited record under tag 6, in
		/// list order, and an empty list writes nothing.
		/// </summary>
		private readonly List<Participant> _participants = new List<Participant>();
		[global::ProtoBuf.ProtoMember(6, Name="participants", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Participant> participants
		{
			get { return _participants; }
		}
  
		/// <summary>
		/// Same append-on-read rule as participants. Each Tour carries its own Match list, so a
		/// decode fills division, then tour, then match in one pass.
		/// </summary>
		private readonly List<Tour> _schedule = new List<Tour>();
		[global::ProtoBuf.ProtoMember(7, Name="schedule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Tour> schedule
		{
			get { return _schedule; }
		}
  
		private int _refresh_cnt;
		/// <summary>
		/// Required varint, written even when it is 0. The value is set from outside; this class
		/// never changes it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="refresh_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refresh_cnt
		{
			get { return _refresh_cnt; }
			set { _refresh_cnt = value; }
		}
		/// <summary>
		/// Tag 9, one record per team. This class does not tie these entries to participants; any
		/// match between Participant.id and ChampionshipDivisionTeam.id is up to the code that
		/// fills both lists.
		/// </summary>
		private readonly List<ChampionshipDivisionTeam> _teams = new List<ChampionshipDivisionTeam>();
		[global::ProtoBuf.ProtoMember(9, Name="teams", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ChampionshipDivisionTeam> teams
		{
			get { return _teams; }
		}
  
        /// <summary>
        /// Stores fields whose tags this contract does not declare. It stays null until the library
        /// asks with createIfMissing set to true, so a message without unknown fields allocates
        /// nothing for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it does not appear on the public surface of the
        /// class. It passes the field by ref to Extensible.GetExtensionObject, which can create the
        /// object and store it back into extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One team's setup inside a division. Tags jump from 2 to 11, so tags 3 through 10 are
    /// undeclared here, and a field carrying one of them is kept in the extension object rather
    /// than mapped to a property.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="ChampionshipDivisionTeam")]
    public class ChampionshipDivisionTeam : IExtensible
    {
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name;
		/// <summary>
		/// Required, so it is written on every serialization as length-prefixed UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private Strategy _strategy;
		/// <summary>
		/// DataFormat.Default leaves the encoding to the Strategy type itself; because the member
		/// is required, it is written on every serialization.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="strategy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Strategy strategy
		{
			get { return _strategy; }
			set { _strategy = value; }
		}
		private Tshirt _tshirt;
		/// <summary>
		/// Encoded the same way as strategy, with the choice of format left to the Tshirt type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="tshirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Tshirt tshirt
		{
			get { return _tshirt; }
			set { _tshirt = value; }
		}
		private string _formation;
		/// <summary>
		/// Kept as a free-form string; this class does not validate its contents.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="formation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string formation
		{
			get { return _formation; }
			set { _formation = value; }
		}
		private int _top11;
		/// <summary>
		/// Required plain varint; this class does not relate it to top11Bonus at tag 17 or compute
		/// one from the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name="top11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int top11
		{
			get { return _top11; }
			set { _top11 = value; }
		}
		private readonly List<Kicker> _main_kickers = new List<Kicker>();
		/// <summary>
		/// main_kickers and reserve_kickers hold the same Kicker type and differ only by tag, 15
		/// against 16. Nothing here stops one kicker from showing up in both lists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, Name="main_kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Kicker> main_kickers
		{
			get { return _main_kickers; }
		}
  
		private readonly List<Kicker> _reserve_kickers = new List<Kicker>();
		[global::ProtoBuf.ProtoMember(16, Name="reserve_kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Kicker> reserve_kickers
		{
			get { return _reserve_kickers; }
		}
  
		private int _top11Bonus;
		/// <summary>
		/// Required plain varint at tag 17, written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name="top11Bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int top11Bonus
		{
			get { return _top11Bonus; }
			set { _top11Bonus = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One standings row: an id and six counters, all required varints, so a counter of 0 is still
    /// written.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="Participant")]
    public class Participant : IExtensible
    {
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _score;
		/// <summary>
		/// Stored as given and not derived from wins, draws and loses; this class keeps no rule
		/// linking them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _wins;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int wins
		{
			get { return _wins; }
			set { _wins = value; }
		}
		private int _loses;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="loses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int loses
		{
			get { return _loses; }
			set { _loses = value; }
		}
		private int _draws;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="draws", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int draws
		{
			get { return _draws; }
			set { _draws = value; }
		}
		/// <summary>
		/// Goal difference is not a member and has to be worked out from this field and
		/// allowed_goals: scored_goals 7 and allowed_goals 4 give 3.
		/// </summary>
		private int _scored_goals;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="scored_goals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int scored_goals
		{
			get { return _scored_goals; }
			set { _scored_goals = value; }
		}
		private int _allowed_goals;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="allowed_goals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int allowed_goals
		{
			get { return _allowed_goals; }
			set { _allowed_goals = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One round of the schedule: its number, its list of matches and an optional time value.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="Tour")]
    public class Tour : IExtensible
    {
		private int _tour_number;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="tour_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tour_number
		{
			get { return _tour_number; }
			set { _tour_number = value; }
		}
		private readonly List<Match> _match = new List<Match>();
		/// <summary>
		/// Same append-on-read rule as the division's lists; the matches keep their list order on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="match", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Match> match
		{
			get { return _match; }
		}
  
		private long _time = default(long);
		/// <summary>
		/// Optional, with a DefaultValue equal to the initializer. protobuf-net skips writing 0,
		/// and when tag 3 is absent the field keeps its initializer value of 0, so a round trip
		/// restores 0 without spending any bytes on it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Pairs two team ids by side, 0 and 1. Each side's score sits at the tag two above its id tag:
    /// team0 uses tags 1 and 3, team1 uses tags 2 and 4.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="Match")]
    public class Match : IExtensible
    {
		private int _team0_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="team0_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int team0_id
		{
			get { return _team0_id; }
			set { _team0_id = value; }
		}
		private int _team1_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="team1_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int team1_id
		{
			get { return _team1_id; }
			set { _team1_id = value; }
		}
		private int _team0_score = default(int);
		/// <summary>
		/// Optional with a default of 0, like Tour.time, so a score of 0 is never written. The
		/// encoded form cannot tell an unset score from a zero score: a 0:2 result encodes only
		/// team1_score.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="team0_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int team0_score
		{
			get { return _team0_score; }
			set { _team0_score = value; }
		}
		private int _team1_score = default(int);
		/// <summary>
		/// Same rule as team0_score: a value of 0 is left off the wire and decodes back to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="team1_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int team1_score
		{
			get { return _team1_score; }
			set { _team1_score = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request body for a completed stage: the outcome, the zone, country and stage it belongs to,
    /// a list of WTMatch records and two long values. The tags run in the same order as the members
    /// are declared.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="CompleteStageRequest")]
    public class CompleteStageRequest : IExtensible
    {
		private bool _isWon;
		/// <summary>
		/// Required, so a loss is sent as an explicit 0 rather than left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="isWon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isWon
		{
			get { return _isWon; }
			set { _isWon = value; }
		}
		private string _zone;
		/// <summary>
		/// Required string, written on every serialization; this class does not check its contents.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string zone
		{
			get { return _zone; }
			set { _zone = value; }
		}
		private int _country;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int country
		{
			get { return _country; }
			set { _country = value; }
		}
		private int _stage;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int stage
		{
			get { return _stage; }
			set { _stage = value; }
		}
		private readonly List<WTMatch> _matches = new List<WTMatch>();
		/// <summary>
		/// Repeated field at tag 5; an empty list writes nothing, and decoding appends to the list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name="matches", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<WTMatch> matches
		{
			get { return _matches; }
		}
  
		private long _lastMatchTime;
		/// <summary>
		/// lastMatchTime and lastBuilderTime are both required 64-bit varints, written even when
		/// they are 0. This class does not relate them to each other or to matches.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="lastMatchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long lastMatchTime
		{
			get { return _lastMatchTime; }
			set { _lastMatchTime = value; }
		}
		private long _lastBuilderTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="lastBuilderTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long lastBuilderTime
		{
			get { return _lastBuilderTime; }
			set { _lastBuilderTime = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	///  Apply new skill to kiker
	/// </summary>
    [global::System.Serializable, ProtoContract(Name="UpdateKicker")]
    public class UpdateKicker : IExtensible
    {
		/// <summary>
		/// Required varint that selects the kicker; this class does not check that the id exists.
		/// </summary>
		private int _kicker_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kicker_id
		{
			get { return _kicker_id; }
			set { _kicker_id = value; }
		}
		private Skill _skill;
		/// <summary>
		/// DataFormat.Default leaves the encoding to the Skill type, and the member is required, so
		/// it is written on every serialization.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Skill skill
		{
			get { return _skill; }
			set { _skill = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// A batch of per-kicker state snapshots. The element type is nested here, so C# code refers to
    /// it as UpdateKickers.UpdatedKicker, while its contract name stays UpdatedKicker.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="UpdateKickers")]
    public class UpdateKickers : IExtensible
    {
		private readonly List<UpdatedKicker> _kickers = new List<UpdatedKicker>();
		/// <summary>
		/// One length-delimited record per kicker under tag 1; their order is kept, and duplicate
		/// kicker ids are not rejected here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<UpdatedKicker> kickers
		{
			get { return _kickers; }
		}
  
    /// <summary>
    /// Snapshot of one kicker: stamina, card counts, disqualification, injury and two positions,
    /// every member required.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="UpdatedKicker")]
		public class UpdatedKicker : IExtensible
		{
			private int _kicker_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int kicker_id
			{
				get { return _kicker_id; }
				set { _kicker_id = value; }
			}
			private float _stamina;
			/// <summary>
			/// FixedSize makes the float a fixed 4 bytes. With its one-byte key, each stamina value
			/// costs 5 bytes on the wire, whatever its size.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="stamina", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			public float stamina
			{
				get { return _stamina; }
				set { _stamina = value; }
			}
			private int _yellows;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="yellows", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int yellows
			{
				get { return _yellows; }
				set { _yellows = value; }
			}
			private int _reds;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="reds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int reds
			{
				get { return _reds; }
				set { _reds = value; }
			}
			private int _disqual;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="disqual", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int disqual
			{
				get { return _disqual; }
				set { _disqual = value; }
			}
			private InjuryType _injury;
			/// <summary>
			/// The enum is written as its underlying integer in a plain varint, so a negative
			/// member would take ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="injury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public InjuryType injury
			{
				get { return _injury; }
				set { _injury = value; }
			}
			private Position _position;
			/// <summary>
			/// position and current_position are separate required values with no rule between
			/// them, so both are written even when they are equal.
			/// </summary>
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Position position
			{
				get { return _position; }
				set { _position = value; }
			}
			private Position _current_position;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="current_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Position current_position
			{
				get { return _current_position; }
				set { _current_position = value; }
			}
            /// <summary>
            /// This extension store belongs to the nested UpdatedKicker record and is separate from
            /// the store of the outer UpdateKickers message.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
  
        /// <summary>
        /// Holds unknown fields of the outer batch message only; unknown fields inside each kicker
        /// record go to that record's own store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Response carrying the injury state of a list of kickers, with the record type nested in this
    /// class.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="InjuryKickersResponse")]
    public class InjuryKickersResponse : IExtensible
    {
		private readonly List<InjuryKicker> _kickers = new List<InjuryKicker>();
		[global::ProtoBuf.ProtoMember(1, Name="kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<InjuryKicker> kickers
		{
			get { return _kickers; }
		}
  
    /// <summary>
    /// Smaller per-kicker record than UpdatedKicker. The tags differ for shared fields, with injury
    /// at tag 3 here and tag 6 there, so the two records are not wire-compatible even where their
    /// members match.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="InjuryKicker")]
		public class InjuryKicker : IExtensible
		{
			private int _kicker_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int kicker_id
			{
				get { return _kicker_id; }
				set { _kicker_id = value; }
			}
			private float _stamina;
			/// <summary>
			/// Fixed 4-byte float, the same encoding as UpdatedKicker.stamina but under tag 2 of
			/// this record.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="stamina", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			public float stamina
			{
				get { return _stamina; }
				set { _stamina = value; }
			}
			private InjuryType _injury;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="injury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public InjuryType injury
			{
				get { return _injury; }
				set { _injury = value; }
			}
			private long _injury_update_time;
			/// <summary>
			/// Required 64-bit varint, written even when it is 0; this class sets no unit for it.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="injury_update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long injury_update_time
			{
				get { return _injury_update_time; }
				set { _injury_update_time = value; }
			}
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries an old and a new kicker number. Both are required, so a 0 on either side is still
    /// written, and the class does not reject equal values.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="ChangeKickerNumber")]
    public class ChangeKickerNumber : IExtensible
    {
		private int _old_kicker_number;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="old_kicker_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int old_kicker_number
		{
			get { return _old_kicker_number; }
			set { _old_kicker_number = value; }
		}
		private int _new_kicker_number;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="new_kicker_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int new_kicker_number
		{
			get { return _new_kicker_number; }
			set { _new_kicker_number = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Every member is optional, with a DefaultValue equal to its initializer, so only members set
    /// away from their defaults are written: an instance with only country_id set encodes just tag
    /// 3. The receiver cannot tell an omitted member from one set to its default.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="UpdateCommonInfo")]
    public class UpdateCommonInfo : IExtensible
    {
		private string _display_name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string display_name
		{
			get { return _display_name; }
			set { _display_name = value; }
		}
		private Tshirt _t_shirt = default(Tshirt);
		/// <summary>
		/// A null t_shirt is skipped on write. When tag 2 is absent on read the field stays null,
		/// so code reading it has to check for null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="t_shirt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Tshirt t_shirt
		{
			get { return _t_shirt; }
			set { _t_shirt = value; }
		}
		private int _country_id = default(int);
		/// <summary>
		/// Zero is the default, so country id 0 is never written and decodes back to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="country_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int country_id
		{
			get { return _country_id; }
			set { _country_id = value; }
		}
		private Language _language = Language.L_UNKNOWN;
		/// <summary>
		/// L_UNKNOWN is not written, and an absent tag 4 decodes back to L_UNKNOWN through the
		/// field initializer rather than to the enum's zero value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(Language.L_UNKNOWN)]
		public Language language
		{
			get { return _language; }
			set { _language = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request naming a kicker, a specialist and a currency; both enums go on the wire as plain
    /// varints of their integer values.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="HealInjuryRequest")]
    public class HealInjuryRequest : IExtensible
    {
		private int _kicker_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kicker_id
		{
			get { return _kicker_id; }
			set { _kicker_id = value; }
		}
		private SpecialistType _specialist;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="specialist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public SpecialistType specialist
		{
			get { return _specialist; }
			set { _specialist = value; }
		}
		private ResourceType _currency_type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="currency_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResourceType currency_type
		{
			get { return _currency_type; }
			set { _currency_type = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Response to a heal request: the kicker id, the currency kind and amount, and two injury
    /// counters.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="HealInjuryResponse")]
    public class HealInjuryResponse : IExtensible
    {
		private int _kicker_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kicker_id
		{
			get { return _kicker_id; }
			set { _kicker_id = value; }
		}
		private ResourceType _currency_type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="currency_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResourceType currency_type
		{
			get { return _currency_type; }
			set { _currency_type = value; }
		}
		private Int64ValueAndDelta _currency;
		/// <summary>
		/// DataFormat.Default leaves the encoding to Int64ValueAndDelta; the member is required, so
		/// it is written on every serialization.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Int64ValueAndDelta currency
		{
			get { return _currency; }
			set { _currency = value; }
		}
		private int _light_injury_count;
		/// <summary>
		/// light_injury_count and heavy_injury_count are separate required varints, written even
		/// when 0; this class does not sum them or check them against the kicker.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="light_injury_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int light_injury_count
		{
			get { return _light_injury_count; }
			set { _light_injury_count = value; }
		}
		private int _heavy_injury_count;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="heavy_injury_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int heavy_injury_count
		{
			get { return _heavy_injury_count; }
			set { _heavy_injury_count = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Response to a kicker sale: the sold kicker's id and the resulting money value.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="SellKickerResponse")]
    public class SellKickerResponse : IExtensible
    {
		private int _kicker_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="kicker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kicker_id
		{
			get { return _kicker_id; }
			set { _kicker_id = value; }
		}
		private Int64ValueAndDelta _money;
		/// <summary>
		/// Required and encoded by the Int64ValueAndDelta type itself, like
		/// HealInjuryResponse.currency.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="money", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Int64ValueAndDelta money
		{
			get { return _money; }
			set { _money = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Result of buying a promo pack: one required reward plus the kickers it grants.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="PurchaseKickersPromoPack")]
    public class PurchaseKickersPromoPack : IExtensible
    {
		private Reward _reward;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Reward reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private readonly List<Kicker> _kickers = new List<Kicker>();
		/// <summary>
		/// Repeated field at tag 2; each Kicker is written in full as its own record, and decoding
		/// appends to the list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="kickers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Kicker> kickers
		{
			get { return _kickers; }
		}
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request whose only content is a list of arrangement entries.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name="SaveArrangementRequest")]
    public class SaveArrangementRequest : IExtensible
    {
		/// <summary>
		/// Repeated field at tag 1. An empty list writes nothing, so a request with no arrangement
		/// entries and no unknown fields encodes to zero bytes.
		/// </summary>
		private readonly List<KickerArrangement> _arrangement = new List<KickerArrangement>();
		[global::ProtoBuf.ProtoMember(1, Name="arrangement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<KickerArrangement> arrangement
		{
			get { return _arrangement; }
		}
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
