using System;
using UnityEngine;
using System.Collections.Generic;
using Mobile11x11;
using Selravex.UI;
using Selravex;

/// <summary>
/// Team name input and country drop-down. Country 129 is used when no region is known or the region
/// has no mapping.
/// </summary>
public class ChooseCommandContent : MonoBehaviour
{
	[NonSerialized]
	public int CurrentCountryID = 129;

	private string _savedText = string.Empty;
	[NonSerialized]
	public bool SetDefaultName = true;
	[NonSerialized]
	public bool ShowKeyboardOnStart = true;

	private List<Country> _countriesList = null;
	[SerializeField]
	private SelravexUIInput _nameInput = null;
	[SerializeField]
	private GameObject _countryPrefab = null; 
	[SerializeField]
	private GameObject _dropContent = null;
	[SerializeField]
	private UISprite _dropOn = null;
	[SerializeField]
	private UISprite _dropOff = null;
	[SerializeField]
	private Flag _flag = null;
	[SerializeField]
	private SelravexUILabel _countryName = null;
	[SerializeField]
	private UIGrid _grid = null;
	[SerializeField]
	private SelravexUIScrollView _scrollView = null;

	private void Awake()
	{
		_nameInput.isSelected = false;
	}

	private void Start() 
	{
		// One above the allowed length, so reaching the limit can be detected in OnChange and
		// rolled back.
		_nameInput.characterLimit = Singleton<InternalSettings>.Instance.TeamInputLimit + 1;

		if (SetDefaultName)
		{
			// Maps the device region to a country id; several regions share one id.
			string regionId = PreciseLocale.GetRegion();
			if (regionId != null) {
				switch (regionId) {
				case "GB": //United Kingdom
					CurrentCountryID = 48;
					break;
				case "AR": //Argentina
					CurrentCountryID = 6;
					break;
				case "BY":	//Belarus
					CurrentCountryID = 15;
					break;
				case "BR":	//Brazil
					CurrentCountryID = 23;
					break;
				case "CA":	//Canada
					CurrentCountryID = 31;
					break;
				case "CN":
				case "KP":
				case "TW":	//China
					CurrentCountryID = 34;
					break;
				case "FR":	//France
					CurrentCountryID = 53;
					break;
				case "DE":	//Germany
					CurrentCountryID = 57;
					break;
				case "IT":	//Italy
					CurrentCountryID = 73;
					break;
				case "JP":	//Japan
					CurrentCountryID = 76;
					break;
				case "PT":	//Portugal
					CurrentCountryID = 125;
					break;
				case "ES":	//Spain
					CurrentCountryID = 144;
					break;
				case "UA":	//Ukraine
					CurrentCountryID = 164;
					break;
				case "US":	//United States
					CurrentCountryID = 166;
					break;
				case "SE":	//Sweden
					CurrentCountryID = 149;
					break;
				case "KR":	//Republic of Korea
					CurrentCountryID = 143;
					break;
				case "BE":	//Belgium
					CurrentCountryID = 16;
					break;
				case "TR":	//Turkey
					CurrentCountryID = 160;
					break;
				case "QA":	//Qatar
					CurrentCountryID = 127;
					break;
				case "AE":	//United Arab Emirates
					CurrentCountryID = 162;
					break;
				default:
					CurrentCountryID = 129;
					break;
				}	
			}
			else
			{
				CurrentCountryID = 129;
			}

			// With a signed-in Google Play Games user, the display name pre-fills the team name.
			if(GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
			{
				_nameInput.value = GooglePlayGames.PlayGamesPlatform.Instance.GetUserDisplayName();
			}
		}

		EventDelegate.Add(_nameInput.onChange, OnChange);
		_flag.CountryID = CurrentCountryID;
		_dropContent.SetActive(false);
		_dropOn.gameObject.SetActive(false);
		_countriesList = Globals.Instance.Parms.Countries.CountriesList;
		// sort alphabetically
		_countriesList.Sort( (Country x, Country y)=>{return x.GetLocalizedName().CompareTo( y.GetLocalizedName() );} );
		// The drop-down is activated while it is filled, then hidden again so the grid can lay out
		// its children.
		_dropContent.SetActive(true);
		foreach (Country country in _countriesList)
		{
			if (!country.UserCanSelect)
			{
				continue;
			}
			
			GameObject go = NGUITools.AddChild(_grid.gameObject, _countryPrefab);
			
			UIButton button = go.GetComponent<UIButton>();
			// The button name holds the country id, which OnCountryInDropClick parses back.
			button.name = country.Id.ToString();
			EventDelegate.Add(button.onClick, OnCountryInDropClick);
			
			go.GetComponentInChildren<SelravexUILabel>().text = country.GetLocalizedName();
			Flag flag = go.GetComponentInChildren<Flag>();
			flag.CountryID = country.Id;
			if (country.Id == CurrentCountryID)
			{
				_countryName.Alias = country.Alias;
			}
		}
		_grid.Reposition();
		_scrollView.ResetPosition();
		_dropContent.SetActive(false);
		UICamera.onPress += OnAnyPress;
	}
	
	public void OnCountryClick()
	{
		MonoBehaviourSingleton<SoundManager>.Instance.PlayFX(GlobalVars.SoundButtonClick);
		_dropContent.SetActive(!_dropContent.activeSelf);
		_dropOff.gameObject.SetActive(!_dropContent.activeSelf);
		_dropOn.gameObject.SetActive(_dropContent.activeSelf);
	}
	
	void OnCountryInDropClick()
	{
		OnCountryClick();
		// UIButton.current is the button whose click is being handled.
		CurrentCountryID = Convert.ToInt32(UIButton.current.name);
		Country country = _countriesList.Find(x => x.Id == CurrentCountryID);
		_countryName.Alias = country.Alias;
		_flag.CountryID = CurrentCountryID;
	}

	public string GetCommandName()
	{
		// Trims the field itself as well, and returns null for an empty or blank name.
		_nameInput.value = _nameInput.value.Trim();
		if (_nameInput.value.Length > 0)
			return _nameInput.value;
		return null;
	}

	private void OnChange()
	{
		// Leading spaces and '%' are removed and the first letter capitalized on every edit.
		_nameInput.value = _nameInput.value.TrimStart(new char[]{' ', '%'});
		if (_nameInput.value.Length > 0)
		{
			_nameInput.value = _nameInput.value[0].ToString().ToUpper() + _nameInput.value.Substring(1);
		}
		
		// Text reaching the limit is rolled back to the last accepted value, or has its last
		// character cut.
		if (_nameInput.value.Length == _nameInput.characterLimit)
		{
			if (_savedText.Length > 0)
			{
				_nameInput.value = _savedText;
			}
			else
			{
				_nameInput.value = _nameInput.value.Substring(0, _nameInput.value.Length - 1);
			}
			_nameInput.RemoveFocus();
			if (!UIRoot11x11.MountingInProcess)
			{
				var btns = new[] {
					Utils.CreateDialogButton()
				};
				btns[0].Type = ButtonType.DialogGreen;
				btns[0].Label.Alias = "ok";
				
				MessageDialog dialog = SelravexUIRoot.Instance.Mount<MessageDialog>("message_dialog");
				dialog.Title = "error";
				dialog.Label.Alias = "command_name_too_long";
				dialog.AddButtons(btns);
			}
		}
		else
		{
			_savedText = _nameInput.value;
		}
	}
	
	void OnAnyPress(GameObject go, bool state)
	{
		if (state)
		{
			// A press on anything not tagged "Click" closes an open drop-down.
			if (_dropContent.activeSelf && !go.CompareTag("Click"))
			{
				OnCountryClick();
			}
		}
	}

	void OnDestroy()
	{
		UICamera.onPress -= OnAnyPress;
	}

	public float GetNameInputPosY()
	{
		return _nameInput.transform.localPosition.y - _nameInput.GetComponent<UIWidget>().height;
	}
}
