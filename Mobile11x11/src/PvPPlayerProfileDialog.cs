/*
 * Shows a PvP player's profile in two tabs, profile and players, after fetching it from the
 * server. ShowProfile destroys any open instance, mounts a new one and calls StartInit, which
 * subscribes to the profile-received event before sending the request. The reply fills both tabs,
 * and the team list calls OnLoadFinish once its grid is built. Until then the preloader is shown,
 * the tabs are locked and the selected tab's content stays hidden.
 */
using System;
using Mobile11x11;
using Selravex.UI;

public class PvPPlayerProfileDialog : MainTabsDialog
{
	private PvPPlayerProfileContent _pvpPlayerProfileContent;
	private PvPUserTeamListContent  _pvpUserTeamListContent;

	private bool isInited;

	static public void ShowProfile(long idPlayer)
	{
		PvPPlayerProfileDialog pvpPlayerProfileDialog = SelravexUIRoot.Instance.GetModuleComponent<PvPPlayerProfileDialog>();
		if (pvpPlayerProfileDialog != null)
		{
			// An open profile dialog is destroyed immediately, so the new one replaces it and only
			// one is kept.
			pvpPlayerProfileDialog.DestroyDialogNow(false);
		}
		pvpPlayerProfileDialog = SelravexUIRoot.Instance.Mount<PvPPlayerProfileDialog>("pvp_player_profile_dialog", null);
		if (pvpPlayerProfileDialog != null)
		{
			pvpPlayerProfileDialog.StartInit(idPlayer);
		}
	}

    static public void ShowProfile(TeamInfo opponent)
    {
        // PvPOpponent and PvPTeamInfo carry the profile id under different property names; any
        // other TeamInfo is only logged.
        var oppo = opponent as PvPOpponent;
        var pvpTeamInfo = opponent as PvPTeamInfo;
        if (oppo != null)
        {
            UnityEngine.Debug.Log("ShowProfile( PvPOpponent.ID " + oppo.ProfileID + ");");
            ShowProfile(oppo.ProfileID);
        }
        else if (pvpTeamInfo != null)
        {
            UnityEngine.Debug.Log("ShowProfile(PvPTeamInfo.ID " + pvpTeamInfo.ProfileId + ");");
            ShowProfile(pvpTeamInfo.ProfileId);
        }
        else
        {
            UnityEngine.Debug.Log("opponent is not PvP !");
        }
    }

	protected override void Awake()
	{
		base.Awake();
		this.CreateDialog();
		this._pvpPlayerProfileContent = this.AddTabsContent<PvPPlayerProfileContent>(GlobalVars.PvPPlayerProfileContentPath, "pvp_profile_tab_profile", null);
		this._pvpUserTeamListContent  = this.AddTabsContent<PvPUserTeamListContent >(GlobalVars.PvPUserTeamListContentPath , "pvp_profile_tab_players" , null);
		this.SetContentPad(12, 12, 12, 18);
		// The preloader stays visible until OnLoadFinish hides it.
		this.ShowContentPreloader(null, 0);
		(this.dlgScript as BaseDialogScript).InfoBtn.gameObject.SetActive(false);
	}

	public void StartInit(long idPlayer)
	{
		// Subscribing before sending the request means even a fast reply is caught.
		EventManager.Instance.addEventListener(InGameEvent.SFS_PVP_PLAYER_PROFILE_RECEIVED, new Action<ExtentionBehaviour.CallEventArgs>(this.onProfileReceived));
		SFSllxll.Instance.GetPvPProfileInfo(idPlayer);
	}

	private void onProfileReceived(ExtentionBehaviour.CallEventArgs obj)
	{
		var info = obj.Content as selrizo.OpponentTeamInfo;
		this._pvpPlayerProfileContent.InitContent(info);
		this._pvpUserTeamListContent.Init(info, new Action(this.OnLoadFinish));
		// Unsubscribing after the first reply means any later reply is not handled again.
		EventManager.Instance.removeEventListener(InGameEvent.SFS_PVP_PLAYER_PROFILE_RECEIVED, new Action<ExtentionBehaviour.CallEventArgs>(this.onProfileReceived));
	}

	/// <summary>
	/// A dialog destroyed before its reply came hears no more replies.
	/// </summary>
	protected override void OnDestroy()
	{
		EventManager.Instance.removeEventListener(InGameEvent.SFS_PVP_PLAYER_PROFILE_RECEIVED, new Action<ExtentionBehaviour.CallEventArgs>(this.onProfileReceived));
		base.OnDestroy();
	}

	private void OnLoadFinish()
	{
		this.HideContentPreloader();
		foreach (TabButton current in this.tabButtons)
		{
			current.GetComponent<UnityEngine.Collider>().enabled = true;
		}
		// Colliders inside the player grid are disabled, so the list in this dialog takes no
		// input.
		UnityEngine.Collider[] componentsInChildren = this._pvpUserTeamListContent.playerGrid.Script.Grid.GetComponentsInChildren<UnityEngine.Collider>();
		for (var i = 0; i < componentsInChildren.Length; i++)
		{
			UnityEngine.Collider col = componentsInChildren[i];
			col.enabled = false;
		}
		// The profile tab becomes visible now, after SelectTab kept content hidden during loading.
		this._pvpPlayerProfileContent.gameObject.SetActive(true);
		this.isInited = true;
	}

	public override void SelectTab(int index)
	{
		base.SelectTab(index);
		// Before loading ends, every tab button collider is disabled and the selected tab's
		// content is hidden again after the base selection.
		if (!this.isInited)
		{
			foreach (TabButton current in this.tabButtons)
			{
				current.GetComponent<UnityEngine.Collider>().enabled = false;
			}
			this.tabContents[index].SetActive(false);
		}
	}
}
