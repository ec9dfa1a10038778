/*
 * Shows a trophy dialog for a list of tournament ids. ShowProfile removes any open instance at
 * once, mounts a fresh one, sets its title key and passes the ids on. The ids go to the content
 * component that Awake creates and stores.
 */
using System.Collections.Generic;
using UnityEngine;
using Selravex.UI;

public class SmallHallOfFameDialog : MainDialog
{
    private SmallHallOfFameContent _contant;

    public static void ShowProfile(List<int> touar_ids)
    {
        var module =  SelravexUIRoot.Instance.GetModuleComponent<SmallHallOfFameDialog>();
        if (module != null)
        {
            module.DestroyDialogNow(false);
        }

        module = SelravexUIRoot.Instance.Mount<SmallHallOfFameDialog>("small_hall_of_fame_dialog", null);
        if (module != null)
        {
            module.Title = "trophies_text";
            module.Init(touar_ids);
        }

    }

    protected override void Awake()
    {
        base.Awake();
        CreateDialog();
        _contant = AddContent<SmallHallOfFameContent>(GlobalVars.SmallHallOfFameContentPath);

        // Pads the content by 1 on each side and tints a white sprite black to give a solid black
        // background.
        SetContentPad(1, 1, 1, 1);

        dlgScript.SpriteBg.spriteName = "white_texture";
        dlgScript.SpriteBg.color = Color.black;
    }

    public void Init(List<int> touar_ids)
    {
        _contant.init(touar_ids);

    }
}
