/*
 * Boots the app on one persistent object. Start subscribes to permission callbacks and asks for
 * any pending Android permissions one at a time. LoadApp then starts a once-per-second internet
 * poll, keeps this object as the surviving singleton, and initializes game state, anti-cheat keys
 * and local notifications. Each frame, Update forwards level loads and state ticks to GameManager
 * and routes the Escape key through a cooldown flag. Pause and resume record the time spent in the
 * background and reload ReinitScene after too long away or a lost connection; when offline, a
 * retry dialog also leads to ReinitScene.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using Mobile11x11;
using Selravex;
using Selravex.Utils;

public class GameApp : MonoBehaviour
{
	/// <summary>
	/// Set by OnLevelWasLoaded, then handled and cleared by the next Update.
	/// </summary>
	bool levelLoaded = false;
	/// <summary>
	/// True only while the app is backgrounded on Android or iOS in a state that needs the reinit
	/// check on resume.
	/// </summary>
	private bool _inBackground = false;
	/// <summary>
	/// Public copy of _inBackground taken at pause; after resume it stays as it was for five
	/// seconds, until ResetBackgroundFlag clears it.
	/// </summary>
	public bool InBackgroundDelay;
	DateTime _backgroundTime;
	Coroutine _checkInternet;
	/// <summary>
	/// While true, Escape is ignored. It is set for 1 s after each level load and for 0.5 s after
	/// each handled Escape, and CheckEscapeCooldown clears it.
	/// </summary>
	private bool _escapeChecked = false;
	private Coroutine _escapeCooldown = null;
	public bool ErrorShown = false;
	/// <summary>
	/// Seconds away after which resuming reloads ReinitScene. Each pause resets it to 10 during a
	/// PvP tournament and to 30 otherwise.
	/// </summary>
	private long _timeToReinit = 30;
	private float _showRemove;
	private Vector2 _mouseHit;

	protected static GameApp _instance = null;
	public static GameApp Instance
	{
		get
		{
			return _instance;
		}
	}

	public static void Delete()
	{
		_instance = null;
	}

	public void StartCoroutineInstance(ICoroutineInstance obj)
	{
		Debug.Log("StartCoroutineInstance");
		StartCoroutine(obj.CoroutineCheck());
	}

	#region Permissions

	/// <summary>
	/// Permissions still pending. Each one is removed when it is granted, denied or skipped, and
	/// CheckNextPermission always requests the first remaining entry.
	/// </summary>
	List<string> _permissionsToAsk = new List<string>()
	{
		"android.permission.GET_ACCOUNTS",
	};

	/// <summary>
	/// ShowPermissionsExplanationDialog looks up each pending permission here, so every entry of
	/// _permissionsToAsk needs a key in this map.
	/// </summary>
	Dictionary<string, string> _permissionsLocalization = new Dictionary<string, string>()
	{
		{ "android.permission.GET_ACCOUNTS", "permission_explanation_get_accounts" },
		{ "android.permission.READ_PHONE_STATE", "permission_explanation_read_phone_state" },
	};

	/// <summary>
	/// The callbacks are subscribed before any request is made and removed again in
	/// StopPermissionsCheckAndStartLoadApp, which is the single exit into LoadApp.
	/// </summary>
	private void InitPermissionCheck()
	{
		PermissionsManager.Current.OnGrantedCallBack += OnGrantedPermission;
		PermissionsManager.Current.OnDeniedCallBack += OnDeniedPermission;
		PermissionsManager.Current.OnUserSkipCallBack += OnSkipPermission;

		if (HavePermissionsToAsk())
		{
			ShowPermissionsExplanationDialog();
		}
		else
		{
			StopPermissionsCheckAndStartLoadApp();
		}
	}

	private bool HavePermissionsToAsk()
	{
		foreach (string permission in _permissionsToAsk)
		{
			if (PermissionsManager.Current.ShouldAskForPermission(permission))
			{
				return true;
			}
		}

		return false;
	}

	private void CheckNextPermission()
	{
		if (_permissionsToAsk.Count > 0)
		{
			PermissionsManager.Current.RequestPermissionIfNeeded(_permissionsToAsk[0]);
		}
		else
		{
			StopPermissionsCheckAndStartLoadApp();
		}
	}

	private void StopPermissionsCheckAndStartLoadApp()
	{
		PermissionsManager.Current.OnGrantedCallBack -= OnGrantedPermission;
		PermissionsManager.Current.OnDeniedCallBack -= OnDeniedPermission;
		PermissionsManager.Current.OnUserSkipCallBack -= OnSkipPermission;

		LoadApp();
	}

	private void OnGrantedPermission(string permission)
	{
		Debug.Log(string.Format("Permission {0} granted", permission));
		_permissionsToAsk.Remove(permission);

		CheckNextPermission();
	}

	private void OnDeniedPermission(string permission)
	{
		Debug.Log(string.Format("Permission {0} denied", permission));
		_permissionsToAsk.Remove(permission);
		// A GET_ACCOUNTS denial asks again with a rationale while the system allows it, and
		// otherwise offers settings or quit; any other denial moves on to the next permission.
		if (permission == "android.permission.GET_ACCOUNTS")
		{
			if (PermissionsManager.Current.ShouldAskForUngrantedPermission("android.permission.GET_ACCOUNTS"))
			{
				PermissionsManager.Current.RequestPermission(
					"android.permission.GET_ACCOUNTS",
					Localization.Get("attention"),
					Localization.Get("permission_get_accounts_denied"),
					Localization.Get("ok"),
					Localization.Get("cancel")
				);
			}
			else
			{
				ShowDontAskAgainContactsPermissionDialog();
			}
		}
		else
		{
			CheckNextPermission();
		}
	}

	private void OnSkipPermission(string permission)
	{
		Debug.Log(string.Format("Permission {0} canceled", permission));
		_permissionsToAsk.Remove(permission);
		if (permission == "android.permission.GET_ACCOUNTS")
		{
			ShowDontAskAgainContactsPermissionDialog();
		}
		else
		{
			CheckNextPermission();
		}
	}

	private void ShowDontAskAgainContactsPermissionDialog()
	{
		Utils.ShowNativeOkCancelDialog(
			"error",
			"permission_get_accounts_dont_ask_again",
			"settings",
			"close",
			OnGoToSettingsCallback,
			OnCloseConfirmCallback
		);
	}

	private void ShowPermissionsExplanationDialog()
	{
		string title = Localization.Get("attention");
		string button = Localization.Get("close");
		string message = string.Empty;
		// Only permissions that still need asking add a line. With one such permission out of one,
		// the message is its text with no trailing newline.
		for (int i = 0; i < _permissionsToAsk.Count; i++)
		{
			if (PermissionsManager.Current.ShouldAskForPermission(_permissionsToAsk[i]))
			{
				message += Localization.Get(_permissionsLocalization[_permissionsToAsk[i]]);
				if (i < _permissionsToAsk.Count - 1)
				{
					message += '\n';
				}
			}
		}

		Utils.ShowNativeMessageDialog(title, message, button, OnCloseExplanationCallback);
	}

	private void OnCloseExplanationCallback()
	{
		CheckNextPermission();
	}

	private void OnCloseConfirmCallback()
	{
		Application.Quit();
	}

	private void OnGoToSettingsCallback()
	{
		PermissionsManager.Current.RequestGoToSettings();
		// The coroutine waits one frame after opening settings, then shows a restart-required
		// dialog that quits the app.
		StartCoroutine(RestartDialogCoroutine());
	}

	private IEnumerator RestartDialogCoroutine()
	{
		yield return null;
		Utils.ShowNativeMessageDialogLocalized("attention", "restart_required", "ok", () => { Application.Quit(); });
	}

	#endregion

	private void LoadApp()
	{
		// The poll starts before the reachability check, so an offline launch returns early but
		// still gets the retry dialog from the poll.
		_checkInternet = StartCoroutine(CheckInternet());
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			return;
		}

		Application.targetFrameRate = 60;
		// The invariant culture makes number formatting and parsing on this thread use '.' as the
		// decimal separator, whatever the device locale.
		System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

		// Unity's object truth test: a second GameApp, for example from a reloaded scene, destroys
		// itself and the first one is kept.
		if (_instance)
		{
			GameObject.Destroy(gameObject);
			return;
		}

		GameObject.DontDestroyOnLoad(gameObject);
		_instance = this;

		StartApp();
		SetupReporter();
	}

	private IEnumerator CheckInternet()
	{
		while (true)
		{
			// Each offline tick defers the error by one frame. ShowServerError stops this poll, so
			// one outage produces one dialog until CheckReinit runs.
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				StartCoroutine(ShowServerErrorCoroutine());
			}
			yield return new WaitForSeconds(1f);
		}
	}

	private IEnumerator ShowServerErrorCoroutine()
	{
		yield return null;
		ShowServerError();
	}

	private void ShowServerError()
	{
		Debug.Log("ShowServerError");
		StopInternetCheck();
		PlatformDialog.SetButtonLabel(Localization.Get("retry").String);
        // The retry button calls CheckReinit, which shows the dialog again if still offline and
        // otherwise loads ReinitScene.
        PlatformDialog.Show(Localization.Get("error").String, Localization.Get("server_error").String, PlatformDialog.Type.SINGLE_BUTTON, CheckReinit);
		ErrorShown = true;
	}
	private void CheckReinit() {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			StartCoroutine(ShowServerErrorCoroutine());
		} else {
				SceneManager.LoadScene("ReinitScene");
		}
	}

	public void StopInternetCheck()
	{
		StopCoroutine(_checkInternet);
	}

	void Start()
	{
		Debug.logger.logEnabled = true;

		InitPermissionCheck();
	}

	private void StartApp()
	{
		GameManager.Instance.SetState(eGameState.E_START);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		SelravexRandom rnd = new SelravexRandom();
		// Every obscured type gets a new crypto key from SelravexRandom, cast to that type's key
		// width.
		ObscuredBool.SetNewCryptoKey((byte)rnd.getRandom());
		ObscuredByte.SetNewCryptoKey((byte)rnd.getRandom());
		ObscuredDecimal.SetNewCryptoKey(rnd.getRandom());
		ObscuredDouble.SetNewCryptoKey((int)rnd.getRandom());
		ObscuredFloat.SetNewCryptoKey((int)rnd.getRandom());
		ObscuredInt.SetNewCryptoKey((int)rnd.getRandom());
		ObscuredLong.SetNewCryptoKey(rnd.getRandom());
		ObscuredSByte.SetNewCryptoKey((sbyte)rnd.getRandom());
		ObscuredShort.SetNewCryptoKey((short)rnd.getRandom());
		ObscuredUInt.SetNewCryptoKey((uint)rnd.getRandom());
		ObscuredULong.SetNewCryptoKey(rnd.getRandom());
		ObscuredUShort.SetNewCryptoKey((ushort)rnd.getRandom());

		LocalNotificationController.Instance.Init();
	}
	public void StartUpdateTimer()
	{
		// OnTimerTick advances the game state by TimeInfo.TimeSpeed, and only while
		// SFSllxll.Instance.IsConnected is true.
		GlobalTimer.Instance.addEventListener(0, OnTimerTick);
	}

	void OnTimerTick(GlobalTimer.CallEventArgs callEventArgs)
	{
		if (SFSllxll.Instance.IsConnected)
		{
			Globals.Instance.State.Update(Globals.Instance.TimeInfo.TimeSpeed);
		}
	}

	void OnLevelWasLoaded(int level)
	{
		levelLoaded = true;
	}

	void Update()
	{
		if (levelLoaded)
		{
			// After a level load, any earlier cooldown is replaced, so Escape is blocked for a
			// full second from this frame.
			GameManager.Instance.OnLevelWasLoaded();

			if (_escapeCooldown != null)
			{
				StopCoroutine(_escapeCooldown);
			}

			_escapeChecked = true;
			_escapeCooldown = StartCoroutine(CheckEscapeCooldown(1f));

			levelLoaded = false;
		}

		GameManager.Instance.UpdateState();

		// Shift plus right click stores a time three seconds ahead in _showRemove and the cursor
		// position in _mouseHit.
		if (Input.GetMouseButtonDown(1))
		{
			if (Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift))
			{
				_showRemove = Time.timeSinceLevelLoad + 3f;
				_mouseHit = Input.mousePosition;
			}
		}

		// Escape acts only when no tutorial chain is running and no cooldown is active. It closes
		// the top dialog first, then falls back to scene-specific handling.
		if (Input.GetKeyDown(KeyCode.Escape) && MonoBehaviourSingleton<TutorialController>.Instance.GetCurrentChain() == null && _escapeChecked == false)
		{
			var dialogs = SelravexUIRoot.Instance.GetModulesComponent<BaseDialog>();
			if (dialogs.Count > 0)
			{
				// After sorting, the dialog with the greatest DialogPanelDepth comes first and is
				// the one sent back.
				dialogs.Sort(DialogsSortFunc);
				dialogs[0].GoBack();
			}
			else if (SceneManager.GetActiveScene().name == "main_gui")
			{

				if (CenterMenu.Instance.SelectedBuilding != null)
				{
					CenterMenu.Instance.unselectBuilding();
				}
				else
				{
					Utils.ShowQuitGameDialog();
				}
			}
			else if (SceneManager.GetActiveScene().name == "Viewer")
			{
				var obj = FindObjectOfType(typeof(Viewer.UI.TopPanelModuleController)) as Viewer.UI.TopPanelModuleController;
				if (obj != null)
				{
					obj.HideMessages();
				}
			}

			_escapeChecked = true;
			_escapeCooldown = StartCoroutine(CheckEscapeCooldown(0.5f));
		} 
	}

	private int DialogsSortFunc(BaseDialog a, BaseDialog b)
	{
		// Compares b to a to get a descending order: depths 3 and 7 sort as 7, 3.
		return b.DialogPanelDepth.CompareTo(a.DialogPanelDepth);
	}

	IEnumerator CheckEscapeCooldown(float time)
	{
		yield return new WaitForSeconds(time);
		_escapeChecked = false;
	}

	protected void OnApplicationPause(bool pause)
	{
		if (!pause)//OnFocus
		{
			LocalNotificationController.Instance.CancelAllNotifications();
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				if (_inBackground)
				{
					// Example: 45 s away with a limit of 30 triggers a reinit. A negative elapsed
					// time, as when the device clock moves back, also triggers it, and so does a
					// lost connection, however short the absence.
					if ((DateTime.Now.Subtract(_backgroundTime).TotalSeconds > _timeToReinit || DateTime.Now.Subtract(_backgroundTime).TotalSeconds < 0) || !SFSllxll.Instance.IsConnected)
					{
						Debug.Log("ReInit when restore backgrounding app");
						SceneManager.LoadScene("ReinitScene");
					}
				}
				_inBackground = false;
				// Clears InBackgroundDelay five seconds after resume.
				StartCoroutine(ResetBackgroundFlag());
	            Debug.Log("reinit out " + InBackgroundDelay +  " " + DateTime.Now + " " + DateTime.Now.Subtract(_backgroundTime).TotalSeconds + " " +   _timeToReinit);
			}
		}
		else//OnLostFocus
		{
			LocalNotificationController.Instance.SetNotifications();
			LocalNotificationController.Instance.FireNotifications();
			Debug.Log("Calling LocalNotificationController.Instance.SavePreferences();");
			LocalNotificationController.Instance.SavePreferences();

            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{
                _inBackground = true;
				// The flag is dropped during a payment, a full-screen ad or while UserID is -1, so
				// resuming from these skips the reinit check.
				_timeToReinit = Globals.Instance.State.PvPTournamentManager.IsInTournament ? 10 : 30;
                if (InApp.PaymentInProcess || MonoBehaviourSingleton<AdsController>.Instance.fullScreeenContentShowing || SFSllxll.Instance.UserData.UserID == -1)
                {
                    _inBackground = false;
                }
                InBackgroundDelay = _inBackground;
                _backgroundTime = DateTime.Now;
	            Debug.Log("reinit in " + _inBackground + " " + _backgroundTime  + " " + _timeToReinit);
			}
		}
	}

	IEnumerator ResetBackgroundFlag()
	{
		yield return new WaitForSeconds(5);
		InBackgroundDelay = false;
	}

	private void SetupReporter()
	{
	}
}
