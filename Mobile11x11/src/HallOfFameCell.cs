/*
 * Shows one tournament cup: it loads the cup icon from the hall-of-fame texture folder, then draws
 * it faded (fade shader and dark tint) or at full color, and sets the name label's alias. One Init
 * overload decides by the player's win count for that tour and can show a count badge. The other
 * looks the tour up by id, takes an explicit open flag and always hides the badge.
 */
using UnityEngine;
using Selravex.UI;
using Mobile11x11;

public class HallOfFameCell : MonoBehaviour
{
    [SerializeField]
    Shader _fadeShader;
    [SerializeField]
    Shader _normalShader;
    [SerializeField]
    GameObject _countObject;
    [SerializeField]
    SelravexUILabel _countLabel;
    [SerializeField]
    SelravexUITexture _cup;
    [SerializeField]
    SelravexUILabel _cupNameLabel;

    /// <summary>
    /// Dark tint used together with _fadeShader for cups that are not won or not open.
    /// </summary>
    static Color FADE_COLOR = new Color(0.0196f, 0.098f, 0.1058f);

    public void Init(PvPTournamentParamItem tour)
    {
        _cup.mainTexture = GlobalLoad.Get<Texture>(string.Format("{0}{1}.png", GlobalVars.HallOfFameTexturesPath, tour.Icon));

        int cupsCount = Singleton<Globals>.Instance.State.PvPTournamentManager.GetWonCountById(tour.id);

        if (cupsCount == 0)
        {
            _cup.shader = _fadeShader;
            _cup.color = FADE_COLOR;

            _countObject.SetActive(false);
        }
        else
        {
            _cup.shader = _normalShader;
            _cup.color = Color.white;

            // The badge appears only for repeat wins, so 3 wins shows "3". With exactly one win
            // this branch leaves _countObject as it was.
            if (cupsCount > 1)
            {
                _countObject.SetActive(true);
                _countLabel.text = cupsCount.ToString();
            }
        }

        _cupNameLabel.Alias = tour.NameAlias;
    }

    public void Init(int tour_id, bool isOpen = false)
    {
        PvPTournamentParamItem tour = Singleton<Globals>.Instance.Parms.PvPTournamentParams.GetItemByID(tour_id);
        _cup.mainTexture = GlobalLoad.Get<Texture>(string.Format("{0}{1}.png", GlobalVars.HallOfFameTexturesPath, tour.Icon));

        _countObject.SetActive(false);

        if (!isOpen)
        {
            _cup.shader = _fadeShader;
            _cup.color = FADE_COLOR;
        }
        else
        {
            _cup.shader = _normalShader;
            _cup.color = Color.white;
        }

        _cupNameLabel.Alias = tour.NameAlias;
    }

	void Start()
    {
	
	}
	
	void Update()
    {
	
	}
}
