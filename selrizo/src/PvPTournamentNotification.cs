/*
 * Carries one player's tournament result as a protobuf-net message: four required fields
 * (tournament, points, stage, win flag) plus an optional booster count, with unknown fields kept
 * in an extension object so they survive a read-and-write round trip.
 */
using System.ComponentModel;
using ProtoBuf;
using System;

namespace selrizo {
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPTournamentNotification")]
public class PvPTournamentNotification : global::ProtoBuf.IExtensible
{

	private int _tournament_id;

	/// <summary>
	/// TwosComplement writes a plain varint, so a negative value costs ten bytes on the wire.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tournament_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int tournament_id
	{
		get { return _tournament_id; }
		set { _tournament_id = value; }
	}
	private int _points;

	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int points
	{
		get { return _points; }
		set { _points = value; }
	}
	private Stage _stage;

	[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public Stage stage
	{
		get { return _stage; }
		set { _stage = value; }
	}
	private bool _winner;

	[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"winner", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public bool winner
	{
		get { return _winner; }
		set { _winner = value; }
	}
	private int _boosters;

	/// <summary>
	/// With DefaultValue 0, a booster count of 0 is not written and reads back as 0.
	/// </summary>
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"boosters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int boosters
	{
		get { return _boosters; }
		set { _boosters = value; }
	}
	/// <summary>
	/// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true; it stays
	/// null otherwise.
	/// </summary>
	private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
