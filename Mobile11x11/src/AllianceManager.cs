using Selravex;
using System;
using System.Collections.Generic;
using UnityEngine;
using selrizo;

/// <summary>
/// An alliance member or applicant: who they are and the points they brought, overall and by
/// period.
/// </summary>
public class CommonUserInfo
{
	public class ComparByAllDays : Comparer<CommonUserInfo>
	{
		public override int Compare(CommonUserInfo x, CommonUserInfo y) { return y.Rating.CompareTo(x.Rating); }
	}

	public class ComparByToday : Comparer<CommonUserInfo>
	{
		public override int Compare(CommonUserInfo x, CommonUserInfo y) { return y.RatingToday.CompareTo(x.RatingToday); }
	}

	public class ComparByYesterday : Comparer<CommonUserInfo>
	{
		public override int Compare(CommonUserInfo x, CommonUserInfo y) { return y.RatingYesterday.CompareTo(x.RatingYesterday); }
	}

	public class ComparByLastSeason : Comparer<CommonUserInfo>
	{
		public override int Compare(CommonUserInfo x, CommonUserInfo y) { return y.RatingLastSeason.CompareTo(x.RatingLastSeason); }
	}

	public long PlayerId;
	public string DisplayName;
	public int CountryId;
	public int ManagerLevel;
	public int VipLevel;
	public int Level;
	public eAllianceRoles Role;
	public int Rating;
	public int RatingToday;
	public int RatingYesterday;
	public int RatingLastSeason;

	public CommonUserInfo(selrizo.AllianceMemberInfo member)
	{
		PlayerId = member.player_id;
		DisplayName = member.display_name;
		CountryId = member.country_id;
		ManagerLevel = member.manager_level;
		VipLevel = member.vip_lvl;
		Level = member.level;
		Role = AllianceManager.ToClientRole(member.role);
		Rating = member.points;
		RatingToday = member.today_points;
		RatingYesterday = member.yesterday_points;
		RatingLastSeason = member.prev_season_points;
	}

	public CommonUserInfo(selrizo.AllianceAnticipantInfo anticipant)
	{
		PlayerId = anticipant.player_id;
		DisplayName = anticipant.display_name;
		CountryId = anticipant.country_id;
		ManagerLevel = anticipant.manager_level;
		Level = anticipant.level;
		Role = eAllianceRoles.E_ANTICIPANT;
	}

	public CommonUserInfo(CommonUserInfo other)
	{
		PlayerId = other.PlayerId;
		DisplayName = other.DisplayName;
		CountryId = other.CountryId;
		ManagerLevel = other.ManagerLevel;
		VipLevel = other.VipLevel;
		Level = other.Level;
		Role = other.Role;
		Rating = other.Rating;
		RatingToday = other.RatingToday;
		RatingYesterday = other.RatingYesterday;
		RatingLastSeason = other.RatingLastSeason;
	}
}

/// <summary>
/// An alliance's emblem: its pattern and colours.
/// </summary>
public class AllianceEmblem
{
	public int Type;
	public Color PrimaryColor = Color.white;
	public Color SecondaryColor = Color.white;
	public Color BackgroundColor = Color.white;

	public AllianceEmblem()
	{
	}

	public AllianceEmblem(selrizo.AllianceEmblem emblem)
	{
		Type = emblem.type;
		PrimaryColor = SelravexUtils.IntToColor(emblem.first_color);
		SecondaryColor = SelravexUtils.IntToColor(emblem.second_color);
		BackgroundColor = SelravexUtils.IntToColor(emblem.background_color);
	}

	public selrizo.AllianceEmblem ToServer()
	{
		return new selrizo.AllianceEmblem
		{
			type = Type,
			first_color = PrimaryColor.ColorToInt(),
			second_color = SecondaryColor.ColorToInt(),
			background_color = BackgroundColor.ColorToInt(),
		};
	}
}

/// <summary>
/// What is left of the alliance's adverts in the chat today.
/// </summary>
public class AllianceAdsInfo
{
	public int Left;
}

/// <summary>
/// An alliance as the server describes it; members and applicants come with the full info.
/// </summary>
public class AllianceInfo
{
	public long ID;
	public string Title = string.Empty;
	public string Motto = string.Empty;
	public int Level;
	public int CountryID;
	public int MinManagerLevel;
	public bool Approval;
	public selrizo.Language Language = selrizo.Language.ENGLISH;
	public double Points;
	public int MembersCount;
	public List<CommonUserInfo> Members = new List<CommonUserInfo>();
	public List<CommonUserInfo> Anticipants = new List<CommonUserInfo>();
	public AllianceEmblem Emblem = new AllianceEmblem();
	public AllianceAdsInfo AdsInfo = new AllianceAdsInfo();
	public bool IsInited;
	public bool WaitingForApprove;

	public void Init(selrizo.Alliance alliance)
	{
		ID = alliance.aliance_id;
		Level = alliance.level;
		Points = alliance.points;
		MembersCount = alliance.members;
		if (alliance.ads != null)
			AdsInfo.Left = alliance.ads.ads_left_today;
		selrizo.AllianceShort info = alliance.alliance_short;
		if (info != null)
		{
			Title = info.title;
			Motto = info.motto;
			MinManagerLevel = info.min_manager_level;
			Approval = info.approval;
			Language = info.language;
			if (info.emblem != null)
				Emblem = new AllianceEmblem(info.emblem);
		}
		IsInited = true;
	}

	public void Init(selrizo.FullAllianceInfo info)
	{
		Init(info.alliance);
		Members = info.members.ConvertAll(m => new CommonUserInfo(m));
		Anticipants = info.anticipants.ConvertAll(a => new CommonUserInfo(a));
	}

	/// <summary>The settings a leader may change, as the server takes them.</summary>
	public selrizo.AllianceShort ToShort()
	{
		return new selrizo.AllianceShort
		{
			title = Title,
			motto = Motto,
			min_manager_level = MinManagerLevel,
			approval = Approval,
			emblem = Emblem.ToServer(),
			language = Language,
		};
	}
}

/// <summary>
/// The player's alliance (Local), the one being looked at (Remote), the player's role in it,
/// and the requests that change them.
/// </summary>
public class AllianceManager
{
	public AllianceInfo Local = new AllianceInfo();
	public AllianceInfo Remote = new AllianceInfo();
	public eAllianceRoles Role = eAllianceRoles.E_MEMBER;
	public bool IsInfoRequested;
	public List<AllianceInfo> LastListAlliances = new List<AllianceInfo>();

	public static eAllianceRoles ToClientRole(AllianceRole role)
	{
		switch (role)
		{
			case AllianceRole.A_OWNER: return eAllianceRoles.E_OWNER;
			case AllianceRole.A_ADMIN: return eAllianceRoles.E_ADMIN;
			case AllianceRole.A_MODERATOR: return eAllianceRoles.E_MODERATOR;
			default: return eAllianceRoles.E_MEMBER;
		}
	}

	public static AllianceRole ToServerRole(eAllianceRoles role)
	{
		switch (role)
		{
			case eAllianceRoles.E_OWNER: return AllianceRole.A_OWNER;
			case eAllianceRoles.E_ADMIN: return AllianceRole.A_ADMIN;
			case eAllianceRoles.E_MODERATOR: return AllianceRole.A_MODERATOR;
			default: return AllianceRole.A_MEMEBER;
		}
	}

	/// <summary>
	/// The player's place in an alliance as the login tells it; his alliance, or the one whose
	/// approval he waits for, is then asked for.
	/// </summary>
	public void InitFromProfile(selrizo.ProfileAlliance alliance)
	{
		Local = new AllianceInfo();
		Role = eAllianceRoles.E_MEMBER;
		IsInfoRequested = false;
		if (alliance == null || alliance.alliance_id == 0)
			return;
		Local.ID = alliance.alliance_id;
		Local.WaitingForApprove = alliance.wait_for_approval;
		Role = ToClientRole(alliance.role);
		RequestLocalAllianceInfo();
	}

	/// <summary>
	/// The player's alliance as the server sends it. Once it is known, who joined, left or asked
	/// since is told, then that it changed; the player's own role comes from the members.
	/// </summary>
	public void OnLocalInfo(selrizo.FullAllianceInfo info)
	{
		bool known = Local.IsInited;
		List<CommonUserInfo> members = Local.Members;
		List<CommonUserInfo> anticipants = Local.Anticipants;
		Local.Init(info);
		CommonUserInfo self = Local.Members.Find(m => m.PlayerId == SFSllxll.Instance.UserData.UserID);
		eAllianceRoles role = self != null ? self.Role : Role;
		bool roleChanged = role != Role;
		Role = role;
		if (!known)
			return;
		Changes(members, Local.Members, InGameEvent.UI_ALLIANCE_MEMBER_ADDED, InGameEvent.UI_ALLIANCE_MEMBER_REMOVED);
		Changes(anticipants, Local.Anticipants, InGameEvent.UI_ALLIANCE_ANTICIPANT_ADDED, InGameEvent.UI_ALLIANCE_ANTICIPANT_REMOVED);
		EventManager.Instance.callEvent(InGameEvent.UI_ALLIANCE_UPDATED, Local);
		if (roleChanged)
			EventManager.Instance.callEvent(InGameEvent.SFS_MY_ALLIANCE_ROLE_UPDATED_EVENT, Role);
	}

	private static void Changes(List<CommonUserInfo> before, List<CommonUserInfo> after, InGameEvent added, InGameEvent removed)
	{
		foreach (CommonUserInfo user in after)
			if (!before.Exists(b => b.PlayerId == user.PlayerId))
				EventManager.Instance.callEvent(added, user);
		foreach (CommonUserInfo user in before)
			if (!after.Exists(a => a.PlayerId == user.PlayerId))
				EventManager.Instance.callEvent(removed, user);
	}

	/// <summary>
	/// Joined at once: the alliance is the player's, as a member. The one looked at, when it is
	/// that alliance, becomes his, so what shows it tells the player among its members.
	/// </summary>
	public void OnJoined(selrizo.FullAllianceInfo info)
	{
		Local = Remote.ID == info.alliance.aliance_id ? Remote : new AllianceInfo();
		Remote = new AllianceInfo();
		Role = eAllianceRoles.E_MEMBER;
		IsInfoRequested = true;
		OnLocalInfo(info);
	}

	/// <summary>The player waits for the approval of the alliance he asked to join, the one looked at.</summary>
	public void OnWaiting()
	{
		Local = Remote;
		Local.WaitingForApprove = true;
		Remote = new AllianceInfo();
	}

	public void RequestLocalAllianceInfo()
	{
		IsInfoRequested = true;
		SFSllxll.Instance.Send("RequestLocalAllianceInfo", new common.Int64 { value = Local.ID });
	}

	public void JoinToAlliance(long allianceId)
	{
		SFSllxll.Instance.Send("JoinToAlliance", new common.Int64 { value = allianceId });
	}

	public void LeaveFromAlliance()
	{
		SFSllxll.Instance.Send("LeaveFromAlliance");
		Local = new AllianceInfo();
		Role = eAllianceRoles.E_MEMBER;
	}

	public void DisbandLocalAlliance()
	{
		SFSllxll.Instance.Send("DisbandLocalAlliance");
		Local = new AllianceInfo();
		Role = eAllianceRoles.E_MEMBER;
	}

	public void UpdateLocalAlliance()
	{
		SFSllxll.Instance.Send("UpdateLocalAlliance", Local.ToShort());
	}

	public void UpdateRole(long playerId, eAllianceRoles role)
	{
		CommonUserInfo member = Local.Members.Find(m => m.PlayerId == playerId);
		if (member != null)
			member.Role = role;
		SFSllxll.Instance.Send("UpdateRole", new selrizo.AllianceMemberInfo { player_id = playerId, role = ToServerRole(role) });
	}
}
