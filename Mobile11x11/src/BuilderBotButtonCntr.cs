using Mobile11x11;
using Selravex.Utils;
using Selravex.UI;
using selrizo;
using UnityEngine;

/// <summary>
/// The builder's bottom bar. In a PvP league it searches for an opponent first; once a match is
/// found (or for any other match) it offers Ready, and a PvP match counts down to its start time:
/// at zero the builder gets the timeout, ready or not.
/// </summary>
public class BuilderBotButtonCntr : MonoBehaviour
{
	[SerializeField]
	private UIButton _searchButton;
	[SerializeField]
	private UIButton _readyButton;
	[SerializeField]
	private SelravexUILabel _timerLabel;

	private eGameState _builderType;
	private bool _counting;

	private BuilderContent Content
	{
		get { return GetComponentInParent<BuilderContent>(); }
	}

	private void Awake()
	{
		EventDelegate.Add(_searchButton.onClick, OnSearchClick);
		EventDelegate.Add(_readyButton.onClick, OnReadyClick);
	}

	public eGameState BuilderType
	{
		get { return _builderType; }
		set
		{
			_builderType = value;
			bool search = value == eGameState.E_PVP_LEAGUE && !_counting;
			_searchButton.gameObject.SetActive(search);
			_readyButton.gameObject.SetActive(!search);
			if (value == eGameState.E_PVP_TOURNMENT || (value == eGameState.E_TEAM_SUBSTITUTION && Globals.Instance.TimeInfo.PvPStartTimeSet))
				StartCountdown();
		}
	}

	private void OnSearchClick()
	{
		_searchButton.gameObject.SetActive(false);
		Content.StartOpponentSearch();
	}

	private void OnReadyClick()
	{
		_readyButton.isEnabled = false;
		if (_builderType == eGameState.E_WORLD_TOUR || _builderType == eGameState.E_CHAMPIONSHIP)
			Content.OnStartPVE();
		else
			Content.OnReadyClick();
	}

	public void PVPMatchRecived()
	{
		_searchButton.gameObject.SetActive(false);
		_readyButton.gameObject.SetActive(true);
		StartCountdown();
	}

	/// <summary>A match restored at login; an order already sent after the line-up means Ready was pressed.</summary>
	public void PVPMatchRestore(PvPTimeOrder sendOrder)
	{
		PVPMatchRecived();
		_readyButton.isEnabled = sendOrder == null;
	}

	public void SearchCancel()
	{
		_searchButton.gameObject.SetActive(true);
		_readyButton.gameObject.SetActive(false);
	}

	private void StartCountdown()
	{
		_counting = true;
		_timerLabel.gameObject.SetActive(true);
	}

	private void Update()
	{
		if (!_counting)
			return;
		long left = Globals.Instance.TimeInfo.PvPStartTime - GlobalTimer.Instance.UnixTimeS;
		_timerLabel.text = Utils.FormatTimeDoubleDots((int)System.Math.Max(0, left));
		if (left <= 0)
		{
			_counting = false;
			Content.OnReadyTimeout();
		}
	}
}
