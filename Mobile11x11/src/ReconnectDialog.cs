/*
 * Shows modal dialogs for server failures and runs a reconnect attempt from one of them. The
 * static error helpers mount a generic message dialog, fall back to a native platform dialog when
 * mounting returns null, and do nothing while GameApp reports an error already shown. Show allows
 * one ReconnectDialog at a time through the static _isShowing flag, which OnDestroy clears. The
 * dialog's button starts a connection and listens for its result: success disconnects and loads
 * ReinitScene, while failure hides the preloader and makes the dialog background opaque again.
 */
using static ExtentionBehaviour;
using Selravex.UI;
using Viewer;
using Viewer.GameEvents;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;


  public class ReconnectContent : MonoBehaviour
  {
    public SelravexUILabel Label;
  }

  public class ReconnectDialog : MainDialog
  {
    public enum ReconnectReason
    {
      DISCONNECT, ANOTHER_SESSION_LOGIN, MAINTANANCE, ERROR
    }

    ReconnectContent reconnectContent;
    static bool _isShowing = false;

    public static void ShowUpdateAvailableDialog(EventDelegate.Callback onOk)
    {
      // The button is created with close set to false, so the dialog stays open after a tap. The
      // label is widened only when a mounted dialog is returned; a null result means either an
      // error was already shown or the platform fallback was used.
      var message = ShowServerErrorDialog("update_available", "version_error", "update_button", onOk, false);
      if (message != null)
      {
        message.Label.width = 1400;
      }
    }

    /// <summary>
    /// Uses the title "error" and the "try_again" button text, and the button closes the dialog.
    /// </summary>
    public static void ShowServerErrorDialog(string msgAlias, EventDelegate.Callback onOk)
    {
      ShowServerErrorDialog("error", msgAlias, "try_again", onOk);
    }

    private static MessageDialog ShowServerErrorDialog(string titleAlias, string msgAlias, string btnAlias, EventDelegate.Callback onOk, bool close = true)
    {
      // When an error is already shown, nothing is displayed and onOk is never called.
      if (GameApp.Instance.ErrorShown)
      {
        return null;
      }
      UIRoot11x11.MountingInProcess = false;
      var dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
      if (dialog != null)
      {
        dialog.Title = titleAlias;
        dialog.Label.Alias = msgAlias;
        dialog.openSound = GlobalVars.SoundError;

        var okBtn = Utils.CreateDialogButton();
        okBtn.Type = ButtonType.DialogGreen;
        okBtn.Label.Alias = btnAlias;
        okBtn.CloseDialogOnClick = close;
        EventDelegate.Add(okBtn.Button.onClick, onOk);

        dialog.AddButtons(okBtn);

        dialog.ShowCloseButton(false);

        return dialog;
      }
      else
      {
        // Fallback when the message dialog can't be mounted: the native dialog always uses the
        // "error" title whatever titleAlias was passed, and its button invokes onOk.
        PlatformDialog.SetButtonLabel(Localization.Get(btnAlias).String);
        PlatformDialog.Show(Localization.Get("error").String, Localization.Get(msgAlias).String, PlatformDialog.Type.Yes, () =>
        {
          onOk.Invoke();
        });
        return null;
      }
    }

    public static ReconnectDialog Show(ReconnectReason reason = ReconnectReason.DISCONNECT)
    {
      // && binds tighter than ||, so the null check on GameApp.Instance guards only the ErrorShown
      // test, and _isShowing alone blocks a second dialog.
      if (_isShowing || GameApp.Instance != null && GameApp.Instance.ErrorShown)
      {
        return null;
      }
      UIRoot11x11.MountingInProcess = false;
      _isShowing = true;
      var dialog = SelravexUIRoot.Instance.Mount<ReconnectDialog>("reconnect_dialog");
      UIRoot11x11.MountingInProcess = false;
      if (dialog == null)
      {
        // The flag is cleared when mounting fails, so a later Show can try again.
        _isShowing = false;
        return null;
      }
      dialog.Init(reason);
      return dialog;
    }

    /// <summary>
    /// MaxHeight of 1400 is the limit OnRefresh enforces, and AlwaysOnTop keeps this dialog above
    /// others.
    /// </summary>
    protected override void Awake()
    {
      base.Awake();
      CreateDialog();
      MinHeight = 600;
      MaxHeight = 1400;
      openSound = GlobalVars.SoundError;
      Title = "attention";
      AlwaysOnTop = true;
    }

    /// <summary>
    /// Show calls this after mounting. The button keeps the dialog open so the user can retry more
    /// than once. Every reason runs the same retry handler; only the message and button text
    /// differ, with ERROR labelling the button "ok".
    /// </summary>
    void Init(ReconnectReason reason)
    {
      reconnectContent = this.AddContent<ReconnectContent>(GlobalVars.ReconnectContentPath);

      SetContentPad(102, 102, 63, 63);
      ShowCloseButton(false);

      var okBtn = Utils.CreateDialogButton();
      okBtn.Type = ButtonType.DialogGreen;
      okBtn.CloseDialogOnClick = false;
      EventDelegate.Add(okBtn.Button.onClick, OnRetryClick);
      
      AddButtons(okBtn);

      switch (reason)
      {
        case ReconnectReason.DISCONNECT:
          reconnectContent.Label.Alias = "ping_error";
          okBtn.Label.Alias = "retry";
          break;
        case ReconnectReason.ERROR:
          reconnectContent.Label.Alias = "something_goes_wrong";
          okBtn.Label.Alias = "ok";
          break;
        case ReconnectReason.ANOTHER_SESSION_LOGIN:
          reconnectContent.Label.Alias = "login_another_session";
          okBtn.Label.Alias = "retry";
          break;        
        case ReconnectReason.MAINTANANCE:
          reconnectContent.Label.Alias = "login_error";
          okBtn.Label.Alias = "retry";
          break;
      }
    }

    protected override void OnRefresh()
    {
      base.OnRefresh();
      // When the background grows past MaxHeight, the label switches to shrinking its text and
      // loses the excess height: a 1600 background with MaxHeight 1400 takes 200 off the label
      // before the size is recalculated.
      if (dlgScript.Bg.height > MaxHeight)
      {
        reconnectContent.Label.overflowMethod = UILabel.Overflow.ShrinkContent;
        reconnectContent.Label.height += MaxHeight - dlgScript.Bg.height;
        UpdateSize();
      }
    }

    /// <summary>
    /// Clearing the flag lets the next Show mount a new dialog, and removing both listeners stops a
    /// pending connection result from reaching a destroyed dialog.
    /// </summary>
    protected override void OnDestroy()
    {
      base.OnDestroy();
      _isShowing = false;
      EventManager.Instance.removeEventListener(InGameEvent.SFS_CONNECTION_SUCCESS, OnConnectionSuccess);
      EventManager.Instance.removeEventListener(InGameEvent.SFS_CONNECTION_ERROR, OnConnectionError);
    }

    protected void OnRetryClick()
    {
      foreach (var dlg in SelravexUIRoot.Instance.GetModulesComponent<SelravexUIDialog>())
      {
        dlg.DestroyDialog();
      }
      
      // The background is hidden while the preloader is up and made visible again in
      // OnConnectionError.
      dlgScript.Bg.alpha = 0;
      Preloader.Instance.Show("ping_retry");
      SFSllxll.Instance.Connect();

      EventManager.Instance.addEventListener(InGameEvent.SFS_CONNECTION_SUCCESS, OnConnectionSuccess);
      EventManager.Instance.addEventListener(InGameEvent.SFS_CONNECTION_ERROR, OnConnectionError);
    }

    protected void OnConnectionSuccess(CallEventArgs callEventArgs = null)
    {     
      // Each result handler removes both listeners, so only the first result of a retry is
      // handled.
      EventManager.Instance.removeEventListener(InGameEvent.SFS_CONNECTION_SUCCESS, OnConnectionSuccess);
      EventManager.Instance.removeEventListener(InGameEvent.SFS_CONNECTION_ERROR, OnConnectionError);

      SFSllxll.Instance.Disconnect();
      SceneManager.LoadScene("ReinitScene");
    }

    protected void OnConnectionError(CallEventArgs callEventArgs = null)
    {
      EventManager.Instance.removeEventListener(InGameEvent.SFS_CONNECTION_SUCCESS, OnConnectionSuccess);
      EventManager.Instance.removeEventListener(InGameEvent.SFS_CONNECTION_ERROR, OnConnectionError);

      // The dialog stays open after a failure, so making the background visible again lets the
      // user press retry once more.
      Preloader.Instance.Hide();

      dlgScript.Bg.alpha = 1;
    }
  }
