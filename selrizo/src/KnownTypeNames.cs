// Protocol messages that the serializer's knownTypes registers and that nothing here reads or
// writes field by field: only their names are known. Each keeps whatever fields it is sent as
// extension data, so a message passes through unchanged.
namespace common
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestErrorCode")]
  public partial class RequestErrorCode : global::ProtoBuf.Extensible { }
}

namespace selrizo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Chip")]
  public partial class Chip : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Chips")]
  public partial class Chips : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountryChampion")]
  public partial class CountryChampion : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountrySeasonResult")]
  public partial class CountrySeasonResult : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlobalMapAward")]
  public partial class GlobalMapAward : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlobalMapMember")]
  public partial class GlobalMapMember : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlobalMapRatingByCountry")]
  public partial class GlobalMapRatingByCountry : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinToAllianceResponse")]
  public partial class JoinToAllianceResponse : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PointsUpdated")]
  public partial class PointsUpdated : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProfileAllianceRole")]
  public partial class ProfileAllianceRole : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RatingInTournament")]
  public partial class RatingInTournament : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RatingInTournaments")]
  public partial class RatingInTournaments : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchAlliancesRequest")]
  public partial class SearchAlliancesRequest : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeasonChampions")]
  public partial class SeasonChampions : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetChipRequest")]
  public partial class SetChipRequest : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransferAllianceBoostersRequest")]
  public partial class TransferAllianceBoostersRequest : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateGlobalMapStatus")]
  public partial class UpdateGlobalMapStatus : global::ProtoBuf.Extensible { }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ZoneChampion")]
  public partial class ZoneChampion : global::ProtoBuf.Extensible { }
}
