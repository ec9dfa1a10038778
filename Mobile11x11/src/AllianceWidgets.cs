using Selravex.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A member or applicant of the player's alliance: name, levels, role and points. An
/// applicant's row has accept and reject buttons; a member's row opens the role choice.
/// </summary>
public class AllianceUserCell : MonoBehaviour
{
	public SelravexUILabel NameLabel;
	public SelravexUILabel LevelLabel;
	public SelravexUILabel RoleLabel;
	public SelravexUILabel PointsLabel;
	public DialogButton AcceptButton;
	public DialogButton RejectButton;
	private CommonUserInfo _data;

	public CommonUserInfo Data
	{
		get { return _data; }
		set
		{
			_data = value;
			UpdateData();
		}
	}

	private void Awake()
	{
		AcceptButton.CloseDialogOnClick = RejectButton.CloseDialogOnClick = false;
		EventDelegate.Add(AcceptButton.Button.onClick, () => Reply(selrizo.ReplyToJoin.APPROVED));
		EventDelegate.Add(RejectButton.Button.onClick, () => Reply(selrizo.ReplyToJoin.REJECTED));
	}

	public void UpdateData()
	{
		bool applicant = _data.Role == eAllianceRoles.E_ANTICIPANT;
		NameLabel.text = _data.DisplayName;
		LevelLabel.text = _data.ManagerLevel.ToString();
		RoleLabel.Alias = _data.Role.Alias();
		PointsLabel.text = _data.Rating.ToString();
		AcceptButton.gameObject.SetActive(applicant);
		RejectButton.gameObject.SetActive(applicant);
	}

	private void Reply(selrizo.ReplyToJoin reply)
	{
		SFSllxll.Instance.Send(new selrizo.ApproveJoiningToAlliance { player_id = _data.PlayerId, reply = reply });
	}

	private void OnClick()
	{
		eAllianceRoles role = Mobile11x11.Globals.Instance.State.Alliance.Role;
		if (_data.Role != eAllianceRoles.E_ANTICIPANT && (role == eAllianceRoles.E_OWNER || role == eAllianceRoles.E_ADMIN))
			AllianceSelectRoleDialog.Show(this);
	}
}

/// <summary>
/// An alliance's emblem: a background and two coloured parts of the chosen pattern.
/// </summary>
public class AllianceLogo : MonoBehaviour
{
	public enum BackgroundType
	{
		Round,
		Square,
	}

	public List<SelravexUISprite> LogoParts = new List<SelravexUISprite>();
	private BackgroundType _bgType;
	private int _logoType;

	private void Awake()
	{
		while (LogoParts.Count < 3)
			LogoParts.Add(NGUITools.AddChild<SelravexUISprite>(gameObject));
	}

	public BackgroundType BgType
	{
		get { return _bgType; }
		set
		{
			_bgType = value;
			LogoParts[0].spriteName = "alliance_bg_" + value.ToString().ToLowerInvariant();
		}
	}

	public int LogoType
	{
		get { return _logoType; }
		set
		{
			_logoType = value;
			LogoParts[1].spriteName = "alliance_logo_" + value + "_1";
			LogoParts[2].spriteName = "alliance_logo_" + value + "_2";
		}
	}

	/// <summary>Part 0 is the background, 1 and 2 the pattern's colours.</summary>
	public void SetColor(int part, Color color)
	{
		LogoParts[part].color = color;
	}

	public void SetSize(int size)
	{
		LogoParts.ForEach(p => p.width = p.height = size);
	}
}

/// <summary>
/// The list of emblem patterns to choose from; a tap outside the objects tagged as its own
/// closes it.
/// </summary>
public class AllianceLogosList : MonoBehaviour
{
	public UIGrid Grid;
	public int LogoCount = 12;
	private Action<int> _onSelect;
	private Action _onHide;
	private List<string> _ownTags;
	private readonly List<AllianceLogo> _logos = new List<AllianceLogo>();

	public bool Active
	{
		get { return gameObject.activeSelf; }
	}

	public void Init(Action<int> onSelect, Action onHide, List<string> ownTags)
	{
		_onSelect = onSelect;
		_onHide = onHide;
		_ownTags = ownTags;
		for (int type = 0; type < LogoCount; type++)
		{
			AllianceLogo logo = NGUITools.AddChild<AllianceLogo>(Grid.gameObject);
			logo.LogoType = type;
			int chosen = type;
			UIEventListener.Get(logo.LogoParts[0].gameObject).onClick += go => Select(chosen);
			_logos.Add(logo);
		}
		Grid.Reposition();
		gameObject.SetActive(false);
	}

	/// <summary>Shows the patterns in the emblem's colours (background, first, second).</summary>
	public void Show(Color[] colors)
	{
		foreach (AllianceLogo logo in _logos)
		{
			for (int part = 0; part < colors.Length && part < logo.LogoParts.Count; part++)
				logo.SetColor(part, colors[part]);
		}
		gameObject.SetActive(true);
		UICamera.onPress += OnPressAnywhere;
	}

	public void Hide()
	{
		UICamera.onPress -= OnPressAnywhere;
		gameObject.SetActive(false);
		if (_onHide != null)
			_onHide();
	}

	private void Select(int type)
	{
		if (_onSelect != null)
			_onSelect(type);
		Hide();
	}

	private void OnPressAnywhere(GameObject go, bool state)
	{
		if (state && go != null && !_ownTags.Contains(go.tag) && !go.transform.IsChildOf(transform))
			Hide();
	}

	private void OnDestroy()
	{
		UICamera.onPress -= OnPressAnywhere;
	}
}

/// <summary>
/// The drop-down that sets whether joining the alliance needs approval.
/// </summary>
public class ApprovalType : MonoBehaviour
{
	public SelravexUILabel ValueLabel;
	public GameObject List;

	/// <summary>The choice shown (and saved).</summary>
	public bool WhisApproval { get; private set; }

	/// <summary>Whether the drop-down is open.</summary>
	public bool State
	{
		get { return List.activeSelf; }
	}

	public void SetApprovalState(bool withApproval)
	{
		WhisApproval = withApproval;
		ValueLabel.Alias = withApproval ? "alliance_with_approval" : "alliance_without_approval";
	}

	public void Open()
	{
		List.SetActive(true);
	}

	public void Close()
	{
		List.SetActive(false);
	}
}
