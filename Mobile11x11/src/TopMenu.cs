/*
 * Top HUD bar showing manager level and XP, money, XP, boosters and a PvP league panel. Start
 * caches labels and tweens, seeds values from global state, fits the widgets to the screen width,
 * then subscribes UpdateData to resource and league events. UpdateData sets the value labels
 * directly while the bar is inactive, or plays a TweenDoubleValue toward the new amount while it
 * is active; SetMoney, SetExp and SetBooster copy a tween's rounded value into the matching
 * property. SetManagerXp follows the smoothed XP bar and raises the shown level each time XP
 * reaches that level's requirement.
 */
using UnityEngine;
using System;
using Selravex.UI;
using static ExtentionBehaviour;
using Mobile11x11;
using Selravex.Utils;

public class TopMenu : Module11x11
{
    /// <summary>
    /// Widgets of the league panel. UpdateInfo chooses between hiding the panel, showing a
    /// league-less cup, and showing the current league with or without a points target.
    /// </summary>
    [Serializable]
    public class PvPRatingInfo
    {
        public GameObject  Panel;

        [Space]
        public SelravexUISprite CupSprite;
        public SelravexUILabel CupLabel;

        [Space]
        public ProgressBar Bar;
        public SelravexUISprite BarSprite;
        public SelravexUILabel BarLabel;

        public void UpdateInfo() {
            LeagueManager league = Globals.Instance.State.LeagueManager;
            // With CurrentLeagueID 0, the panel appears only from ManagerLevel 4, showing cup 0,
            // no division marks and plain points on an empty bar.
            if (league.CurrentLeagueID == 0)
            {
                if (Globals.Instance.State.ManagerLevel >= 4)
                {
                    if (!Panel.activeInHierarchy) {
                        Panel.SetActive(true);
                    }

                    InitCup(0, 0);
                    InitBar(0, league.CurrentPoints);
                }
                else
                {
                    Panel.SetActive(false);
                }
            }
            else
            {
                if (!Panel.activeInHierarchy) {
                    Panel.SetActive(true);
                }

                // A next-league parameter turns the bar into progress toward
                // MinimumPointsForNextLeague. Without one, only the points are shown, on an empty
                // bar.
                if (league.NextLeagueParam != null)
                {
                    InitCup(league.CurrentLeague, league.CurrentDivisionLevel);
                    InitBar(league.CurrentLeague, league.CurrentPoints, league.MinimumPointsForNextLeague);
                }
                else
                {
                    InitCup(league.CurrentLeague, league.CurrentDivisionLevel);
                    InitBar(league.CurrentLeague, league.CurrentPoints);
                }
            }
        }

        private void InitCup(int leagueLevel, int divisionLevel)
        {
            // The sprite name is built from the level, so league 2 gives "cup-2". The division
            // label repeats 'I' once per level, so 3 gives "III" and 0 gives an empty label.
            CupSprite.spriteName = "cup-" + leagueLevel;
            CupLabel.text = new string('I', divisionLevel);
        }

        /// <summary>
        /// Levels of 0 or below fall back to "bar_1". Example: 150 points with a target of 300 show
        /// "150/300" and a bar value of 0.5.
        /// </summary>
        private void InitBar(int leagueLevel, int points, int? pointsForNextLeague = null)
        {
            if (leagueLevel > 0)
            {
                BarSprite.spriteName = "bar_" + leagueLevel;
            }
            else
            {
                BarSprite.spriteName = "bar_" + 1;
            }
                
            if (pointsForNextLeague.HasValue) {
                BarLabel.text = points + "/" + pointsForNextLeague.Value;
            } else {
                BarLabel.text = points.ToString();
            }

            if (pointsForNextLeague.HasValue) {
                Bar.value = (float)points / (float)pointsForNextLeague.Value;
            } else {
                Bar.value = 0;
            }
        }
    }

    /// <summary>
    /// The reference screen width. OnScreenResize spreads the difference from it over the padding
    /// and the four widgets.
    /// </summary>
    private const int startWidth = 2048;
    private static TopMenu _instance;
    
    [SerializeField]
    private PvPRatingInfo pvpInfo;
    [SerializeField]
    private SelravexUISprite _newYearHat;
    [SerializeField]
    private SelravexUISprite _newYearBadge;
    [SerializeField]
    private UIButton _boosterPlusBtn;

	public UIWidget LevelWidget;
	public UIWidget MoneyWidget;
	public UIWidget XpWidget;
    public UIWidget BoosterWidget;
	public UITable Table;
	public Transform PingIndicator;

    private SelravexUILabel _managerLvlLbl;
    private SelravexUILabel _managerXpLbl;
    private SelravexUILabel _moneyLbl;
    private SelravexUILabel _xpLbl;
    private SelravexUILabel _boosterLbl;

    private TweenDoubleValue _boosterTween;
    private TweenDoubleValue _moneyTween;
    private TweenDoubleValue _xpTween;
    private ProgressBar _managerXpBar;
	private TweenScale _managerLvlTween;

    /// <summary>
    /// Design widths and padding, captured once in Start. Each resize works from these originals,
    /// so repeated resizes do not add up.
    /// </summary>
    private int levelW;
    private int moneyW;
    private int xpW;
    private int boosterW;
    private int tablePadX;

	private double _managerXp;
	private int _managerLvl;
    private double _money;
    private double _xp;
    private double _booster;

    /// <summary>
    /// OnEnable can run before Start has fetched the tweens; this flag keeps it from using them
    /// until then.
    /// </summary>
    private bool _isInited;

    public static TopMenu Instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        // Instance returns the most recently awakened TopMenu.
        _instance = this;
    }

	void Start ()
	{        
        // Elements are fetched by name; moneyLbl, xpLbl and boosterLbl each supply both a label
        // and a TweenDoubleValue.
        _managerXpLbl = Elements.Get<SelravexUILabel>("managerXpLbl");
        _managerLvlLbl = Elements.Get<SelravexUILabel>("managerLvlLbl");
        _moneyLbl = Elements.Get<SelravexUILabel>("moneyLbl");
        _xpLbl = Elements.Get<SelravexUILabel>("xpLbl");
        _boosterLbl = Elements.Get<SelravexUILabel>("boosterLbl");

        _boosterTween = Elements.Get<TweenDoubleValue>("boosterLbl");
        _moneyTween = Elements.Get<TweenDoubleValue>("moneyLbl");
        _xpTween = Elements.Get<TweenDoubleValue>("xpLbl");

        _managerXpBar = Elements.Get<ProgressBar>("managerXpBar");
		_managerLvlTween = Elements.Get<TweenScale>("managerLvlTween");
		
        levelW = LevelWidget.width;
        moneyW = MoneyWidget.width;
        xpW = XpWidget.width;
        boosterW = BoosterWidget.width;

		tablePadX = (int)Table.padding.x;

        // While the tutorial's initial-money state holds, money shows 0. UpdateData and OnEnable
        // also leave money alone during that state.
        Money = TutorialController.Instance.IsInitMoney() ? 0 : Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MONEY);
        XP = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_XP);
        Booster = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST);
        ManagerLvl = Globals.Instance.State.ManagerLevel;
        ManagerXp = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MANAGER_XP);

        // After a replay view, the money tween's stored value is set to the seeded Money.
        eGameState state = GameManager.Instance.PreviousState.state;
        if (state == eGameState.E_REPLAY_VIEW || state == eGameState.E_CHAMPIONSHIP_REPLAY)
        {
            _moneyTween.value = Money;
        }

        // Layout and a first data pass run before any event subscription.
        OnScreenResize();
        UpdateData();

        // SetManagerXp runs on each smoothed step of the XP bar. It is attached after the first
        // UpdateData.
        _managerXpBar.OnSmoothUpdate += SetManagerXp;
        _managerXpBar.SmoothUpdate = true;

        UICamera.onScreenResize += OnScreenResize;
        // Registered as one array here, but OnDestroy removes each event one by one, along with
        // PROMO_OFFERS_UPDATED.
        EventManager.Instance.addEventListener(new InGameEvent[] {
            InGameEvent.XP_COUNT_CHANGE, 
            InGameEvent.MONEY_COUNT_CHANGE, 
            InGameEvent.BOOST_COUNT_CHANGE, 
            InGameEvent.MANAGER_XP_COUNT_CHANGE,
            InGameEvent.PVP_RATING_COUNT_CHANGE,
            InGameEvent.UI_LEAGUE_DIALOG_UPDATE,
            InGameEvent.UI_PVP_SEASON_REWARD_RECEIVED
        }, UpdateData);

        // Set only now, so OnEnable starts tweening only after everything above is fetched.
        _isInited = true;

        UpdatePromoImages(null);
        EventManager.Instance.addEventListener(InGameEvent.PROMO_OFFERS_UPDATED, UpdatePromoImages);
	}

    private void UpdatePromoImages(CallEventArgs arg)
    {
        // An active new-year double-boosters offer shows the hat and badge and switches the
        // booster plus button to red sprites. Otherwise they are hidden and the plain sprites are
        // restored.
        var offer = Globals.Instance.State.PromoManager.GetOffer(PromoType.NEWYEAR_DOUBLE_BOOSTERS);
        if (offer != null && offer.Active)
        {
            _newYearHat.gameObject.SetActive(true);
            _newYearBadge.gameObject.SetActive(true);

            _boosterPlusBtn.normalSprite = "plus_red";
            _boosterPlusBtn.pressedSprite = "plus_red_glow";
        }
        else
        {
            _newYearHat.gameObject.SetActive(false);
            _newYearBadge.gameObject.SetActive(false);

            _boosterPlusBtn.normalSprite = "plus";
            _boosterPlusBtn.pressedSprite = "plus_glow";
        }
    }
	
	protected override void OnDestroy()
	{
		base.OnDestroy();

		UICamera.onScreenResize -= OnScreenResize;
        EventManager.Instance.removeEventListener(InGameEvent.XP_COUNT_CHANGE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.MONEY_COUNT_CHANGE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.BOOST_COUNT_CHANGE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.MANAGER_XP_COUNT_CHANGE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.PVP_RATING_COUNT_CHANGE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.UI_LEAGUE_DIALOG_UPDATE, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.UI_PVP_SEASON_REWARD_RECEIVED, UpdateData);
        EventManager.Instance.removeEventListener(InGameEvent.PROMO_OFFERS_UPDATED, UpdatePromoImages);
	}

	private void OnScreenResize ()
	{
		// Example at width 2388: delta 340 gives elementDelta 85 and padDelta 10, and 85 -
		// ceil(15) leaves 70. The padding grows by 10 and each widget by 70. Width 1708 mirrors
		// this with -10 and -70.
		int weightCellDelta = SelravexUIRoot.Instance.ScreenWidth - startWidth;
		int elementDelta = Mathf.RoundToInt(weightCellDelta / 4f);

		int padDelta = Mathf.FloorToInt(weightCellDelta / 34f);
		elementDelta -= Mathf.CeilToInt((padDelta * 3) / 2f);

		Table.padding.x = tablePadX + padDelta;
		// The table is shifted left by its own padding.
		Table.transform.localPosition = new Vector3(-Table.padding.x, 0);

		LevelWidget.width = levelW + elementDelta;
		MoneyWidget.width = moneyW + elementDelta;
		XpWidget.width = xpW + elementDelta;
        BoosterWidget.width = boosterW + elementDelta;

		// Anchors are refreshed for the new widths before the table repositions its cells.
		Utils.UpdateAnchors(gameObject);

		Table.Reposition();

		// The ping indicator sits 20 units left of the level widget, measured in the table's
		// shifted space.
		SetPosX(PingIndicator, LevelWidget.transform.localPosition.x + Table.transform.localPosition.x - 20);
	}

	private void SetPosX(Transform objTransform, float posX)
	{
		Vector3 newPos = objTransform.localPosition;
		newPos.x = posX;
		objTransform.localPosition = newPos;
	}

	/// <summary>
	/// The league panel is always refreshed. Value labels are set directly while this object is
	/// inactive, and tweened from their shown values while it is active. The XP bar's target
	/// follows the state's manager level.
	/// </summary>
	private void UpdateData(CallEventArgs callEventArgs = null)
	{
		pvpInfo.UpdateInfo();

        if (! gameObject.activeSelf)
        {
            if (!TutorialController.Instance.IsInitMoney())
            {
                Money = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MONEY);
            }
            XP = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_XP);
            Booster = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST);
        }
        else
        {
            if (!TutorialController.Instance.IsInitMoney())
            {
                _moneyTween.PlayForward(Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MONEY));
            }
            _xpTween.PlayForward(XP, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_XP));
            _boosterTween.PlayForward(Booster, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST));
        }

		// EndValue is the XP requirement of the state's level, not of the level currently shown.
		ManagerLevelParm parm = Globals.Instance.GetManagerLevelParm(Globals.Instance.State.ManagerLevel);
		if (parm != null)
		{
            _managerXpBar.EndValue = parm.Experience;

            // When the shown level trails the state, the bar is filled to the full requirement.
            // Once it reaches the shown level's requirement, SetManagerXp raises the level and
            // calls UpdateData again, one level per pass until the two match. After that, the bar
            // tracks actual XP.
            if (ManagerLvl != Globals.Instance.State.ManagerLevel)
            {
                _managerXpBar.CurrentValue = parm.Experience;
            }
            else if ((int)_managerXpBar.CurrentValue != Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MANAGER_XP))
            {
                _managerXpBar.CurrentValue = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MANAGER_XP);
            }
		}
		else
		{
			// A level with no parameters empties the bar.
			_managerXpBar.CurrentValue = 0;
		}
	}

	public void ForcefullyUpdateManagerLvl()
	{
		// Sets the level before the XP so that the ManagerXp setter formats its label against the
		// new level's requirement.
		ManagerLvl = Globals.Instance.State.ManagerLevel;
		ManagerXp = Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MANAGER_XP);

		_managerXpBar.CurrentValue = ManagerXp;
	}

	public void OnManagerLevelTweenEnd()
	{
		// After a forward play the tween plays in reverse, so the level label pulses and returns
		// to its scale. At the end of the reverse play this does nothing.
		if (_managerLvlTween.direction == AnimationOrTween.Direction.Forward)
		{
			_managerLvlTween.PlayReverse();
		}
	}

	private void SetManagerXp ()
	{
		// Mirrors the bar's smoothed value into the label on every step.
		ManagerXp = _managerXpBar.CurrentValue;
		
		ManagerLevelParm parm = Globals.Instance.GetManagerLevelParm(ManagerLvl);
        if (parm != null)
        {
            if (ManagerXp >= parm.Experience)
            {
                ManagerLvl++;
                ManagerXp = 0;

                // Нужно для того, чтобы временно отказаться от сглаживания
                _managerXpBar.SmoothUpdate = false;
                // Resets the bar to 0 at once for the new level instead of animating it down.
                // Smoothing is then re-enabled so the next fill animates upward.
                _managerXpBar.CurrentValue = 0;
                _managerXpBar.SmoothUpdate = true;

                _managerLvlTween.PlayForward();
                // Gives the bar its target for the new level and may start another level-up pass.
                UpdateData();
            }
        }
	}
    
    public void SetMoney ()
    {
        // Rounded to whole units. The property, and with it the label, changes only when the
        // rounded value differs.
        double value = Math.Round(_moneyTween.value);
        if (Money != value)
        {
            Money = value;
        }
    }
    
    public void SetExp ()
    {
        double value = Math.Round(_xpTween.value);
        if (XP != value)
        {
            XP = value;
        }
    }

    public void SetBooster ()
    {
        double value = Math.Round(_boosterTween.value);
        if (Booster != value)
        {
            Booster = value;
        }
    }

	public double ManagerXp
	{
		get { return _managerXp; }
		set
		{
			_managerXp = value;
			// The label uses the requirement of the shown level ManagerLvl, for example "120/500".
			// A level without parameters gets an empty label.
			ManagerLevelParm parm = Globals.Instance.GetManagerLevelParm(ManagerLvl);
			if (parm != null)
			{
				_managerXpLbl.text = _managerXp + "/" + parm.Experience;
			}
			else
			{
				_managerXpLbl.text = string.Empty;
			}
		}
	}

	public int ManagerLvl
	{
		get { return _managerLvl; }
        set
        {
            _managerLvl = value;
            _managerLvlLbl.text = _managerLvl.ToString();
        }
	}

    public double Money
    {
        get { return _money; }
        set
        {
            _money = value;
            // Money is shown with a "$" prefix.
            _moneyLbl.text = "$" + Utils.FormatNumber(_money, eParams.ONE_MILLION);
        }
    }
    
    public double XP
    {
        get { return _xp; }
        set
        {
            _xp = value;
            _xpLbl.text = Utils.FormatNumber(_xp, eParams.ONE_MILLION);
        }
    }

    public double Booster
    {
        get { return _booster; }
        set
        {
            _booster = value;
            // Boosters are shown as a plain number, with no formatting.
            _boosterLbl.text = _booster.ToString();
        }
    }
    
    public void ShowPayments()
    {
    }

    public void ShowPaymentsBooster() {
        GameManager.Instance.SetState(eGameState.E_PAYMENT);
    }

    public void AddXp()
    {
    }

    public void OnManagerXpBarClick()
    {
        QuestsDialog.Show();
    }

    public void OnPvPLeagueInfoClick()
    {
        // Checked in order: an active tournament opens the tournament view, a PvP mulct goes to
        // the match centre, and otherwise the league dialog opens if the league is available. If
        // none applies, nothing happens.
        if (Globals.Instance.State.PvPTournamentManager.IsInTournament) {
            Utils.ShowPvPTournament();
        } else if (Globals.Instance.State.LeagueManager.IsPvPMulct) {
            GameManager.Instance.SetState(eGameState.E_MATCH_CENTRE);
        } else if (Globals.Instance.IsPvPLeagueAvailable()) {
            LeagueDialog.Show();
        }
    }

    private void OnEnable()
    {
        // Re-enabling tweens the value labels toward current resources. The league panel and XP
        // bar are left until the next UpdateData.
        if(_isInited){

            if (!TutorialController.Instance.IsInitMoney())
            {
                _moneyTween.PlayForward(Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_MONEY));
            }
            _xpTween.PlayForward(XP, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_XP));
            _boosterTween.PlayForward(Booster, Globals.Instance.State.Resources.GetResourceCount(eCurrency.E_BOOST));
        }
    }
}
