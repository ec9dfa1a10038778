/*
 * Edits the local alliance's title, slogan, minimum manager level, approval mode, emblem type and
 * colours, and can save them or disband the alliance. Awake wires the inputs, emblem preview, logo
 * list and buttons, and Start attaches the shared colour picker. After Init, UpdateData reloads
 * every control from the local AllianceInfo when the object is enabled and on UI_ALLIANCE_UPDATED.
 * Edits live only in the controls and the _colors array until OnSave copies them into AllianceInfo
 * and calls UpdateLocalAlliance; Cancel reloads them. _colorNum names the colour slot the picker
 * targets, with -1 meaning none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Selravex;
using Selravex.UI;
using Mobile11x11;

public class AllianceSettingsContent : MonoBehaviour
{
    [SerializeField]
    private UIInput _titleLbl;
    [SerializeField]
    private GameObject _logoContainer;
    [SerializeField]
    private SelravexUISprite[] _colorsSp;
    [SerializeField]
    private SelravexUISprite[] _colorsSelectedSp;
    [SerializeField]
    private UIInput _sloganLbl;
    [SerializeField]
    private UIInput _managerMinLvlLbl;
    [SerializeField]
    private ApprovalType _approval;
    [SerializeField]
    private DialogButtonCreator _dismissCreator;
    [SerializeField]
    private DialogButtonCreator _cancelCreator;
    [SerializeField]
    private DialogButtonCreator _saveCreator;
    /// <summary>
    /// Owning dialog, set from outside. It is destroyed when the alliance is disbanded.
    /// </summary>
    [NonSerialized]
    public BaseDialog dialog;

    private AllianceLogo logo;
    /// <summary>
    /// Committed colours by slot: 0 is the background, 1 the primary and 2 the secondary. A swatch
    /// may show a hover preview that differs from these.
    /// </summary>
    private Color[] _colors;
    /// <summary>
    /// Colour slot the picker edits, or -1 when no panel is open. ShowColorPanel, OnHoverItem and
    /// OnPressItem all depend on it.
    /// </summary>
    private int _colorNum = -1;
    private int _logoType;
    private ColorPicker cp;
    private AllianceLogosList logoList;
    private DialogButton _dismissButton;
    private DialogButton _cancelButton;
    private DialogButton _saveButton;
    private bool _isInited = false;
    private void Awake()
    {
        _colors = new Color[3];
        AllianceParameters Parms = Globals.Instance.Parms.AllianceParam;
        _titleLbl.characterLimit = Parms.TitleMaxLength;
        _sloganLbl.characterLimit = Parms.MottoLength;
        // Returning '\0' rejects Enter characters, so the slogan cannot contain line breaks.
        _sloganLbl.onValidate = (string text, int charIndex, char addedChar) =>
        {
            if (addedChar == '\n' || addedChar == '\r')
                return '\0';
            return addedChar;
        };
        EventDelegate.Add(_sloganLbl.onChange, () => 
        {
            // Cursor position and length are taken before rewrapping. If Wrap inserted a break
            // point and the cursor was past character 50, the cursor moves one place so it stays
            // after the same character.
            int cursorPos = _sloganLbl.cursorPosition;
            int prevLength = _sloganLbl.value.Length;
            _sloganLbl.value = Wrap(_sloganLbl.value);
            if (_sloganLbl.value.Length > prevLength && cursorPos > 50)
                cursorPos++;
            _sloganLbl.selectionStart = _sloganLbl.selectionEnd = cursorPos;
        });
        logo = SelravexUtils.AddChild<AllianceLogo>(_logoContainer, GlobalVars.AllianceLogoPath);
        // Default emblem until UpdateData loads the alliance's own.
        LogoType = 1;
        LogoBackgroundColor = new Color32(194, 194, 194, 255);
        LogoFirstColor = new Color32(60, 60, 60, 255);
        LogoSecondColor = new Color32(255, 255, 255, 255);
        UIEventListener.Get(logo.LogoParts[0].gameObject).onClick += OnLogoClick;
        logo.SetSize(340);
        logoList = SelravexUtils.AddChild<AllianceLogosList>(logo.transform.parent.gameObject, GlobalVars.AllianceLogosListPath);
        logoList.Init(LogoSelected, OnHideLogosList, new List<string>() { "Click" });
        // Places the list half the logo's width plus 32 to the right of the logo's centre, at its
        // top edge.
        logoList.transform.localPosition = new Vector3(logo.transform.localPosition.x + logo.LogoParts[0].width / 2 + 32, logo.transform.localPosition.y + logo.LogoParts[0].height / 2);
        _dismissButton = _dismissCreator.CreateButton();
        _cancelButton = _cancelCreator.CreateButton();
        _saveButton = _saveCreator.CreateButton();
        EventDelegate.Add(_dismissButton.Button.onClick, OnDismiss);
        EventDelegate.Add(_cancelButton.Button.onClick, OnCancel);
        EventDelegate.Add(_saveButton.Button.onClick, OnSave);
        // Subscribed for the component's whole lifetime, not just while enabled; OnDestroy removes
        // it.
        EventManager.Instance.addEventListener(InGameEvent.UI_YOUR_ALLIANCE_WAS_DISBANDED, OnAllianceDisbanded);
    }
    /// <summary>
    /// Formats a slogan for its label. Spaces in the first 50 characters become non-breaking so
    /// that part never wraps. If the text is longer than 60 characters and has no plain, hair,
    /// zero-width or thin space up to index 60, a hair space is inserted at index 50 as a break
    /// point. For example, a 70-character slogan with no spaces comes back 71 characters long, with
    /// the hair space after character 50.
    /// </summary>
    public static string Wrap(string text)
    {
        // Undoes any earlier wrapping first, so repeated calls from onChange do not pile up hair
        // spaces.
        text = RemoveSpecialSpaces(text);
        if (text.Length > 50) 
            text = text.Substring(0, 50).Replace(' ', '\u00A0') + text.Substring(50);
        else
            text = text.Replace(' ', '\u00A0');
        if (text.Length > 60)
        {
            // Plain spaces before index 50 are already non-breaking here, so only those from index
            // 50 on can match as plain spaces.
            int pos = text.IndexOfAny(new char[] { ' ', '\u200A', '\u200B', '\u2009' });
            if (pos == -1 || pos > 60)
                text = text.Insert(50, "\u200A");
        }
        return text;
    }
    private static string RemoveSpecialSpaces(string text)
    {
        // Turns non-breaking spaces back into plain ones and drops hair spaces. OnSave uses this
        // to get the text it stores.
        return text.Replace('\u00A0', ' ').Replace("\u200A", string.Empty);
    }
    private void Start()
    {
        cp = ColorPicker.Instance;
        cp.Init(OnHoverItem, OnPressItem, OnHideColorPicker, new List<string>(){ "Click" });
        cp.SetPosition(_colorsSp[0].transform, new Vector3(-_colorsSp[0].width / 2, -_colorsSp[0].height / 2, 0));
        // Lets presses anywhere close the approval dropdown; OnDestroy removes the handler.
        UICamera.onPress += new UICamera.BoolDelegate(OnAnyPress);
    }
    private void OnEnable()
    {
        EventManager.Instance.addEventListener(InGameEvent.UI_ALLIANCE_UPDATED, UpdateData);
        if (_isInited)
        {
            UpdateData();
        }
    }
    private void OnDisable()
    {
        EventManager.Instance.removeEventListener(InGameEvent.UI_ALLIANCE_UPDATED, UpdateData);
    }
    public void Init()
    {
        _isInited = true;
        if (gameObject.activeSelf)
        {
            UpdateData();
        }
    }

    /// <summary>
    /// Also drops input focus and closes the logo list, the approval dropdown and the picker, so a
    /// reload discards any half-finished edit.
    /// </summary>
    private void UpdateData(ExtentionBehaviour.CallEventArgs arg = null)
    {
        AllianceInfo Info = Globals.Instance.State.Alliance.Local;
        _titleLbl.value = Info.Title;
        _sloganLbl.value = Info.Motto;
        _approval.SetApprovalState(Info.Approval);
        _managerMinLvlLbl.value = Info.MinManagerLevel.ToString();
        LogoType = Info.Emblem.Type;
        LogoFirstColor = Info.Emblem.PrimaryColor;
        LogoSecondColor = Info.Emblem.SecondaryColor;
        LogoBackgroundColor = Info.Emblem.BackgroundColor;
        _titleLbl.RemoveFocus();
        _sloganLbl.RemoveFocus();
        _managerMinLvlLbl.RemoveFocus();
        logoList.Hide();
        _approval.Close();
        // cp is set in Start, which may not have run yet when Init first calls this.
        if(cp != null)
        {
            cp.Hide();
        }
        
    }
    public int LogoType 
    {
        get
        {
            return _logoType;
        }
        set 
        {
            _logoType = value;
            logo.LogoType = value;
        }
    }
    public Color LogoBackgroundColor
    {
        get
        {
            return _colors[0];
        }
        set
        {
            // SetColor writes to the slot in _colorNum, so the setter points it at this slot for
            // one call. It then resets it to -1 so that no picker panel counts as open.
            _colorNum = 0;
            SetColor(value);
            _colorNum = -1;
        }
    }
    public Color LogoFirstColor
    {
        get
        {
            return _colors[1];
        }
        set
        {
            _colorNum = 1;
            SetColor(value);
            _colorNum = -1;
        }
    }
    public Color LogoSecondColor
    {
        get
        {
            return _colors[2];
        }
        set
        {
            _colorNum = 2;
            SetColor(value);
            _colorNum = -1;
        }
    }
    private void SetColor(Color clr)
    {
        _colorsSp[_colorNum].color = clr;
        _colors[_colorNum] = clr;
        logo.SetColor(_colorNum, clr);
    }
    public void ShowBackgroundColorPanel()
    {
        ShowColorPanel(0);
    }
    public void ShowFirstColorPanel()
    {
        ShowColorPanel(1);
    }
    public void ShowSecondColorPanel()
    {
        ShowColorPanel(2);
    }
    private void ShowColorPanel(int colorNum)
    {
        MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
        // Clicking the panel that is already open does nothing. Otherwise the picker moves to the
        // new slot and the highlight follows it.
        if (_colorNum != colorNum)
        {
            _colorNum = colorNum;
            cp.Show();
            UpdateSelected();
        }
    }
    private void UpdateSelected()
    {
        for (int i = 0; i < _colorsSelectedSp.Length; i++)
        {
            _colorsSelectedSp[i].gameObject.SetActive(i == _colorNum);
        }
    }
    private void OnHoverItem(ColorItem item, bool isOver)
    {
        if (isOver)
        {
            // Hovering only previews the colour on the swatch; _colors and the emblem keep the
            // committed colour, which comes back when the pointer leaves. The bounds check makes
            // hovering do nothing when _colorNum is -1.
            if (_colorNum >= 0 && _colorNum < _colorsSp.Length) _colorsSp[_colorNum].color = item.ColorSprite.color;
        }
        else
        {
            if (_colorNum >= 0 && _colorNum < _colorsSp.Length) _colorsSp[_colorNum].color = _colors[_colorNum];
        }
    }
    private void OnPressItem(ColorItem item, bool isPressed)
    {
        if (isPressed)
        {
            MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
            // Commits the colour to the slot chosen in ShowColorPanel, updating the swatch,
            // _colors and the emblem.
            SetColor(item.ColorSprite.color);
        }
    }
    private void OnHideColorPicker()
    {
        _colorNum = -1;
        UpdateSelected();
    }
    private void OnLogoClick(GameObject go)
    {
        MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
        if (!logoList.Active)
        {
            // While the list is open, the logo carries the "Click" tag, the same tag passed to
            // logoList.Init. Choosing a logo or hiding the list sets it back to "Untagged".
            logo.LogoParts[0].gameObject.tag = "Click";
            logoList.gameObject.SetActive(true);
            logoList.Show(_colors);
        }
    }
    private void LogoSelected(int type)
    {
        LogoType = type;
        logo.LogoParts[0].gameObject.tag = "Untagged";
    }
    private void OnHideLogosList()
    {
        logo.LogoParts[0].gameObject.tag = "Untagged";
    }
    private void OnDismiss()
    {
        var info = Globals.Instance.State.Alliance.Local;
        // Disbanding is offered only when at most one member remains; a larger alliance gets a
        // message instead.
        if (info.Members.Count > 1)
        {
            Utils.ShowMessageDialog("attention", "alliance_is_not_empty");
        }
        else
        {
            Utils.ShowApprovalDialog("attention", "alliance_dismiss_approval", "continue", OnDismissApproved, "cancel");
        }
    }
    private void OnDismissApproved()
    {
        Globals.Instance.State.Alliance.DisbandLocalAlliance();
    }
    private void OnCancel()
    {
        UpdateData();
    }
    private void OnSave()
    {
        // An empty title is rejected first and a title shorter than TitleMinLength second. Only a
        // title that passes both is saved.
        if (!string.IsNullOrEmpty(_titleLbl.value))
        {
            if (_titleLbl.value.Length < Globals.Instance.Parms.AllianceParam.TitleMinLength)
            {
                Utils.ShowMessageDialog("guild_title_is_less", "guild_title_is_less_text");
            }
            else
            {
                AllianceInfo info = Globals.Instance.State.Alliance.Local;
                info.Approval = _approval.WhisApproval;
                int level;
                // A level that does not parse leaves the stored minimum unchanged.
                if (int.TryParse(_managerMinLvlLbl.value, out level))
                {
                    info.MinManagerLevel = level;
                }
                info.Title = _titleLbl.value;
                // The stored motto has plain spaces and none of the hair spaces that Wrap inserts.
                info.Motto = RemoveSpecialSpaces(_sloganLbl.value);
                info.Emblem.Type = LogoType;
                info.Emblem.PrimaryColor = LogoFirstColor;
                info.Emblem.SecondaryColor = LogoSecondColor;
                info.Emblem.BackgroundColor = LogoBackgroundColor;
                Globals.Instance.State.Alliance.UpdateLocalAlliance();
                Utils.ShowMessageDialog(string.Empty, "alliance_settings_saved");
            }
        }
        else
        {
            Utils.ShowMessageDialog("guild_title_is_null", "guild_title_is_null_text");
        }
    }
    private void OnAllianceDisbanded(ExtentionBehaviour.CallEventArgs args)
    {
        dialog.DestroyDialogNow();
        var msg = Utils.ShowMessageDialog("attention", "allince_disbanded_dialog_message");
        // A null openSound makes the message open silently.
        msg.openSound = null;
    }
    private void OnDestroy()
    {
        EventManager.Instance.removeEventListener(InGameEvent.UI_YOUR_ALLIANCE_WAS_DISBANDED, OnAllianceDisbanded);
        if (cp != null)
        {
            cp.Clear();
        }
        UICamera.onPress -= new UICamera.BoolDelegate(OnAnyPress);
    }
    public void OnLevelInputChange()
    {
        string text = _managerMinLvlLbl.value;
        // Strips minus signs as they are typed, so the level field cannot hold a negative number.
        if (text.Contains("-")) _managerMinLvlLbl.value = text.Replace("-", string.Empty);
    }
    private void OnAnyPress(GameObject go, bool state)
    {
        // Closes the open approval dropdown on any press that does not land on an object tagged
        // "DropDownClick".
        if (state && _approval.State && !go.CompareTag("DropDownClick"))
        {
            _approval.Close();
        }
    }
}
