/*
 * Clicking this button sets the root UI panel's alpha to zero; in debug builds any later screen
 * click sets it back to one, and the visible flag stops repeated alpha writes.
 */
using UnityEngine;
using Mobile11x11;

[RequireComponent(typeof(UIButton))]
public class ReplayHideUIBtn : MonoBehaviour 
{
  private bool visible = true;

  void Start() 
  {
    if (Singleton<Globals>.Instance.IsDebug) {
      // Only debug builds subscribe, so outside debug nothing here restores the panel's alpha.
      UICamera.onClick += ScreenClick;
    }

    //set the button to only display if testing
    gameObject.SetActive(Singleton<Globals>.Instance.IsDebug);

    //set it to false
    gameObject.SetActive(false);
  }
  
  private void ScreenClick(GameObject go)
  {
    if (!visible)
    {
      SelravexUIRoot.Instance.GetComponent<UIPanel>().alpha = 1f;
      visible = true;
    }
  }

  void OnClick()
  {
    if (visible)
    {
      SelravexUIRoot.Instance.GetComponent<UIPanel>().alpha = 0f;
      visible = false;
    }
  }
}
