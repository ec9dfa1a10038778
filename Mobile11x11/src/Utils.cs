/*
 * Static helpers shared by the game client's UI and game logic. They mount message, approval,
 * native and problem dialogs on the Selravex UI root, and they route quest targets, boosts and
 * buildings to a game state or a selected building. They also format durations, dates and numbers;
 * FormatTime depends on the timeMax and timeUnitMax tables declared here. Lineup code assigns
 * players to scheme positions and converts team data into selrizo types. Most methods read or
 * change global state through Globals.Instance, GameManager.Instance and SelravexUIRoot.Instance,
 * and several dialog paths check or reset UIRoot11x11.MountingInProcess.
 */
using Library11x11;
using selrizo;
using selrizo;
using Mobile11x11;
using Selravex;
using Selravex.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;
using FontStyle = UnityEngine.FontStyle;
using KitInfo = Mobile11x11.KitInfo;
using Object = UnityEngine.Object;
using Building = Mobile11x11.Building;
using Perk = Library11x11.Perk;
using Position = Library11x11.Position;
using Skill = Library11x11.Skill;
using Stage = selrizo.Stage;
using Team = selrizo.Team;

public static class Utils
{
    public static BuildingImage AddBuildingImage(GameObject parent)
    {
        // Adds the prefab at GlobalVars.BuildingImagePath as a child of parent and returns its
        // component with no further setup. The box variant below works the same way with its own
        // prefab path.
        BuildingImage instance = parent.AddChild<BuildingImage>(GlobalVars.BuildingImagePath);
        return instance;
    }

    public static BuildingImageBox AddBuildingImageBox(GameObject parent)
    {
        BuildingImageBox instance = parent.AddChild<BuildingImageBox>(GlobalVars.BuildingImageBoxPath);
        return instance;
    }

    public static BaseHint AddPlayerHint(Player player, GameObject target, Vector3 localPosition, bool show = true, bool findClippingPanel = false)
    {
        // The hint is parented to the UI root, not to target. SetPosition then places it against
        // target using localPosition, and it searches for a clipping panel only when
        // findClippingPanel is set.
        BaseHint hint = SelravexUIRoot.Instance.gameObject.AddChild<BaseHint>(GlobalVars.BaseHintPath);
        hint.SetPosition(target, localPosition, findClippingPanel);
        hint.ShowOnRefresh = show;
        PlayerHintContent content = hint.AddContent<PlayerHintContent>(GlobalVars.PlayerHintContentPath);
        // Subscribing UpdateTable to BeforeRefresh means every refresh of the hint first updates
        // the content's table. The player data is set only after this subscription is in place.
        hint.BeforeRefresh += content.UpdateTable;
        content.SetData(player);
        return hint;
    }

    public static HeaderHint AddHeaderHint(string textAlias, GameObject target, Vector3 localPosition, bool findClippingPanel = false)
    {
        HeaderHint hint = SelravexUIRoot.Instance.gameObject.AddChild<HeaderHint>(GlobalVars.HeaderHintPath);
        hint.SetPosition(target, localPosition, findClippingPanel);
        HeaderHintContent content = hint.AddContent<HeaderHintContent>(GlobalVars.HeaderHintContentPath);
        // The text is applied as a localization alias, not as raw text.
        content.Label.Alias = textAlias;
        return hint;
    }

    public static PlayerProgressBar AddPlayerProgressBar(GameObject parent, Player player, PlayerProgressBar.ValueType type)
    {
        // The bar is bound to player and the value type right after it is created, so callers
        // receive it already configured.
        PlayerProgressBar instance = parent.AddChild<PlayerProgressBar>(GlobalVars.PlayerProgressBarPath);
        instance.SetData(player, type);
        return instance;
    }

    public static T CreateDialogButton<T>() where T : DialogButton
    {
        // The prefab path is built from the requested type's name, so each DialogButton subclass
        // needs a prefab named after it under GlobalVars.DialogButtonsPath. For the base type this
        // loads "DialogButton.prefab". If the prefab has no T component, GetComponent returns
        // null.
        GameObject dialogButton = Object.Instantiate(GlobalLoad.Get<GameObject>($"{GlobalVars.DialogButtonsPath}{typeof(T).Name}.prefab", string.Empty));
        T dialogButtonComponent = dialogButton.GetComponent<T>();
        return dialogButtonComponent;
    }

    public static DialogButton CreateDialogButton()
    {
        // Every plain button made here plays the close-click sound. The generic overload above
        // leaves Sound untouched.
        DialogButton dialogButton = CreateDialogButton<DialogButton>();
        dialogButton.Sound = GlobalVars.SoundCloseClick;
        return dialogButton;
    }

    public static void ShowTestMessageDialog(EventDelegate.Callback onSave)
    {
        // Builds a two-button dialog. The cancel button gets no handler here, while the save
        // button runs onSave when clicked. The title and message are set as aliases.
        DialogButton firstButton = CreateDialogButton();
        firstButton.Type = ButtonType.DialogBlue;
        firstButton.Label.Alias = "cancel";

        DialogButton secondButton = CreateDialogButton();
        secondButton.Type = ButtonType.DialogGreen;
        secondButton.Label.Alias = "save";
        EventDelegate.Add(secondButton.Button.onClick, onSave);

        DialogButton[] buttons = new DialogButton[2] { firstButton, secondButton };
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
        dialog.Title = "title_alias";
        dialog.Label.Alias = "message_alias";
        dialog.AddButtons(buttons);
    }

    public static void ShowComingSoonDialog(bool playOpenSound = true)
    {
        // Shows the "coming_soon" alias under the "attention" title and passes the sound choice
        // through.
        InformationWindow("attention", "coming_soon", playOpenSound);
    }

    public static void InformationWindow(string windowTitle, string windowContent, bool playOpenSound = true)
    {
        // If Mount returns null, nothing is configured. The open sound is assigned rather than
        // only cleared: false mutes the popup, and true sets the popup sound explicitly.
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
        if (dialog != null)
        {
            dialog.openSound = playOpenSound ? GlobalVars.SoundPopupWindow : null;
            dialog.Title = windowTitle;
            dialog.Label.Alias = windowContent;
        }
    }

    public static MessageDialog ShowMessageDialog(string title, string text, bool ok = false, bool localized = true, bool playOpenSound = true,
        string okAlias = "ok", EventDelegate.Callback onOkClick = null)
    {
        // Routes on localized. When it is true, text is treated as a localization alias; when
        // false, text is shown literally. On both routes the title is still passed through Title,
        // and an empty title falls back to "attention".
        if (localized)
        {
            return ShowMessageDialogLocalized(title, text, ok, playOpenSound, okAlias, onOkClick);
        }

        return ShowMessageDialogSimple(title, text, ok, playOpenSound, okAlias, onOkClick);
    }

    private static MessageDialog ShowMessageDialogLocalized(string title, string alias, bool ok, bool playOpenSound,
        string okAlias, EventDelegate.Callback onOkClick = null)
    {
        // When Mount returns null, the method returns null without creating any buttons.
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
        if (dialog != null)
        {
            if (string.IsNullOrEmpty(title))
            {
                title = "attention";
            }

            dialog.Title = title;
            // Localized mode makes the label resolve Alias through localization. The simple
            // variant below uses Standard mode and writes the text directly.
            dialog.Label.Type = SelravexUILabel.Types.Localized;
            dialog.Label.Alias = alias;
            if (ok)
            {
                // The OK button is added only when ok is true. Its click runs onOkClick, and the
                // dialog gets exactly this one button.
                DialogButton button = CreateDialogButton();
                button.Type = ButtonType.DialogGreen;
                button.Label.Alias = okAlias;
                EventDelegate.Add(button.Button.onClick, onOkClick);
                DialogButton[] buttons = new DialogButton[1] { button };
                dialog.AddButtons(buttons);
            }

            // The sound is cleared only when it is not wanted; otherwise the dialog keeps its
            // default open sound.
            if (!playOpenSound)
            {
                dialog.openSound = null;
            }
        }

        return dialog;
    }

    private static MessageDialog ShowMessageDialogSimple(string title, string text, bool ok, bool playOpenSound,
        string okAlias, EventDelegate.Callback onOkClick = null)
    {
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
        if (dialog != null)
        {
            if (string.IsNullOrEmpty(title))
            {
                title = "attention";
            }

            dialog.Title = title;
            // Standard label mode shows text exactly as given. The title still goes through Title
            // and the OK caption through Alias; only ShowMessageDialogNotLocalized below makes
            // those literal as well.
            dialog.Label.Type = SelravexUILabel.Types.Standard;
            dialog.Label.text = text;

            if (ok)
            {
                DialogButton button = CreateDialogButton();
                button.Type = ButtonType.DialogGreen;
                button.Label.Alias = okAlias;
                DialogButton[] buttons = new DialogButton[1] { button };
                EventDelegate.Add(button.Button.onClick, onOkClick);
                dialog.AddButtons(buttons);
            }

            if (!playOpenSound)
            {
                dialog.openSound = null;
            }
        }

        return dialog;
    }

    public static MessageDialog ShowMessageDialogNotLocalized(string title, string text, bool ok, bool playOpenSound,
        string okText, EventDelegate.Callback onOkClick = null)
    {
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
        if (dialog != null)
        {
            if (string.IsNullOrEmpty(title))
            {
                title = "attention";
            }

            // This variant sets TitleText, where the other variants set Title.
            dialog.TitleText = title;
            dialog.Label.Type = SelravexUILabel.Types.Standard;
            dialog.Label.text = text;
            if (ok)
            {
                DialogButton button = CreateDialogButton();
                button.Type = ButtonType.DialogGreen;
                // The button caption is also put in Standard mode, so okText is written straight
                // into the label text.
                button.Label.Type = SelravexUILabel.Types.Standard;
                button.Label.text = okText;
                DialogButton[] buttons = new DialogButton[1];
                buttons.SetValue(button, 0);
                EventDelegate.Add(button.Button.onClick, onOkClick);
                dialog.AddButtons(buttons);
            }

            if (!playOpenSound)
            {
                dialog.openSound = null;
            }
        }

        return dialog;
    }


    public static MessageDialog ShowApprovalDialog(string title, string alias, string okAlias, Action okAction,
        string cancelAlias = "cancel", Action cancelAction = null)
    {
        // Two-button confirmation with OK (green) first and cancel (blue) second. The title and
        // body are aliases, and an empty title becomes "attention".
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");

        if (dialog != null)
        {
            if (string.IsNullOrEmpty(title))
            {
                title = "attention";
            }

            dialog.Title = title;
            dialog.Label.Type = SelravexUILabel.Types.Localized;
            dialog.Label.Alias = alias;

            DialogButton okButton = CreateDialogButton();
            okButton.Type = ButtonType.DialogGreen;
            okButton.Label.Alias = okAlias;
            if (okAction != null)
            {
                // The lambda adapts System.Action to the EventDelegate callback type. A handler is
                // attached only when an action is supplied, so a null action leaves that button
                // without a handler from this method; the same applies to cancel below.
                EventDelegate.Add(okButton.Button.onClick, () => okAction());
            }

            DialogButton cancelButton = CreateDialogButton();
            cancelButton.Type = ButtonType.DialogBlue;
            cancelButton.Label.Alias = cancelAlias;
            if (cancelAction != null)
            {
                EventDelegate.Add(cancelButton.Button.onClick, () => cancelAction());
            }

            DialogButton[] buttons = new DialogButton[2] { okButton, cancelButton };

            dialog.AddButtons(buttons);
        }

        return dialog;
    }

    public static void GoToTransfer()
    {
        // Transfers need their dependencies met. Even then, the transfer state opens only once the
        // TRANSFER_FINISH tutorial chain is done or the scouts staff has level 1 or more;
        // otherwise the office building is selected instead.
        if (Globals.Instance.IsTransferAvailable())
        {
            if (MonoBehaviourSingleton<TutorialController>.Instance.ChainForType(eTutorChain.TRANSFER_FINISH).Done ||
                Globals.Instance.State.Staff.Scouts.Level > 0)
            {
                GameManager.Instance.SetState(eGameState.E_TRANSFER, null, true);
            }
            else
            {
                GoToBuilding(eBuildingType.OFFICE);
            }
        }
        else
        {
            GoToBuilding(eBuildingType.OFFICE);
            // When transfers are locked, the office is selected and a message explains why. The
            // first unmet dependency supplies the required level, and the office building
            // parameters supply the localized name; both become the two format arguments of
            // "transfer_not_available".
            Dependency dep = Globals.Instance.GetFirstProblemDependency(Globals.Instance.Parms.TransferDependencies);
            BuildingParm param = Globals.Instance.Parms.BuildParameters.Find((BuildingParm b) =>
                b.Type == eBuildingType.OFFICE);
            MessageDialog dialog = ShowMessageDialog(string.Empty, "transfer_not_available", false);
            dialog.Label.Format(dep.RequiredLevel, Localization.Get(param.Alias).String);
        }
    }

    public static void GoToBuilding(eBuildingType buildingType)
    {
        Building building = null;
        // Picks the highest-level building of the requested type. On equal levels the first one in
        // State.Buildings wins because the comparison is strict. If no building of that type
        // exists, null is passed to SelectBuilding.
        foreach (Building b in Globals.Instance.State.Buildings)
        {
            if (b.Type == buildingType)
            {
                if (building == null)
                {
                    building = b;
                }
                else if (b.Level > building.Level)
                {
                    building = b;
                }
            }
        }
        CenterMenu.Instance.SelectBuilding(building);
    }

    public static void ShowNativeMessageDialogLocalized(string title, string alias, string btnAlias, EventDelegate.Callback onOk)
    {
        // The button caption, title and message are all looked up in Localization before reaching
        // PlatformDialog. The non-localized variant below passes them through unchanged.
        PlatformDialog.SetButtonLabel(Localization.Get(btnAlias).String);
        // The lambda wraps onOk so the callback may be null; pressing OK then calls nothing.
        PlatformDialog.Show(Localization.Get(title).String, Localization.Get(alias).String, PlatformDialog.Type.OK, () =>
        {
            if (onOk != null)
            {
                onOk();
            }
        });
    }

    public static void ShowNativeMessageDialog(string title, string text, string btnText, EventDelegate.Callback onOk)
    {
        PlatformDialog.SetButtonLabel(btnText);
        PlatformDialog.Show(title, text, PlatformDialog.Type.OK, () =>
        {
            if (onOk != null)
            {
                onOk();
            }
        });
    }

    public static void ShowNativeOkCancelDialog(string title, string alias, string btnOkAlias, string btnCancelAlias, EventDelegate.Callback onOk, EventDelegate.Callback onCancel)
    {
        // The OK and cancel captions are set before Show. Both callbacks are wrapped, so either
        // may be null.
        PlatformDialog.SetButtonLabel(Localization.Get(btnOkAlias).String, Localization.Get(btnCancelAlias).String);
        PlatformDialog.Show(Localization.Get(title).String, Localization.Get(alias).String, PlatformDialog.Type.OK_CANCEL, () =>
        {
            if (onOk != null)
            {
                onOk();
            }
        }, () =>
        {
            if (onCancel != null)
            {
                onCancel();
            }
        });
    }

    public static void ShowPaymentResultDialog(bool paymentCompleted)
    {
        // The mounting flag is cleared before any result dialog is mounted.
        UIRoot11x11.MountingInProcess = false;
        if (paymentCompleted)
        {
            // When no pack is current, the pack is recovered from the last stored product ID. This
            // happens only if the last stored receipt ID occurs somewhere inside the state's
            // receipt ID string.
            if (Globals.Instance.PaymentManager.currentPackInfo == null && Globals.Instance.State.ReceiptID.IndexOf(Settings.Instance.LastReceiptID) != -1)
            {
                VerificationPack vPack = Globals.Instance.Parms.Products.GetVerificationPack(Settings.Instance.LastProductID);
                if (vPack != null)
                {
                    Globals.Instance.PaymentManager.currentPackInfo = vPack.PackInfo;
                }
            }
            // Subscriptions get their own dialog. Every other successful purchase, including one
            // whose pack could not be recovered, gets the "purchase_complete" message with a
            // "continue" button, kept on top.
            if (Globals.Instance.PaymentManager.currentPackInfo != null && Globals.Instance.PaymentManager.currentPackInfo.PackType == ePackType.SUBSCRIPTION)
            {
                SubscriptionBoughtDialog.Show(Globals.Instance.PaymentManager.currentPackInfo);
            }
            else
            {
                ShowMessageDialog("congratulations", "purchase_complete", true, true, true, "continue").AlwaysOnTop = true;
            }

            // One-shot listener: on the next DIALOG_CLOSED event, ShowVipLevelUpDialog removes
            // itself and shows a VIP level-up if one is due. Failed payments register no listener.
            EventManager.Instance.addEventListener(InGameEvent.DIALOG_CLOSED, ShowVipLevelUpDialog);
        }
        else
        {
            ShowMessageDialog("error", "purchase_error", true, true, true, "continue").AlwaysOnTop = true;
        }

        UIRoot11x11.MountingInProcess = false;
        // Both the Settings flag and the MainGUI flag are cleared whatever the outcome.
        Settings.Instance.ShowPaymentResult = false;
        MainGUI.ShowPaymentResult = false;
    }

    private static void ShowVipLevelUpDialog(ExtentionBehaviour.CallEventArgs callEventArgs)
    {
        // Removing the handler before showing the dialog stops it from running again on later
        // dialog closes, including the close of the VIP dialog itself.
        EventManager.Instance.removeEventListener(InGameEvent.DIALOG_CLOSED, ShowVipLevelUpDialog);
        VipLevelUpDialog.ShowIfNeed(Globals.Instance.State.VipRank.Level);
    }

    public static void ShowIncomeDialog(selrizo.Income income)
    {
        UIRoot11x11.MountingInProcess = false;
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
        // The notice stays on top, and its label shrinks the content to fit a fixed 1300 by 200
        // box.
        dialog.AlwaysOnTop = true;
        dialog.Title = "attention";
        dialog.Label.Type = SelravexUILabel.Types.Localized;
        dialog.Label.overflowMethod = UILabel.Overflow.ShrinkContent;
        dialog.Label.width = 1300;
        dialog.Label.height = 200;
        // The initiator picks the message alias. Only "temp_season_reward" has side effects: the
        // amount is added to local resources, and a confirmation is sent through SFSllxll.Instance
        // before the label is formatted. Every other initiator except "tapjoy" uses the
        // admin-income text.
        switch (income.initiator)
        {
            case "tapjoy":
                dialog.Label.Alias = "offerwall_award";
                break;
            case "temp_season_reward":
                dialog.Label.Alias = "income_from_admin";
                ApplyRewardFromIncome(income);
                SFSllxll.Instance.SendTempSeasonRewardConfirmation();
                break;
            default:
                dialog.Label.Alias = "income_from_admin";
                break;
        }
        string icon = string.Empty;
        // The icon name becomes the first format argument and currency.delta the second. A type
        // outside the three handled here leaves the icon as an empty string.
        switch (income.type)
        {
            case ResourceType.BOOSTERS:
                icon = "booster_icon_big";
                break;
            case ResourceType.MONEY:
                icon = "money_icon_big";
                break;
            case ResourceType.XP:
                icon = "xp_icon_big";
                break;
        }
        dialog.Label.Format(icon, income.currency.delta);


        DialogButton dialogButton = CreateDialogButton();
        dialogButton.Type = ButtonType.DialogGreen;
        dialogButton.Label.Alias = "continue";
        DialogButton[] buttons = new DialogButton[1] { dialogButton };
        dialog.AddButtons(buttons);

        // The mounting flag is reset again once the dialog is built. The pending admin income on
        // MainGUI is cleared so the same income is not shown twice through this path.
        UIRoot11x11.MountingInProcess = false;
        MainGUI.incomeFromAdmin = null;
    }

    public static void ShowHealPlayerDialog(Player player)
    {
        eShopProblems problems = eShopProblems.E_NONE;
        // Availability is reported through the out parameter, and E_NONE means healing can start.
        // Otherwise the problem dialog opens with need 0, no sound, and the player as its
        // parameter, which the doctor and surgeon branches of ShowProblemDialog cast back to
        // Player.
        Globals.Instance.CkPlayerHealAvailabilityBySpec(player, out problems);
        if (problems == eShopProblems.E_NONE)
        {
            HealPlayerDialog.Show(player);
        }
        else
        {
            ShowProblemDialog(problems, 0, false, player);
        }
    }

    public static SelravexUILabel SetManagerLevelText(SelravexUISprite icon, int level, int fontSize, bool italic, int dx)
    {
        // The number label is a child of the icon, drawn one depth above it in white bold Tahoma
        // with a black shadow offset of (3, 4). It sits at the icon's right edge shifted by dx and
        // 8 units up; for example, icon width 60 and dx 4 give x = 34.
        SelravexUILabel label = NGUITools.AddChild<SelravexUILabel>(icon.gameObject);
        label.name = "ManagerLevel";
        label.trueTypeFont = GlobalVars.TahomaBoldFont;
        label.fontSize = fontSize;
        label.fontStyle = italic ? FontStyle.BoldAndItalic : FontStyle.Bold;
        label.effectStyle = UILabel.Effect.Shadow;
        label.effectDistance = new Vector2(3, 4);
        label.effectColor = Color.black;
        label.color = Color.white;
        label.depth = icon.depth + 1;
        label.transform.localPosition = new Vector3(icon.width / 2f + dx, 8);
        label.text = level.ToString();
        return label;
    }

    public static SelravexUILabel SetPvPMulctText(SelravexUILabel parent, long mulct, int fontSize, bool italic, int dx)
    {
        SelravexUILabel label = NGUITools.AddChild<SelravexUILabel>(parent.gameObject);
        label.name = "PvPMulctLabel";
        label.trueTypeFont = GlobalVars.TahomaBoldFont;
        label.fontSize = fontSize;
        label.fontStyle = italic ? FontStyle.BoldAndItalic : FontStyle.Bold;
        label.effectStyle = UILabel.Effect.None;
        label.color = Color.black;
        label.depth = parent.depth + 1;
        label.transform.localPosition = new Vector3(dx, -150);
        label.text = mulct.ToString();
        // The final text is mulct formatted by FormatTime as seconds, with the "time" alias
        // prefix, zeros kept and at most two units. The label is drawn one depth above parent, 150
        // units below its origin, and is 240 wide.
        label.text = FormatTime(mulct, null, "time", true, null, false, 2);
        label.width = 240;
        return label;
    }

    public static void DeactivateModules()
    {
        // Hides every module except the last one in the list, any module named "Debug", and
        // dialogs flagged AlwaysOnTop. Modules with no BaseDialog component are hidden as well.
        List<SelravexUIModule> modules = SelravexUIRoot.Instance.GetModules();
        for (int i = 0; i < modules.Count - 1; i++)
        {
            BaseDialog dialog = modules[i].GetComponent<BaseDialog>();
            if (modules[i].ModuleName != "Debug")
            {
                if (dialog == null || !dialog.AlwaysOnTop)
                {
                    modules[i].gameObject.SetActive(false);
                }
            }
        }
    }

    public static void ActivateModules()
    {
        List<SelravexUIModule> modules = SelravexUIRoot.Instance.GetModules();
        // Walks down from the second-to-last module, reactivating each one, and stops after it
        // activates a Module11x11 marked fullscreen. Modules below that one keep their current
        // state, and the last module is never touched, which mirrors DeactivateModules.
        for (int i = modules.Count - 2; i >= 0; i--)
        {
            modules[i].gameObject.SetActive(true);
            if (modules[i] is Module11x11 && (modules[i] as Module11x11).fullscreenModule)
            {
                break;
            }
        }
    }

    public static T MoveOnTopOrMount<T>(string moduleName) where T : BaseDialog
    {
        // Searches all children of the UI root for an existing T. If one is found, it is brought
        // to the top and returned instead of mounting a second copy; otherwise a new module named
        // moduleName is mounted.
        T dialog = SelravexUIRoot.Instance.GetComponentInChildren<T>();
        if (dialog != null)
        {
            dialog.ShowOnTop();
            return dialog;
        }

        return SelravexUIRoot.Instance.Mount<T>(moduleName);
    }

    public static Vector3 TransformPoint(Transform source, Transform target, float x, float y, float z = 0)
    {
        // Maps a point from source's local space to target's local space by way of world space.
        // Example: with source at world (10, 0, 0), target at world (4, 0, 0), and neither rotated
        // nor scaled, local (1, 2) in source becomes (7, 2, 0) in target.
        Vector3 position = target.InverseTransformPoint(source.TransformPoint(x, y, z));
        return position;
    }

    public static Vector3 TransformPoint(Transform source, Transform target, Vector3 point)
    {
        Vector3 position = target.InverseTransformPoint(source.TransformPoint(point));
        return position;
    }

    public static string FormatDateTime(DateTime dateTime)
    {
        // Produces day, month, year, hour, minute and second joined by underscores, each two
        // digits wide except the four-digit year. The result contains only digits and underscores.
        string result = string.Format("{0:D2}_{1:D2}_{2:D4}_{3:D2}_{4:D2}_{5:D2}", dateTime.Day, dateTime.Month, dateTime.Year, dateTime.Hour, dateTime.Minute, dateTime.Second);
        return result;
    }

    public static string ToDate(double mseconds)
    {
        // Treats mseconds as milliseconds after the Unix epoch. No time-zone kind is set on the
        // DateTime, so no local-time conversion takes place; the output pattern is dd.MM.yyyy -
        // HH:mm:ss.
        DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        date = date.AddMilliseconds(mseconds);
        string result = string.Format("{0:D2}.{1:D2}.{2:D4} - {3:D2}:{4:D2}:{5:D2}",
            date.Day, date.Month, date.Year, date.Hour, date.Minute, date.Second);
        return result;
    }

    public static DateTime ToDateTimeMSeconds(double mseconds)
    {
        DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        // Same epoch conversion, returning the DateTime itself. The seconds variant below differs
        // only in the unit added.
        date = date.AddMilliseconds(mseconds);
        return date;
    }

    public static DateTime ToDateTimeSeconds(double seconds)
    {
        DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        date = date.AddSeconds(seconds);
        return date;
    }

    public static string ToTimeFormat(double seconds, bool days = false)
    {
        // Without days, the Days component is dropped: 90061 seconds (1 day, 1 h, 1 min, 1 s)
        // prints "01:01:01". With days it prints "01:01:01:01". FormatTimeDoubleDots instead folds
        // days into the hours.
        TimeSpan timeSpan = TimeSpan.FromSeconds(seconds);
        if (!days)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        }
        else
        {
            return string.Format("{0:00}:{1:00}:{2:00}:{3:00}", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        }
    }

    public enum TimeUnit
    {
        Sec,
        Min,
        H,
        D,
        W,
    }

    /// <summary>
    /// Exclusive upper bounds in seconds for durations whose largest unit is seconds, minutes,
    /// hours or days. FormatTime uses them to find the largest unit present, and anything at or
    /// above the last bound counts as weeks.
    /// </summary>
    private static readonly int[] timeMax = { 60, 60 * 60, 24 * 60 * 60, 7 * 24 * 60 * 60 };
    /// <summary>
    /// How many of each unit make one of the next unit: 60 s, 60 min, 24 h, 7 d. FormatTime uses
    /// these to carry a rounded-up value into the next unit. Weeks have no entry, so they never
    /// carry over.
    /// </summary>
    private static readonly int[] timeUnitMax = { 60, 60, 24, 7 };

    private static readonly Dictionary<char, string> translation = new Dictionary<char, string>
    {
        { 'А', "A" },
        { 'Б', "B" },
        { 'В', "V" },
        { 'Г', "G" },
        { 'Д', "D" },
        { 'Е', "E" },
        { 'Ё', "YO" },
        { 'Ж', "ZH" },
        { 'З', "Z" },
        { 'И', "I" },
        { 'Й', "J" },
        { 'К', "K" },
        { 'Л', "L" },
        { 'М', "M" },
        { 'Н', "N" },
        { 'О', "O" },
        { 'П', "P" },
        { 'Р', "R" },
        { 'С', "S" },
        { 'Т', "T" },
        { 'У', "U" },
        { 'Ф', "F" },
        { 'Х', "X" },
        { 'Ц', "C" },
        { 'Ч', "CH" },
        { 'Ш', "SH" },
        { 'Щ', "SHH" },
        { 'Ъ', "'" },
        { 'Ы', "Y" },
        { 'Ь', "" },
        { 'Э', "E" },
        { 'Ю', "YU" },
        { 'Я', "YA" },
        { 'а', "a" },
        { 'б', "b" },
        { 'в', "v" },
        { 'г', "g" },
        { 'д', "d" },
        { 'е', "e" },
        { 'ё', "yo" },
        { 'ж', "zh" },
        { 'з', "z" },
        { 'и', "i" },
        { 'й', "j" },
        { 'к', "k" },
        { 'л', "l" },
        { 'м', "m" },
        { 'н', "n" },
        { 'о', "o" },
        { 'п', "p" },
        { 'р', "r" },
        { 'с', "s" },
        { 'т', "t" },
        { 'у', "u" },
        { 'ф', "f" },
        { 'х', "x" },
        { 'ц', "c" },
        { 'ч', "ch" },
        { 'ш', "sh" },
        { 'щ', "shh" },
        { 'ъ', "'" },
        { 'ы', "y" },
        { 'ь', "" },
        { 'э', "e" },
        { 'ю', "yu" },
        { 'я', "ya" }
    };

    // minimal time unit index: count - 1 = +7d, 0 = 1s
    private static int GetTimeUnitValue(TimeSpan time, int index)
    {
        // Returns only the part of time that belongs to the indexed unit, not the total. Days are
        // taken modulo 7 and weeks are whole days divided by 7, so 10 days gives 3 at index 3 and
        // 1 at index 4. Any other index yields 0.
        switch (index)
        {
            case 0: // seconds
                return time.Seconds;
            case 1: // minutes
                return time.Minutes;
            case 2: // hours
                return time.Hours;
            case 3: // days
                return (time.Days % 7);
            case 4: // weeks
                return (time.Days / 7);
            default:
                return 0;
        }
    }

    // minimal time unit index: count - 1 = +7d, 0 = 1s
    private static double GetTimeUnitTotalValue(TimeSpan time, int index)
    {
        // Returns the whole duration in the indexed unit, including fractions; 90 minutes gives
        // 1.5 at index 2. Weeks are total days divided by 7, and any other index yields 0.
        switch (index)
        {
            case 0: // seconds
                return time.TotalSeconds;
            case 1: // minutes
                return time.TotalMinutes;
            case 2: // hours
                return time.TotalHours;
            case 3: // days
                return time.TotalDays;
            case 4: // weeks
                return time.TotalDays / 7.0;
            default:
                return 0;
        }
    }

    /// <summary>
    /// 86400 seconds.
    /// </summary>
    public static readonly int SECONDS_IN_A_DAY = 24 * 60 * 60;

    /// <summary>
    /// Builds an alias from aliasPart plus one TimeUnit suffix per shown unit, smallest first, and
    /// formats it with the unit values in the same order. With a label it sets the label's alias
    /// and arguments and returns an empty string; without one it returns the formatted text. At
    /// most maxUnitsCount adjacent units are shown, and the largest is floored unless a carry from
    /// ceilingTime raises it.
    /// </summary>
    public static string FormatTime(long seconds, SelravexUILabel label, string aliasPart, bool showZero = false, object[] additionalReplacement = null, bool ceilingTime = false, int maxUnitsCount = 2)
    {
        // determine minimal unit
        int minUnitIndex = 0;
        // Finds the index of the largest unit present, which is the first bound the value stays
        // under. 3725 s is under 86400 but not under 3600, so the index is 2 (hours); values of a
        // week or more end at 4 (weeks).
        for (; minUnitIndex < timeMax.Length; minUnitIndex++)
        {
            if (seconds < timeMax[minUnitIndex])
                break;
        }

        // determine min unit for shown time
        int minUnitForShow = Mathf.Max(0, minUnitIndex - maxUnitsCount + 1);

        // calc units
        TimeSpan time = TimeSpan.FromSeconds(seconds);
        // Example for 3725 s (1 h 2 min 5 s), two units, no ceiling. The shown range starts at
        // minutes (2 - 2 + 1 = 1). The minutes entry takes its own part, 2, and the last entry
        // takes floor(total hours) = 1, giving units [2, 1] and the suffix "_Min_H".
        List<object> units = new List<object>();
        int currentValue;
        bool needAddOne = false;
        // The loop runs one index past timeMax so weeks (index 4) can be reached. Units below the
        // shown range and past its end are skipped, except that a pending carry admits one extra,
        // larger unit, so an overflow such as 24 hours can become 1 day.
        for (int currentUnitIndex = 0; currentUnitIndex <= timeMax.Length; currentUnitIndex++)
        {
            if (minUnitForShow > currentUnitIndex)
                continue;
            if (!(minUnitForShow + maxUnitsCount >= currentUnitIndex + 1 || (needAddOne && minUnitForShow + maxUnitsCount >= currentUnitIndex)))
                continue;
            // With a single unit, the value is the total in that unit, rounded up only with
            // ceilingTime; 3725 s gives 1 hour floored or 2 hours ceiled.
            if (maxUnitsCount == 1)
            {
                // only one - ceiling if possible
                currentValue = (int)(ceilingTime ? Math.Ceiling(GetTimeUnitTotalValue(time, currentUnitIndex)) : Math.Floor(GetTimeUnitTotalValue(time, currentUnitIndex)));
            }
            else if (units.Count + 1 == maxUnitsCount)
            {
                // last one - floor
                currentValue = (int)Math.Floor(GetTimeUnitTotalValue(time, currentUnitIndex));
            }
            else
            {
                // else - well, not last, not only one
                currentValue = GetTimeUnitValue(time, currentUnitIndex);
                // Only the first (smallest) shown unit decides whether to round up: if any smaller
                // unit below it is non-zero, a carry of one is set. For 3725 s shown from minutes,
                // the 5 leftover seconds set it, so 2 min becomes 3 and the result reads 1 h 3
                // min.
                if (ceilingTime && units.Count == 0)
                {
                    // first case only - check remaining time
                    int remaining = 0;
                    for (int i = 0; i < currentUnitIndex; i++)
                    {
                        remaining += GetTimeUnitValue(time, i);
                    }

                    if (remaining > 0)
                        needAddOne = true;
                }
            }

            // Applies the carry. When the incremented value reaches the unit's limit, it wraps to
            // 0 and the carry stays set for the next unit. Example: 7170 s (1 h 59 min 30 s) with
            // ceiling gives minutes 59 + 1 = 60, which wraps to 0, then hours 1 + 1 = 2, so units
            // are [0, 2].
            if (needAddOne)
            {
                currentValue++;
                if (currentUnitIndex < timeUnitMax.Length && currentValue == timeUnitMax[currentUnitIndex])
                {
                    // one more time value - ceiling
                    currentValue = 0;
                }
                else
                    needAddOne = false;
            }

            units.Add(currentValue);
        }

        // remove zero at end if needed
        while (units.Count > 1)
        {
            // Drops zero entries from the large end, keeping at least one. For 0 seconds the list
            // [0, 0] becomes [0], which later yields the suffix "_Sec".
            if ((int)units[units.Count - 1] == 0)
            {
                units.RemoveAt(units.Count - 1);
            }
            else
            {
                break;
            }
        }

        // remove zero's at start to show only two (or one if not show zero) time units
        while (units.Count > (showZero ? maxUnitsCount : 1))
        {
            // Drops zero entries from the small end and moves the alias start up to match. It
            // stops at one entry, or at maxUnitsCount entries when showZero is set. The 7170 s
            // ceiling case turns [0, 2] into [2] with suffix "_H"; with showZero the pair stays
            // and the suffix is "_Min_H".
            if ((int)units[0] == 0)
            {
                units.RemoveAt(0);
                minUnitForShow++;
            }
            else
            {
                break;
            }
        }

        string alias = string.Empty;
        for (int i = 0; i < units.Count; i++)
        {
            // Suffixes are taken from TimeUnit by position, so the enum order (Sec, Min, H, D, W)
            // must match the unit indexes used by the helpers above.
            alias += "_" + Enum.GetName(typeof(TimeUnit), minUnitForShow + i);
        }

        if (additionalReplacement != null)
        {
            // Extra arguments are appended after the unit values, so in the localized string their
            // placeholders start at the unit count; with two units, the first extra is {2}.
            units.AddRange(additionalReplacement);
        }

        if (label != null)
        {
            label.Alias = aliasPart + alias;
            label.Format(units.ToArray());

            return string.Empty;
        }
        else
        {
            return Localization.Format(aliasPart + alias, units.ToArray());
        }
    }

    public static string FormatTime(long seconds)
    {
        // The short overload skips the alias logic and returns fixed hh:mm:ss text without days.
        return ToTimeFormat(seconds);
    }

    public static string FormatTimeDoubleDots(long seconds)
    {
        // Hours are not wrapped at 24: 90061 s gives h 25, m 1, s 1, printed as "25:01:01".
        long h = seconds / 3600;
        long m = (seconds - h * 3600) / 60;
        long s = seconds - h * 3600 - m * 60;

        return String.Format("{0:00}:{1:00}:{2:00}", h, m, s);
    }

    public static string FormatNumber(double num, double max = 1000000)
    {
        // Above max, the number is shown in thousands, floored, with a "K" suffix: 2,500,000
        // becomes "2500K". A value equal to max is printed in full.
        if (num > max)
        {
            return Math.Floor(num / 1000).ToString() + "K";
        }
        else
        {
            return num.ToString();
        }
    }

    public static void UpdateAnchors(this GameObject rootObject)
    {
        List<UIRect> children = new List<UIRect>(rootObject.GetComponentsInChildren<UIRect>(true));

        // Sorting first lets anchor targets be reset before the rects anchored to them. The true
        // argument to GetComponentsInChildren includes inactive children.
        children.Sort(CompareByAnchors);

        foreach (var child in children)
        {
            child.ResetAndUpdateAnchors();
        }
    }

    private static int CompareByAnchors(UIRect a, UIRect b)
    {
        // Returns 1 (a sorts after b) when a is unanchored while b is anchored, or when any side
        // of a is anchored to b. The mirror cases return -1, and all other pairs compare equal
        // with no guaranteed order between them.
        if ((!a.isAnchored && b.isAnchored) ||
            (a.leftAnchor.target == b.cachedTransform || a.rightAnchor.target == b.cachedTransform
             || a.topAnchor.target == b.cachedTransform || a.bottomAnchor.target == b.cachedTransform))
        {
            return 1;
        }
        else if ((!b.isAnchored && a.isAnchored) ||
                 (b.leftAnchor.target == a.cachedTransform || b.rightAnchor.target == a.cachedTransform
                  || b.topAnchor.target == a.cachedTransform || b.bottomAnchor.target == a.cachedTransform))
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    public static int RoundTo10(float value)
    {
        // Math.Round rounds midpoints to the even neighbour by default: 14 gives 10, 15 gives 20,
        // 25 gives 20 and 26 gives 30.
        int result = (int)(Math.Round(value / 10.0f) * 10);
        return result;
    }

    public static int RoundToFirstDigits(float x, int digits)
    {
        // Keeps the first digits significant figures and rounds the rest away. Example: x 12345
        // with digits 2 gives log10 4 and power 10^(4 - 1) = 1000; 12.345 rounds to 12, so the
        // result is 12000. x must be positive for the logarithm to be finite.
        int powerIndex = (int)Math.Log10(x);
        float power = (float)Math.Pow(10, powerIndex - (digits - 1));
        float res = x / power;
        res = (float)Math.Round(res) * power;
        return (int)res;
    }

    public static int RoundUpToFirstDigits(float x, int digits)
    {
        // Same scaling, but the leading digits round up: 12345 with 2 digits gives ceiling(12.345)
        // = 13, so 13000. An exact 12000 stays 12000.
        int powerIndex = (int)Math.Log10(x);
        float power = (float)Math.Pow(10, powerIndex - (digits - 1));
        float res = x / power;
        res = (float)Math.Ceiling(res) * power;
        return (int)res;
    }

    public static int RoundDownToFirstDigits(float x, int digits)
    {
        // Same scaling, but the leading digits round down: 12999 with 2 digits gives floor(12.999)
        // = 12, so 12000.
        int powerIndex = (int)Math.Log10(x);
        float power = (float)Math.Pow(10, powerIndex - (digits - 1));
        float res = x / power;
        res = (float)Math.Floor(res) * power;
        return (int)res;
    }

    public static bool TryBuyPlayer(TransferSlot player)
    {
        eShopProblems problems;
        // A passing check returns true even when the confirmation is skipped because a module is
        // being mounted. On failure, the problem flags are checked in priority order: missing
        // squad space first, then missing boosters, then any other shortage.
        if (Globals.Instance.CkTransferPlayer(player, out problems))
        {
            if (!UIRoot11x11.MountingInProcess)
            {
                ConfirmTransferDialog.Show(player);
            }

            return true;
        }
        else
        {
            if ((problems & eShopProblems.E_NOT_ENOUGH_SPACE_FOR_PLAYER) != 0)
            {
                if (!UIRoot11x11.MountingInProcess)
                {
                    // Below base level 3, a plain message 1200 units wide asks the user to free
                    // slots. From level 3 on, the max-slots dialog opens.
                    if (Globals.Instance.GetBuildingLevel(eBuildingType.BASE) < 3)
                    {
                        ShowMessageDialog("not_enough_slots_fire", 1200);
                    }
                    else
                    {
                        MaxPlayerSlotsDialog.Show();
                    }
                }
            }
            else if ((problems & eShopProblems.E_NOT_ENOUGH_BOOSTERS) != 0)
            {
                ShowProblemDialog(problems);
            }
            else
            {
                // The resource dialog receives a retry callback that reruns TryBuyPlayer for the
                // same slot.
                NotEnoughResourcesDialog.Show(problems, player, () => { TryBuyPlayer(player); });
            }

            return false;
        }
    }

    public static void TrySellPlayer(Player player, List<Player> team)
    {
        // Sales are refused while the team has fewer than 14 players, and a goalkeeper can be sold
        // only while the team has at least two. Both refusals show an error dialog with the error
        // sound.
        if (team.Count < 14)
        {
            MessageDialog dialog = ShowMessageDialog("error", "players_count_low", true);
            dialog.openSound = GlobalVars.SoundError;
            return;
        }
        if (player.Position == Positions.GOALKEEPER)
        {
            int gkCount = team.FindAll(item => item.Position == Positions.GOALKEEPER).Count;
            if (gkCount < 2)
            {
                MessageDialog dialog = ShowMessageDialog("error", "gk_count_low", true);
                dialog.openSound = GlobalVars.SoundError;
                return;
            }
        }

        // An injured player is rejected with only a log entry; no dialog is shown.
        if (player.HasInjury)
        {
            Debug.LogError(String.Format("Error - trying to sell injured player ID: {0}", player.PlayerId));
            return;
        }

        // The confirmation dialog is skipped while a module is mounting.
        if (!UIRoot11x11.MountingInProcess)
        {
            ConfirmSellDialog.Show(player);
        }
    }

    public static bool TryRegenTeamStamina()
    {
        eShopProblems problems;
        // The next stamina refresh price is checked against boosters. On success, the whole team
        // list is regenerated at that price; otherwise the problem dialog for the reported flags
        // opens.
        int cost = Globals.Instance.State.Team.GetNextStaminaRefreshPrice();

        if (Globals.Instance.CkRegenerateByBoost(cost, out problems))
        {
            Globals.Instance.RegenerateStamina(Globals.Instance.State.Team.TeamList, cost);
            return true;
        }

        ShowProblemDialog(problems);
        return false;
    }

    public static Color32 GetStaminaColor(int stamina)
    {
        // Stamina falls into four colour bands: below Borders[0], below Borders[1], below 100, and
        // 100 or more. With borders 30 and 70, stamina 50 gets the second band's yellow.
        if (stamina < Globals.Instance.Parms.StaminaRegeneration.Borders[0])
        {
            // very bad stamina
            return new Color32(237, 88, 88, 255);
        }

        if (stamina < Globals.Instance.Parms.StaminaRegeneration.Borders[1])
        {
            // bad stamina
            return new Color32(255, 200, 8, 255);
        }

        if (stamina < 100)
        {
            // good stamina
            return new Color32(157, 203, 18, 255);
        }

        // perfect stamina
        return new Color32(15, 170, 60, 255);
    }

    public static bool TrySkipPvPTournamentCooldown(int tourId)
    {
        // The skip cost is derived from the tournament's remaining cooldown. The cooldown is
        // skipped only when the booster count is greater than the cost; otherwise the
        // not-enough-boosters dialog opens.
        int cost = Globals.Instance.GetPlayerBoostCost(Globals.Instance.State.PvPTournamentManager.GetCooldownById(tourId));

        if (cost < Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST))
        {
            Globals.Instance.State.PvPTournamentManager.SkipCooldown(tourId);
            return true;
        }

        ShowProblemDialog(eShopProblems.E_NOT_ENOUGH_BOOSTERS);
        return false;
    }

    public static KitInfo SetGuestKit(KitInfo originalKit)
    {
        // Builds a guest kit by shifting the brightness of whichever colour has the higher
        // grayscale; on a tie the shorts colour is changed. Only the primary colour, secondary
        // colour and kit type are carried into the new KitInfo.
        Color shirtColor = originalKit.PrimaryColor;
        Color shortsColor = originalKit.SecondaryColor;

        if (shirtColor.grayscale > shortsColor.grayscale)
        {
            shirtColor = FixShirtColor(shirtColor);
        }
        else
        {
            shortsColor = FixShirtColor(shortsColor);
        }

        return new KitInfo()
        {
            PrimaryColor = shirtColor,
            SecondaryColor = shortsColor,
            Type = originalKit.Type,
        };
    }

    private static Color FixShirtColor(Color color)
    {
        float h;
        float s;
        float v;
        // Moves the HSV value 0.2 toward the middle, so 0.9 becomes 0.7 and 0.3 becomes 0.5. Hue
        // and saturation stay the same, and the original alpha is restored afterwards because
        // HSVToRGB returns an opaque colour.
        Color.RGBToHSV(color, out h, out s, out v);
        if (v > 0.5f)
        {
            v -= 0.2f;
        }
        else
        {
            v += 0.2f;
        }

        Color darkColor = Color.HSVToRGB(h, s, v);

        darkColor.a = color.a;

        return darkColor;
    }

    public static float GetColorDistance(Color color1, Color color2)
    {
        // Squared Euclidean distance over RGB only, ignoring alpha. Black against white gives 3;
        // the result is not square-rooted, so compare it only with other values from this method.
        Color difference = color1 - color2;
        return difference.r * difference.r + difference.g * difference.g + difference.b * difference.b;
    }

    public static bool CheckPlayerPosition(Player player, FilterType filterType)
    {
        // A player passes a line filter when either the main position or the combination position
        // is among that filter's listed positions. eAll accepts everyone, and a filter value not
        // handled here rejects everyone.
        switch (filterType)
        {
            case FilterType.eAll:
                return true;
            case FilterType.eGk:
                if (player.Position == Positions.GOALKEEPER)
                    return true;
                break;
            case FilterType.eDefence:
                if (player.Position == Positions.LEFT_BACK ||
                    player.Combination == Positions.LEFT_BACK ||
                    player.Position == Positions.RIGHT_BACK ||
                    player.Combination == Positions.RIGHT_BACK ||
                    player.Position == Positions.LEFT_CENTRAL_BACK ||
                    player.Combination == Positions.LEFT_CENTRAL_BACK ||
                    player.Position == Positions.LEFT_WING_BACK ||
                    player.Combination == Positions.LEFT_WING_BACK ||
                    player.Position == Positions.RIGHT_WING_BACK ||
                    player.Combination == Positions.RIGHT_WING_BACK)
                    return true;
                break;
            case FilterType.eMidfield:
                if (player.Position == Positions.LEFT_MIDFIELDER ||
                    player.Combination == Positions.LEFT_MIDFIELDER ||
                    player.Position == Positions.RIGHT_CENTRAL_MIDFILDER ||
                    player.Combination == Positions.RIGHT_CENTRAL_MIDFILDER ||
                    player.Position == Positions.LEFT_CENTRAL_MIDFILDER ||
                    player.Combination == Positions.LEFT_CENTRAL_MIDFILDER ||
                    player.Position == Positions.RIGHT_MIDFIELDER ||
                    player.Combination == Positions.RIGHT_MIDFIELDER ||
                    player.Position == Positions.RIGHT_CENTRAL_BACK ||
                    player.Combination == Positions.RIGHT_CENTRAL_BACK ||
                    player.Position == Positions.DEFENSIVE_MIDFIELDER ||
                    player.Combination == Positions.DEFENSIVE_MIDFIELDER ||
                    player.Position == Positions.ATTACKING_MIDFIELDER ||
                    player.Combination == Positions.ATTACKING_MIDFIELDER)
                    return true;
                break;
            case FilterType.eAttack:
                if (player.Position == Positions.LEFT_FORWARD ||
                    player.Combination == Positions.LEFT_FORWARD ||
                    player.Position == Positions.RIGHT_FORWARD ||
                    player.Combination == Positions.RIGHT_FORWARD ||
                    player.Position == Positions.CENTER_FORWARD ||
                    player.Combination == Positions.CENTER_FORWARD)
                    return true;
                break;
        }

        return false;
    }

    public static int GetRequiredVipByKitType(int kitType)
    {
        // Kit types 100 to 105 require VIP levels 1, 3, 6, 9, 12 and 15; any other type requires
        // 0.
        if (kitType == 100)
        {
            return 1;
        }
        if (kitType == 101)
        {
            return 3;
        }
        if (kitType == 102)
        {
            return 6;
        }
        if (kitType == 103)
        {
            return 9;
        }
        if (kitType == 104)
        {
            return 12;
        }
        if (kitType == 105)
        {
            return 15;
        }
        return 0;
    }

    public static bool CheckMainScreen()
    {
        // True only on the "main_gui" scene with no SelravexUIDialog module mounted.
        bool result = SceneManager.GetActiveScene().name == "main_gui";
        if (result)
        {
            List<SelravexUIDialog> dialogs = SelravexUIRoot.Instance.GetModulesComponent<SelravexUIDialog>();
            if (dialogs.Count > 0)
            {
                result = false;
            }
        }

        return result;
    }

    public static bool CheckMainScreenAndDialog<T>() where T : SelravexUIDialog
    {
        // True only on "main_gui" when exactly one dialog module is mounted and it is a T; zero or
        // several dialogs give false. The dialog's type, or the dialog count, is logged as a
        // warning.
        bool result = SceneManager.GetActiveScene().name == "main_gui";
        if (result)
        {
            List<SelravexUIDialog> dialogs = SelravexUIRoot.Instance.GetModulesComponent<SelravexUIDialog>();
            if (dialogs.Count == 1)
            {
                Debug.LogWarning(String.Concat("---------------------", dialogs[0].GetType(), "-------------------------"));
                if (!(dialogs[0] is T))
                {
                    result = false;
                }
            }
            else
            {
                Debug.LogWarning("---------------------  " + dialogs.Count + "  -------------------------");
                result = false;
            }
        }

        return result;
    }

    public static Team GetPvPTeamFromInfo(TeamInfo teamInfo, bool fullList)
    {
        // Converts a TeamInfo into a selrizo Team. Kit colours become ints, tactic enums become
        // ints, and each player becomes a Kicker; profile_id is set to 0.
        Team team = new Team();
        team.name = teamInfo.UIName;
        team.profile_id = 0;
        team.country_id = teamInfo.CountryID;
        team.tshirt = new Tshirt();
        team.tshirt.primary_color = teamInfo.Kit.PrimaryColor.ColorToInt();
        team.tshirt.secondary_color = teamInfo.Kit.SecondaryColor.ColorToInt();
        team.tshirt.ternary_color = teamInfo.Kit.ThirdColor.ColorToInt();
        team.tshirt.type = teamInfo.Kit.Type;
        team.strategy = new selrizo.Strategy();
        team.strategy.attack_style = (int)teamInfo.Tactic.AttackStyle;
        team.strategy.general_tactic = (int)teamInfo.Tactic.GeneralTactic;
        team.strategy.tackling_style = (int)teamInfo.Tactic.TacklingStyle;
        foreach (var player in teamInfo.TeamList)
        {
            Kicker kicker = new Kicker();
            kicker.skill = new selrizo.Skill();
            kicker.extra_skill = new selrizo.Skill();
            // Goalkeepers get only the goalkeeping skills, and outfield players only the outfield
            // ones; the other set keeps its defaults. Athleticism is copied for both. Each base
            // skill goes into skill and its extra value into extra_skill.
            if (player.Position == Positions.GOALKEEPER)
            {
                kicker.skill.one_on_one = player.getSkill(Skill.ONE_ON_ONE);
                kicker.skill.reaction = player.getSkill(Skill.REACTION);
                kicker.skill.gk_technical = player.getSkill(Skill.TECHNICAL);
                kicker.skill.positioning = player.getSkill(Skill.POSITIONING);

                kicker.extra_skill.one_on_one = player.GetExtraSkill(Skill.ONE_ON_ONE);
                kicker.extra_skill.reaction = player.GetExtraSkill(Skill.REACTION);
                kicker.extra_skill.gk_technical = player.GetExtraSkill(Skill.TECHNICAL);
                kicker.extra_skill.positioning = player.GetExtraSkill(Skill.POSITIONING);
            }
            else
            {
                kicker.skill.tackling = player.getSkill(Skill.TACKLING);
                kicker.skill.passing = player.getSkill(Skill.PASSING);
                kicker.skill.shooting = player.getSkill(Skill.SHOOTING);
                kicker.skill.dribbling = player.getSkill(Skill.MOVING);

                kicker.extra_skill.tackling = player.GetExtraSkill(Skill.TACKLING);
                kicker.extra_skill.passing = player.GetExtraSkill(Skill.PASSING);
                kicker.extra_skill.shooting = player.GetExtraSkill(Skill.SHOOTING);
                kicker.extra_skill.dribbling = player.GetExtraSkill(Skill.MOVING);
            }

            kicker.skill.athleticism = player.getSkill(Skill.ATHLETICISM);
            kicker.extra_skill.athleticism = player.GetExtraSkill(Skill.ATHLETICISM);

            kicker.level = player.Level;
            kicker.first_name_ru = player.FirstNameRus;
            kicker.last_name_ru = player.LastNameRus;
            kicker.first_name_en = player.FirstNameEng;
            kicker.last_name_en = player.LastNameEng;
            kicker.position = (selrizo.Position)player.Position;
            kicker.current_position = (selrizo.Position)player.CurrentPositionOnField;
            kicker.saved_position = player.SavedPosition;
            kicker.default_position = player.DefaultPosition;
            kicker.stamina = player.Stamina;
            kicker.country_id = player.CountryID;
            kicker.number = player.Number;
            kicker.reds = player.RedCards;
            kicker.injury = player.Injury;
            // InjuryEndTime is multiplied by 1000, the opposite of the division in
            // ConvertServerTimeFromMs. yellows is set to 0 for every kicker.
            kicker.injury_update_time = player.InjuryEndTime * 1000;
            kicker.disqual = player.Disqualification;
            kicker.yellows = 0;
            kicker.price = player.SellPrice;

            // With fullList, every player goes into main_kickers; otherwise only players with a
            // field position do, and the rest become reserves.
            if (fullList || player.CurrentPositionOnField != Positions.NONE)
                team.main_kickers.Add(kicker);
            else
                team.reserve_kickers.Add(kicker);
        }

        return team;
    }

    public static bool CheckSchemePosition(Positions pos, Positions schemeNum)
    {
        // Bitmask test that is true when every bit of schemeNum is also set in pos. With pos
        // 0b0110, schemeNum 0b0100 passes and 0b0101 fails.
        return ((pos & schemeNum) == schemeNum);
    }

    public static bool SetupTeamScheme(List<Positions> scheme, Action<Player, Positions> setPlayerPosition = null)
    {
        // Works on a copy so the caller's scheme list is not changed. Every team member's field
        // position is cleared first, even when a callback is given, and only players allowed on
        // the field become candidates.
        List<Positions> schemePositions = new List<Positions>(scheme);
        List<Player> players = new List<Player>();
        foreach (Player player in Globals.Instance.State.Team.TeamList)
        {
            player.CurrentPositionOnField = Positions.NONE;
            if (player.CanBeOnField())
            {
                players.Add(player);
            }
        }

        // First pass: each position takes the best candidate. The index advances only when nothing
        // is found, because RemoveAt shifts the next position into slot i; a filled position and
        // its player both leave their pools.
        for (int i = 0; i < schemePositions.Count; )
        {
            Player bestForPosition = Globals.Instance.BestForPosition(schemePositions[i], players);
            if (bestForPosition != null)
            {
                if (setPlayerPosition != null)
                {
                    setPlayerPosition(bestForPosition, schemePositions[i]);
                }
                else
                {
                    bestForPosition.CurrentPositionOnField = schemePositions[i];
                }

                schemePositions.RemoveAt(i);
                players.Remove(bestForPosition);
            }
            else
            {
                i++;
            }
        }

        // The second pass fills whatever the first pass left open, using WorseForPosition on the
        // remaining candidates with the same removal rule.
        for (int i = 0; i < schemePositions.Count; )
        {
            Player worseForPosition = Globals.Instance.WorseForPosition(schemePositions[i], players);
            if (worseForPosition != null)
            {
                if (setPlayerPosition != null)
                {
                    setPlayerPosition(worseForPosition, schemePositions[i]);
                }
                else
                {
                    worseForPosition.CurrentPositionOnField = schemePositions[i];
                }

                schemePositions.RemoveAt(i);
                players.Remove(worseForPosition);
            }
            else
            {
                i++;
            }
        }

        // setup schemes
        if (setPlayerPosition == null)
        {
            // Without a callback, any of these positions that ended up with several players is
            // split into distinct slots: each of n players gets Position.Generate(pos, k, n) for k
            // from 1 to n.
            List<Positions> setupPositions = new List<Positions>
            {
                Positions.RIGHT_FORWARD,
                Positions.RIGHT_MIDFIELDER,
                Positions.RIGHT_CENTRAL_MIDFILDER,
                Positions.RIGHT_CENTRAL_BACK,
                Positions.RIGHT_BACK
            };

            foreach (Positions p in setupPositions)
            {
                Positions pos = p;
                List<Player> postPlayers = Globals.Instance.State.Team.TeamList.FindAll((Player player) => { return player.CurrentPositionOnField == pos; });
                if (postPlayers.Count > 1)
                {
                    for (int i = 0; i < postPlayers.Count; i++)
                    {
                        postPlayers[i].CurrentPositionOnField = Position.Generate(pos, i + 1, postPlayers.Count);
                    }
                }
            }
        }

        // True when every scheme position received a player; leftover positions mean the eligible
        // candidates ran out.
        return schemePositions.Count == 0;
    }

    public static bool CheckTeamArrangementValidity(int validPlayersCount)
    {
        // Valid only when exactly validPlayersCount players hold a field position and one of them
        // is the goalkeeper.
        bool hasGk = false;
        int playersCount = 0;
        foreach (Player player in Globals.Instance.State.Team.TeamList)
        {
            if (player.CurrentPositionOnField != Positions.NONE)
            {
                playersCount++;
                if (player.CurrentPositionOnField == Positions.GOALKEEPER)
                {
                    hasGk = true;
                }
            }
        }

        return playersCount == validPlayersCount && hasGk;
    }

    public static int SchemePower(List<Positions> scheme, List<Player> players)
    {
        int power = 0;
        // Runs the two assignment passes of SetupTeamScheme on copies, without touching any
        // player's position, and sums each chosen player's power on its position. Unfilled
        // positions add nothing.
        List<Positions> schemePositions = new List<Positions>(scheme);
        List<Player> currentPlayers = new List<Player>(players);

        for (int i = 0; i < schemePositions.Count; )
        {
            Player bestForPosition = Globals.Instance.BestForPosition(schemePositions[i], currentPlayers);
            if (bestForPosition != null)
            {
                power += bestForPosition.getPowerOnPosition(schemePositions[i]);
                schemePositions.RemoveAt(i);
                currentPlayers.Remove(bestForPosition);
            }
            else
            {
                i++;
            }
        }

        for (int i = 0; i < schemePositions.Count; )
        {
            Player worseForPosition = Globals.Instance.WorseForPosition(schemePositions[i], currentPlayers);
            if (worseForPosition != null)
            {
                power += worseForPosition.getPowerOnPosition(schemePositions[i]);
                schemePositions.RemoveAt(i);
                currentPlayers.Remove(worseForPosition);
            }
            else
            {
                i++;
            }
        }

        return power;
    }

    public static int TeamOnFieldSumLevel()
    {
        int sum = 0;
        // Sums the level including bonuses of players who can play and currently hold a field
        // position.
        foreach (var player in Globals.Instance.State.Team.TeamList)
        {
            if (player.CanBeOnField() && player.CurrentPositionOnField != Positions.NONE)
            {
                sum += player.LevelWhisBonuses;
            }
        }

        return sum;
    }

    public static PerkType GetServerPerkType(Perk generatorPerk)
    {
        // Converts by enum name, so both enums must share member names; Enum.Parse throws for a
        // name that PerkType lacks. The reverse direction below checks IsDefined first and falls
        // back to Perk.None.
        return (PerkType)Enum.Parse(typeof(PerkType), generatorPerk.ToString());
    }

    public static Perk GetGeneratorPerkType(PerkType serverPerkType)
    {
        return GetGeneratorPerkType(serverPerkType.ToString());
    }

    public static Perk GetGeneratorPerkType(string perkType)
    {
        // IsDefined with a string matches member names case-sensitively, so a numeric string or a
        // different casing returns Perk.None.
        if (Enum.IsDefined(typeof(Perk), perkType))
        {
            return (Perk)Enum.Parse(typeof(Perk), perkType);
        }
        else
        {
            return Perk.None;
        }
    }

    public static void GoToWorldTour(int countryID = -1)
    {
        // An active tournament opens directly. Otherwise a given country has its tournament
        // created first, and with neither, the world tour state opens; -1 means no country.
        WTTournamentData tourInfo = Globals.Instance.State.WorldTour.CurrentTournament;
        Debug.Log("GoToWorldTour " + tourInfo);
        if (tourInfo != null)
        {
            GameManager.Instance.SetState(eGameState.E_WT_TOURNMENT, null, true);
        }
        else if (countryID != -1)
        {
            WTParmCountry country = Globals.Instance.Parms.WorldTourParms.GetCountry(countryID);
            Globals.Instance.State.WorldTour.CreateTournament(country);
            GameManager.Instance.SetState(eGameState.E_WT_TOURNMENT, null, true);
        }
        else
        {
            GameManager.Instance.SetState(eGameState.E_WORLD_TOUR, null, true);
        }
    }

    public static bool IsQuestBlockByPvPTour(string targetType)
    {
        // True for exactly these four target strings.
        return (targetType == "WORLD_TOUR" || targetType == "PVP" || targetType == "NEW_ZEALAND_TOURNAMENT" || targetType == "CHAMPIONSHIP");
    }

    public static void ShowProblemDialog(eShopProblems problem, float need = 0, bool playSound = true, object param = null)
    {
        MainDialog dialog;
        // Shortages are tested in a fixed order, and only the first matching flag picks the
        // dialog, so a value with several flags shows a single dialog. The doctor and surgeon
        // dialogs cast param to Player. Every other case opens the availability dialog with need.
        if ((problem & eShopProblems.E_NOT_ENOUGH_BUILDER) != 0)
        {
            dialog = InsufficientSpecDialog.Show(SpecialistType.BUILDER);
        }
        else if ((problem & eShopProblems.E_NOT_ENOUGH_COACH) != 0)
        {
            dialog = InsufficientSpecDialog.Show(SpecialistType.COACH);
        }
        else if ((problem & eShopProblems.E_NOT_ENOUGH_VETERAN) != 0)
        {
            dialog = InsufficientSpecDialog.Show(SpecialistType.VETERAN);
        }
        else if ((problem & eShopProblems.E_NOT_ENOUGH_DOCTOR) != 0)
        {
            dialog = InsufficientSpecDialog.Show(SpecialistType.DOCTOR, (Player)param);
        }
        else if ((problem & eShopProblems.E_NOT_ENOUGH_SURGEON) != 0)
        {
            dialog = InsufficientSpecDialog.Show(SpecialistType.SURGEON, (Player)param);
        }
        else
        {
            dialog = AvailabilityDialog.Show(problem, need);
        }

        // Muting clears the open sound on whichever dialog was shown.
        if (!playSound)
        {
            dialog.openSound = null;
        }
    }

    public static void DestroyAllDialogs(bool checkPermission = true)
    {
        // Manual states are cleared first, then dialog modules are destroyed from the last one
        // down. With checkPermission, only dialogs that allow auto-destroy are removed. The flag
        // passed to DestroyDialogNow is true for every dialog except the first in the list. Hidden
        // modules are reactivated at the end.
        GameManager.Instance.ClearManualStates();
        List<BaseDialog> modules = SelravexUIRoot.Instance.GetModulesComponent<BaseDialog>();
        for (int i = modules.Count - 1; i >= 0; i--)
        {
            if (!checkPermission || modules[i].AutoDestroyAllowed)
                modules[i].DestroyDialogNow(i > 0);
        }

        ActivateModules();
    }

    public static void PlayConstructionCompleteSound()
    {
        // The construction sound plays only on "main_gui" and only when no fullscreen dialog is
        // open.
        if (SelravexUIRoot.Instance.GetComponentInChildren<FullscreenDialog>() == null)
        {
            if (SceneManager.GetActiveScene().name.CompareTo("main_gui") == 0)
            {
                MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundConstructionComplete);
            }
        }
    }

    public static void PlaySPConstructionCompleteSound()
    {
        // Stadium upgrade completion also plays while a StadiumUpgradeDialog is present, even if a
        // fullscreen dialog is open.
        if (SelravexUIRoot.Instance.GetComponentInChildren<FullscreenDialog>() == null ||
            SelravexUIRoot.Instance.GetComponentInChildren<StadiumUpgradeDialog>() != null)
        {
            if (SceneManager.GetActiveScene().name.CompareTo("main_gui") == 0)
            {
                MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundConstructionComplete);
            }
        }
    }

    public static void PlayTrainingCompleteSound()
    {
        // Training completion also plays while a PlayerListDialog is present.
        if (SelravexUIRoot.Instance.GetComponentInChildren<FullscreenDialog>() == null ||
            SelravexUIRoot.Instance.GetComponentInChildren<PlayerListDialog>() != null)
        {
            if (SceneManager.GetActiveScene().name.CompareTo("main_gui") == 0)
            {
                MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundTrainingComplete);
            }
        }
    }

    //^ Open team list for train player
    public static void GoToTraining()
    {
        GameManager.Instance.SetState(eGameState.E_PLAYER_LIST, null, true);
    }

    public static void StartWTMatch()
    {
        // The world tour opponent becomes the current match's opponent before the team builder
        // opens, with E_WORLD_TOUR passed as the second state argument.
        Debug.Log(String.Format("Play tournament match {0} {1}", Globals.Instance.State.WorldTour.OpponentTeam.Name, Globals.Instance.State.WorldTour.OpponentTeam.IsPlayer));
        Globals.Instance.State.CurrentMatch.Opponent = Globals.Instance.State.WorldTour.OpponentTeam;
        GameManager.Instance.SetState(eGameState.E_TEAM_BUILDER, eGameState.E_WORLD_TOUR, false);
    }

    public static string GetNameWithPlayerCheck(string name)
    {
        // The team's real name replaces the player-name placeholder; any other name is returned
        // unchanged.
        if (name.CompareTo(Parameters.PLACEHOLDER_FOR_PLAYER_NAME) == 0)
        {
            return Globals.Instance.State.Team.RealName;
        }

        return name;
    }

    public static void ShowQuitGameDialog()
    {
        // Quit confirmation with the close button hidden. "no" gets no handler here, and "yes"
        // calls QuitGame.
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
        if (dialog != null)
        {
            dialog.Title = "quit";
            dialog.Label.Alias = "quit_text";
            dialog.Label.trueTypeFont = GlobalVars.TahomaBoldFont;
            dialog.SetContentPad(102, 102, 110, 110);
            dialog.ShowCloseButton(false);

            DialogButton no = CreateDialogButton();
            no.Type = ButtonType.DialogBlue;
            no.Label.Alias = "no";
            DialogButton yes = CreateDialogButton();
            yes.Type = ButtonType.DialogRed;
            yes.Label.Alias = "yes";
            EventDelegate.Add(yes.Button.onClick, QuitGame);

            DialogButton[] buttons = new DialogButton[2] { no, yes };
            dialog.AddButtons(buttons);
        }
    }

    public static void QuitGame()
    {
        Application.Quit();
    }

    public static long ConvertServerTimeFromMs(long serverTime)
    {
        // Integer division drops the millisecond remainder and then one second is added, so 5000
        // and 5999 ms both give 6.
        return serverTime / 1000 + 1;
    }

    public static string Colored(this string str, string color)
    {
        // Wraps the text in a rich-text color tag; color is inserted exactly as given, for example
        // "red" or "#FF0000".
        return string.Format("<color={0}>{1}</color>", color, str);
    }

    public static bool IsBlankMainScreen()
    {
        // True in the main screen state when no BaseDialog module is mounted.
        return GameManager.Instance.CurrentState.state == eGameState.E_MAIN_SCREEN &&
               SelravexUIRoot.Instance.GetModuleComponent<BaseDialog>() == null;
    }

    public static void ClampTextWithEllipsis(this UILabel label, string text, int maxWidth = 0)
    {
        // Extension form that writes the clamped result into the label's text.
        label.text = GetClampedTextWithEllipsis(label, text, maxWidth);
    }

    /// Клампит текст `text`, так чтобы он не выходил за рамки `label`.
    /// Если требуется дополнительно ограничить длину текста, можно использовать параметр `maxWidth`.
    ///
    /// Если текст был уменьшен и не поместился в метку полностью - добавляется '...'
    /// Логика скопирована из функции `UILabel.Wrap`.
    ///
    /// В некоторых местах `translate(text)` не работает, поэтому аргумент `text` должен уже быть переведён.
    public static string GetClampedTextWithEllipsis(UILabel label, string text, int maxWidth = 0)
    {
        // Processing the label and updating NGUIText loads its font settings, which the glyph
        // measurements below read.
        label.ProcessText();

        label.UpdateNGUIText(); // из функции UILabel.ProcessAndRequest

        NGUIText.Prepare(text + "."); // добавляем точку для проверки необходимости добавлять '...'

        // At the end of the loop, this variable will be used as the final printed
        // substring.
        int textLength = text.Length;
        // widths records the width of each accepted character so the trimming step can remove
        // characters from the end one at a time. A symbol sequence adds its width once followed by
        // zeros, so that each entry in widths lines up with one character of text.
        int prevGlyphIndex = 0;
        // A non-zero maxWidth replaces the label's own region width as the limit.
        int regionWidth = maxWidth != 0 ? maxWidth : NGUIText.regionWidth;
        var success = true;

        // Determine the position where the lines should wrap.
        float currentWidth = 0f;
        List<float> widths = new List<float>();
        for (int i = 0; i < textLength; i++)
        {
            BMSymbol bmSymbol = NGUIText.useSymbols ? NGUIText.GetSymbol(text, i, textLength) : null;
            if (bmSymbol == null)
            {
                // Glyph width depends on the previous glyph for kerning, so prevGlyphIndex is
                // passed in and then updated; after a symbol it is reset to 0.
                int curGlyphIndex = text[i];
                float glyphWidth = NGUIText.GetGlyphWidth(curGlyphIndex, prevGlyphIndex);
                if (glyphWidth != 0f)
                {
                    float glyphWidthWithSpace = NGUIText.finalSpacingX + glyphWidth;
                    if (currentWidth + glyphWidthWithSpace <= regionWidth)
                    {
                        widths.Add(glyphWidthWithSpace);
                        currentWidth += glyphWidthWithSpace;
                    }
                    else
                    {
                        success = false; // строка была сжата
                        break;
                    }
                }

                prevGlyphIndex = curGlyphIndex;
            }
            else
            {
                float bmSymbolWidth = NGUIText.finalSpacingX + bmSymbol.advance * NGUIText.fontScale;
                if (currentWidth + bmSymbolWidth <= regionWidth)
                {
                    widths.Add(bmSymbolWidth);
                    for (int j = 0, len = bmSymbol.sequence.Length - 1; j < len; j++)
                    {
                        widths.Add(0f);
                    }

                    i += bmSymbol.sequence.Length - 1;
                    prevGlyphIndex = 0;
                    currentWidth += bmSymbolWidth;
                }
                else
                {
                    success = false; // строка была сжата
                    break;
                }
            }
        }

        if (!success)
        {
            // если строка была сжата, перепроверяем возможность добавить ‘...’
            const char ellipsis = '.';
            // Reserves room for three dots: the first measured without kerning, the next two
            // kerned against a dot, plus spacing after each. Characters are then removed from the
            // end until the text and the dots fit, or nothing is left.
            currentWidth += NGUIText.GetGlyphWidth(ellipsis, 0) + NGUIText.GetGlyphWidth(ellipsis, ellipsis) * 2 + NGUIText.finalSpacingX * 3;

            int widthsCount = widths.Count;
            while (widthsCount > 0 && currentWidth > regionWidth)
            {
                currentWidth -= widths[--widthsCount]; // подрезаем строку так, чтоб с '...' влезла
            }

            // The substring length equals the number of width entries kept; if none fit, the
            // result is just the three dots.
            return text.Substring(0, widthsCount) + ellipsis + ellipsis + ellipsis;
        }

        return text;
    }

    public static string GetTranslit(string text, int maxLenght = 0)
    {
        return text;
    }

    public static string GetTeamName(string name)
    {
        return name;
    }

    public static string GetAllianceName(string name)
    {
        return name;
    }

    public static void Clear(this Order order)
    {
        // Resets the order: the first team, substitutes and penalty list are emptied, and both
        // free-kick and corner takers are cleared.
        order.FirstTeam.Clear();
        order.Substitutes.Clear();
        order.RightFreekick = order.LeftFreekick = null;
        order.RightCorner = order.LeftCorner = null;
        order.PenaltyList.Clear();
    }

    public static void OrderFillRoles(this Order order, TeamRoles roles, List<Player> players)
    {
        List<Footballer> orderFootballersList = order.FirstTeam;

        // Each role list maps stored player IDs to the first-team footballer with the same shirt
        // number. The first entry becomes the left taker and the second the right one; penalties
        // take the whole list in order.
        Footballer[] freeKicksList = FillRoleList(roles.free_kick_kicker_ids, players, orderFootballersList);
        Footballer[] cornerKicksList = FillRoleList(roles.corner_kicker_ids, players, orderFootballersList);
        Footballer[] penaltyKicksList = FillRoleList(roles.penalty_kicker_ids, players, orderFootballersList);

        order.LeftFreekick = freeKicksList.GetLeftPlayer();
        order.RightFreekick = freeKicksList.GetRightPlayer();
        order.LeftCorner = cornerKicksList.GetLeftPlayer();
        order.RightCorner = cornerKicksList.GetRightPlayer();
        order.PenaltyList.Clear();
        order.PenaltyList.AddRange(penaltyKicksList);
    }

    private static Footballer[] FillRoleList(List<int> roleIds, List<Player> playersList, List<Footballer> orderFootballersList)
    {
        // The array has one slot per role ID. An ID with no matching player, or a player with no
        // footballer of that number, leaves that slot null; IDs [7, 12] where 12 is missing give
        // [footballer of 7, null].
        Footballer[] roleKickers = new Footballer[roleIds.Count];
        for (int i = 0; i < roleIds.Count; ++i)
        {
            int playerId = roleIds[i];
            Player player = playersList.Find(p => p.PlayerId == playerId);

            if (player != null)
            {
                roleKickers[i] = orderFootballersList.Find(ft => ft.Number == player.Number);
            }
        }

        return roleKickers;
    }

    public static Footballer GetLeftPlayer(this IList<Footballer> list)
    {
        // Returns null on an empty list; the right-side helper below needs at least two entries.
        return list.Count != 0 ? list[0] : null;
    }

    public static Footballer GetRightPlayer(this IList<Footballer> list)
    {
        return list.Count > 1 ? list[1] : null;
    }

    public static int GetStageToInt(this eTourStage stage)
    {
        // Counts the enum's names, not its values: with N names, a stage of value v yields N - v -
        // 2.
        int len = Enum.GetNames(typeof(eTourStage)).Length;
        return len - (int)stage - 2;
    }

    public static void ShowTapjoy()
    {
        MonoBehaviourSingleton<AdsController>.Instance.ShowTapjoyOfferwall();
    }

    public static KitInfo ShirtToKitInfo(selrizo.Tshirt shirt)
    {
        KitInfo kit = new KitInfo();

        kit.Init(shirt);

        return kit;
    }

    public static eTourStage StageToTourStage(Stage stage)
    {
        // UNDEFINED and any stage not listed both map to E_UNDEFINED.
        switch (stage)
        {
            case Stage.FINAL:
                return eTourStage.E_FINAL;
            case Stage.QUARTER:
                return eTourStage.E_QUATER;
            case Stage.SEMI:
                return eTourStage.E_SEMI;
            case Stage.EIGHTS:
                return eTourStage.E_EIGHTS;
            case Stage.UNDEFINED:
                return eTourStage.E_UNDEFINED;
            default:
                return eTourStage.E_UNDEFINED;
        }
    }

    public static void ShowPvPTournament()
    {
        // A joined tournament that has not started opens the tour list; in every other case,
        // including not being in a tournament, the schedule opens.
        if (Globals.Instance.State.PvPTournamentManager.IsInTournament &&
            !Globals.Instance.State.PvPTournamentManager.TourIsStarted)
        {
            GameManager.Instance.SetState(eGameState.E_PVP_TOURS_LIST, null, true);
        }
        else
        {
            GameManager.Instance.SetState(eGameState.E_PVP_TOURNMENT_SCHEDULE, null, true);
        }
    }

    private static MessageDialog ShowMessageDialog(string alias, int aliasWidth)
    {
        // Silent single-OK dialog with a fixed label width; the OK button gets no handler here.
        MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
        if (dialog != null)
        {
            dialog.Title = "attention";
            dialog.Label.Type = SelravexUILabel.Types.Localized;
            dialog.Label.width = aliasWidth;
            dialog.Label.Alias = alias;

            DialogButton button = CreateDialogButton();
            button.Type = ButtonType.DialogGreen;
            button.Label.Alias = "ok";
            DialogButton[] buttons = new DialogButton[1] { button };
            dialog.AddButtons(buttons);
            dialog.openSound = null;
        }

        return dialog;
    }

    public static void ShowSubstLimitDialog()
    {
        MessageDialog dialog = ShowMessageDialog(string.Empty, "substitution_limit", false);
        // The alias is formatted with the configured maximum substitution count as its only
        // argument.
        dialog.Label.Format(Globals.Instance.Parms.MaxSubstCount);
    }

    /// <summary>
    /// Center of a circular arc from From to To that spans AngleSector degrees in the XY plane;
    /// 0.017453292 converts degrees to radians. The chord turned by 90 degrees, divided by
    /// 2·tan(angle/2), is the offset from the chord midpoint to the center. Example: From (0, 0),
    /// To (2, 0) and 90 degrees give offset (0, 1) and center (1, -1), which is √2 from both ends.
    /// The result keeps the midpoint's z.
    /// </summary>
    public static Vector3 Center(Vector3 From, Vector3 To, float AngleSector)
    {
        // Vector to the middle.
        Vector3 center = (new Vector3(From.y - To.y, To.x - From.x)) / (2.0f * Mathf.Tan(0.017453292f * AngleSector * 0.5f));

        // BTW: the center is:
        return ((To + From) * 0.5f) - center;
    }

    public static void ApplyRewardFromIncome(selrizo.Income income)
    {
        // Income types not listed fall back to boosters.
        eCurrency currencyType = eCurrency.E_BOOST;
        switch (income.type)
        {
            case ResourceType.BOOSTERS:
                currencyType = eCurrency.E_BOOST;
                break;
            case ResourceType.MONEY:
                currencyType = eCurrency.E_MONEY;
                break;
            case ResourceType.XP:
                currencyType = eCurrency.E_XP;
                break;
        }
        Globals.Instance.State.Resources.AddResourceCount(currencyType, income.currency.delta);
    }

    public static bool GoToGameSection(string target)
    {
        // Maps a quest target string to a screen, dialog or building. It returns true only from
        // branches that return early: building selections, resource collection, building boost,
        // payments, a locked master class, and some boost outcomes. Every branch that breaks
        // returns false, and unknown targets are logged.
        switch (target)
        {
            case "WORLD_TOUR":
                {
                    GoToWorldTour();
                    break;
                }
            case "TEAM":
                {
                    GameManager.Instance.SetState(eGameState.E_PLAYER_LIST, null, true);
                    break;
                }
            case "TACTIC":
                {
                    // The tactic screen is the player list state opened with 2 as its argument.
                    GameManager.Instance.SetState(eGameState.E_PLAYER_LIST, 2, true);
                    break;
                }
            case "ANY_BOOST":
                {
                    return GoToAnyBoost();
                }
            case "BUILDING_KICKER_BOOST":
                {
                    return GoToBuildingOrPlayerBoost();
                }
            case "PLAYER_BOOST":
                {
                    return GoToPlayerBoost();
                }
            case "BUILDING_BOOST":
                {
                    GoToBuildingBoost();
                    return true;
                }
            case "PVP":
                {
                    // Opens the match centre with the league open only when the PvP league is
                    // available and IsPvPMulct is false; otherwise null is passed.
                    GameManager.Instance.SetState(eGameState.E_MATCH_CENTRE, (
                            Globals.Instance.IsPvPLeagueAvailable() &&
                            !Globals.Instance.State.LeagueManager.IsPvPMulct
                        ?
                            (object)eMCState.MC_LEAGUE_OPEN
                        :
                            null
                        ), true);
                    break;
                }
            case "COLLECT_XP":
                {
                    GoToCollectRes(true);
                    return true;
                }
            case "COLLECT_MONEY":
                {
                    GoToCollectRes(false);
                    return true;
                }
            case "TRANSFER":
                {
                    GoToTransfer();
                    break;
                }
            case "STADIUM":
                {
                    GoToBuilding(eBuildingType.STADIUM);
                    return true;
                }
            case "BASE":
                {
                    GoToBuilding(eBuildingType.BASE);
                    return true;
                }
            case "OFFICE":
                {
                    GoToBuilding(eBuildingType.OFFICE);
                    return true;
                }
            case "GUILD_HOUSE":
                {
                    GoToBuilding(eBuildingType.GUILD_HOUSE);
                    return true;
                }
            case "JOIN_ALLIANCE":
                {
                    // Alliance, master class and specialist targets open their dialog when the
                    // feature is available, and otherwise select the building linked to it. A
                    // locked master class also shows the required base level, as GoToTransfer does
                    // for the office.
                    if (Globals.Instance.IsJoinAllianceAvailable())
                    {
                        JoinAllianceDialog.Show();
                    }
                    else
                    {
                        GoToBuilding(eBuildingType.GUILD_HOUSE);
                        return true;
                    }
                    break;
                }
            case "MASTERCLASS":
                {
                    if (Globals.Instance.IsMasterClassAvailable())
                    {
                        MasterClassDialog.Show();
                    }
                    else
                    {
                        GoToBuilding(eBuildingType.BASE);
                        Dependency dep = Globals.Instance.GetFirstProblemDependency(Globals.Instance.Parms.MasterClassParms.Dependencies);
                        BuildingParm param = Globals.Instance.Parms.BuildParameters.Find((BuildingParm b) => b.Type == eBuildingType.BASE);
                        MessageDialog dialog = ShowMessageDialog(string.Empty, "master_class_not_available", false);
                        dialog.Label.Format(dep.RequiredLevel, Localization.Get(param.Alias).String);
                        return true;
                    }
                    break;
                }
            case "SPECIALIST":
                {
                    if (Globals.Instance.IsSpecialistsAvailable())
                    {
                        SpecialistsDialog.Show();
                    }
                    else
                    {
                        GoToBuilding(eBuildingType.OFFICE);
                        return true;
                    }
                    break;
                }
            case "NEW_ZEALAND_TOURNAMENT":
                {
                    GoToWorldTour(GlobalVars.NewZealandCountryID);
                    break;
                }
            case "PAYMENTS":
                {
                    GameManager.Instance.SetState(eGameState.E_PAYMENT, null, true);
                    return true;
                }
            case "SHOP":
                {
                    GoToBuilding(eBuildingType.SHOP);
                    return true;
                }
            case "TRAINING_FIELD":
                {
                    GoToBuilding(eBuildingType.TRAINING_FIELD);
                    return true;
                }
            case "CHAMPIONSHIP":
                {
                    // When the championship is unavailable, the match centre opens instead.
                    if (Globals.Instance.IsChampionshipAvailable())
                    {
                        ChampionshipDialog.ShowWithRequest(0);
                    }
                    else
                    {
                        GameManager.Instance.SetState(eGameState.E_MATCH_CENTRE);
                    }
                    break;
                }
            case "PVP_TOURNAMENT":
                {
                    // A player already in a tournament goes to the tournament view; otherwise the
                    // tour list opens if tournaments are available, and the match centre if not.
                    if (Globals.Instance.State.PvPTournamentManager.IsInTournament)
                    {
                        ShowPvPTournament();
                    }
                    else if (Globals.Instance.IsPVPTournamentAvailable())
                    {
                        GameManager.Instance.SetState(eGameState.E_PVP_TOURS_LIST, null, true);
                    }
                    else
                    {
                        GameManager.Instance.SetState(eGameState.E_MATCH_CENTRE);
                    }
                    break;
                }
            case "UNION":
                {
                    // In an initialized alliance, admins and owners get the management dialog and
                    // other members get the profile. Without an alliance, the join dialog or the
                    // guild house is shown, depending on availability.
                    if (Globals.Instance.State.Alliance.Local.IsInited)
                    {
                        if (Globals.Instance.State.Alliance.Role == eAllianceRoles.E_ADMIN || Globals.Instance.State.Alliance.Role == eAllianceRoles.E_OWNER)
                        {
                            AllianceDialog.Show();
                        }
                        else
                        {
                            AllianceProfileDialog.Show(Globals.Instance.State.Alliance.Local.ID);
                        }
                    }
                    else if (Globals.Instance.IsJoinAllianceAvailable())
                    {
                        JoinAllianceDialog.Show();
                    }
                    else
                    {
                        GoToBuilding(eBuildingType.GUILD_HOUSE);
                        return true;
                    }
                    break;
                }
            default:
                {
                    Debug.LogWarning("not valid target for GoToGameSection = " + target);
                    break;
                }
        }

        return false;
    }

    private static int GetMinBoostCostPlayer(out Player pl)
    {
        // Finds the cheapest boost among players currently training; Int32.MaxValue with a null
        // player means none is training. Ties keep the first player found.
        int boostCost = Int32.MaxValue;
        Player result = null;
        foreach (Player p in Globals.Instance.State.Team.TeamList)
        {
            if (p.Process == ePlayerProcessType.E_TRAINING)
            {
                int cost = Globals.Instance.GetPlayerBoostCost(p.ProcessTime);
                if (cost < boostCost)
                {
                    result = p;
                    boostCost = cost;
                }
            }
        }

        pl = result;
        return boostCost;
    }

    private static int GetMinBoostCostMasterClassPlayer(out Player pl)
    {
        // Same search over players with an active master class, using each player's finishing
        // cost.
        int boostCost = Int32.MaxValue;
        Player result = null;
        foreach (Player p in Globals.Instance.State.Team.TeamList)
        {
            if (p.MasterClassTrainActive)
            {
                int cost = p.FinishMasterClassTrainCost;
                if (cost < boostCost)
                {
                    result = p;
                    boostCost = cost;
                }
            }
        }

        pl = result;
        return boostCost;
    }

    private static int GetTeamStaminaRegenCost()
    {
        // Stamina regeneration counts as a boost only while team stamina is below the show
        // threshold; otherwise Int32.MaxValue removes it from the comparison.
        if (Globals.Instance.State.Team.GetStamina() < Parameters.STAMINA_REGENERATION_SHOW_THRESHOLD)
        {
            return Globals.Instance.State.Team.GetNextStaminaRefreshPrice();
        }

        return Int32.MaxValue;
    }

    private static int GetTransferRefreshCost()
    {
        // Returns Int32.MaxValue while transfers are locked.
        if (Globals.Instance.IsTransferAvailable())
        {
            return Globals.Instance.State.Transfer.GetNextRefreshPrice();
        }

        return Int32.MaxValue;
    }

    private static int GetChampionshipSkipTourCost()
    {
        DivisionData division = Globals.Instance.State.Championship.CurrentDivision;
        // A championship tour can be skipped only with a current division, no bought match, and
        // time left before the next match.
        if (division != null && !division.BoughtMatch && division.NextMatchTimeLeft > 0)
        {
            return division.GetNextRefreshPrice();
        }

        return Int32.MaxValue;
    }

    private static bool GoToAnyBoost()
    {
        Building buildingBoost;
        Player playerBoost;
        Player masterClassBoost;
        int buildingBoostCost = GetMinBoostCostBuilding(out buildingBoost);
        int playerBoostCost = GetMinBoostCostPlayer(out playerBoost);
        int masterClassBoostCost = GetMinBoostCostMasterClassPlayer(out masterClassBoost);
        int staminaRegenCost = GetTeamStaminaRegenCost();
        int transferRefreshCost = GetTransferRefreshCost();
        int championshipSkipTourCost = GetChampionshipSkipTourCost();

        InGameEvent boostType = InGameEvent.NONE;
        // Picks the cheapest available boost; each unavailable source reports Int32.MaxValue.
        // Comparisons are strict, so ties go to the earlier source in the order player, building,
        // master class, stamina, transfer, championship; for example, player 30, building 20 and
        // stamina 20 pick the building. The championship is left out while in a PvP tournament.
        int minBoost = playerBoostCost;
        if (playerBoostCost < Int32.MaxValue)
        {
            boostType = InGameEvent.PLAYER_TRAINING_END;
        }

        if (buildingBoostCost < minBoost)
        {
            minBoost = buildingBoostCost;
            boostType = InGameEvent.BUILDING_UPGRADE_END;
        }

        if (masterClassBoostCost < minBoost)
        {
            minBoost = masterClassBoostCost;
            boostType = InGameEvent.MASTER_CLASS_TRAINING_END;
        }

        if (staminaRegenCost < minBoost)
        {
            minBoost = staminaRegenCost;
            boostType = InGameEvent.SFS_TEAM_STAMINA_REFRESH;
        }

        if (transferRefreshCost < minBoost)
        {
            minBoost = transferRefreshCost;
            boostType = InGameEvent.SFS_TRANSFER_GENERATED;
        }

        if (!Globals.Instance.State.PvPTournamentManager.IsInTournament && championshipSkipTourCost < minBoost)
        {
            minBoost = championshipSkipTourCost;
            boostType = InGameEvent.SFS_CHAMPIONSHIP_TOUR_COMPLETED;
        }

        // Building boosts select the building and return true, other choices switch state and
        // return false, and with no boost available (NONE) the method returns true without
        // navigating.
        switch (boostType)
        {
            case InGameEvent.SFS_TEAM_STAMINA_REFRESH:
            case InGameEvent.PLAYER_TRAINING_END:
                GameManager.Instance.SetState(eGameState.E_PLAYER_LIST, null, true);
                break;
            case InGameEvent.BUILDING_UPGRADE_END:
                CenterMenu.Instance.SelectBuilding(buildingBoost, false);
                return true;
            case InGameEvent.MASTER_CLASS_TRAINING_END:
                GameManager.Instance.SetState(eGameState.E_MASTERCLASS, null, true);
                break;
            case InGameEvent.SFS_TRANSFER_GENERATED:
                GameManager.Instance.SetState(eGameState.E_TRANSFER, null, true);
                break;
            case InGameEvent.SFS_CHAMPIONSHIP_TOUR_COMPLETED:
                GameManager.Instance.SetState(eGameState.E_CHAMPIONSHIP, null, true);
                break;
            case InGameEvent.NONE:
                return true;
        }

        return false;
    }

    private static int GetMinBoostCostBuilding(out Building bld)
    {
        int boostCost = Int32.MaxValue;
        Building result = null;
        foreach (Building b in Globals.Instance.State.Buildings)
        {
            if (b.Process == eBuildProcessType.E_UPGRADING)
            {
                int cost = Globals.Instance.GetBuildingBoostCost(b.TimeLeft);
                if (cost < boostCost)
                {
                    boostCost = cost;
                    result = b;
                }
            }
        }

        // Besides buildings in E_UPGRADING, the first stadium upgrade under construction is
        // priced. If it is cheaper, the first STADIUM building stands in for it.
        if (Globals.Instance.State.StadiumUpgrades.UpgradesUnderConstruction.Count > 0)
        {
            int cost = Globals.Instance.GetBuildingBoostCost(Globals.Instance.State.StadiumUpgrades.UpgradesUnderConstruction[0].TimeLeft);
            if (cost < boostCost)
            {
                boostCost = cost;
                result = Globals.Instance.FindBuildingsWithType(eBuildingType.STADIUM)[0];
            }
        }

        bld = result;
        return boostCost;
    }

    private static bool GoToBuildingOrPlayerBoost()
    {
        Building buildingBoost;
        Player playerBoost;
        int buildingBoostCost = GetMinBoostCostBuilding(out buildingBoost);
        int playerBoostCost = GetMinBoostCostPlayer(out playerBoost);

        // The building wins ties, since the player is kept only when strictly cheaper. When
        // neither exists, both costs are Int32.MaxValue, both references end up null, and the
        // method returns true without navigating.
        if (playerBoostCost < buildingBoostCost)
        {
            buildingBoost = null;
        }
        else
        {
            playerBoost = null;
        }

        if (buildingBoost != null)
        {
            CenterMenu.Instance.SelectBuilding(buildingBoost, false);
            return true;
        }
        else if (playerBoost != null)
        {
            GameManager.Instance.SetState(eGameState.E_PLAYER_LIST, null, true);
        }
        else
        {
            return true;
        }

        return false;
    }

    private static bool GoToPlayerBoost()
    {
        Player playerBoost;
        int playerBoostCost = GetMinBoostCostPlayer(out playerBoost);

        // Returns true without navigating when no player is training; otherwise it opens the
        // player list and returns false.
        if (playerBoost != null)
        {
            GameManager.Instance.SetState(eGameState.E_PLAYER_LIST, null, true);
        }
        else
        {
            return true;
        }

        return false;
    }

    private static void GoToBuildingBoost()
    {
        Building buildingBoost;
        int buildingBoostCost = GetMinBoostCostBuilding(out buildingBoost);

        // When nothing is upgrading, no building is selected.
        if (buildingBoost != null)
        {
            CenterMenu.Instance.SelectBuilding(buildingBoost, false);
        }
    }

    private static void GoToCollectRes(bool exp)
    {
        double value = 0;
        Building building = null;
        // Picks the built building (level above 0) holding the most stored experience or money;
        // ties keep the first. Because the running maximum starts at 0, empty buildings are never
        // chosen, and if all are empty nothing is selected.
        foreach (Building b in Globals.Instance.State.Buildings)
        {
            if (b.Level > 0)
            {
                if ((exp ? b.UsedCapacityExperience : b.UsedCapacityMoney) > value)
                {
                    value = exp ? b.UsedCapacityExperience : b.UsedCapacityMoney;
                    building = b;
                }
            }
        }
        if (building != null)
        {
            CenterMenu.Instance.SelectBuilding(building, false);
        }
    }
}
