/*
 * Paints a tutorial figure in the team's kit on start: the back takes the primary colour, and a
 * decor layer takes the secondary colour, with a second decor layer in the third colour for VIP
 * kits.
 */
using UnityEngine;
using Mobile11x11;
using Selravex.UI;
using Selravex.Utils;

public class FunGirl : MonoBehaviour
{
	public FunGirl() {}

    [SerializeField]
    private UITexture _back, _decor, _decor2;
    
    private void Start()
    {
        KitInfo kitInfo = Globals.Instance.State.Team.Kit;
        _back.color = kitInfo.PrimaryColor;
        // The decor texture name is the back texture's name with every "b" replaced by the kit
        // type, so each kit type needs its own PNG in the tutorial textures folder.
        _decor.mainTexture = GlobalLoad.Get<Texture2D>(GlobalVars.TutorialTexturesPath + _back.mainTexture.name.Replace("b", kitInfo.Type.ToString()) + ".png");
        _decor.color = kitInfo.SecondaryColor;
        if (kitInfo.Type >= GlobalVars.FirstVipShirtID)
        {
            _decor2.gameObject.SetActive(true);
            _decor2.mainTexture = GlobalLoad.Get<Texture2D>(GlobalVars.TutorialTexturesPath + _decor.mainTexture.name + "_2.png");
            _decor2.color = kitInfo.ThirdColor;
        }
    }
}
