/*
 * Switches between fullscreen at the largest reported resolution and a 900 by 675 window. Maximize
 * and Minimize swap which of the btMaximize and btMinimize elements is visible and then call the
 * static setters. Each setter raises FULLSCREEN_MODE_CHANGES with the new state before changing
 * the resolution. The module unmounts itself in Start, and OnDestroy removes OnScreenResize from
 * UICamera.onScreenResize.
 */
using Selravex.UI;
using UnityEngine;

public class ResizeAndZoom : Module11x11
{
  public static readonly int VK_FRAME_WIDTH = 900;
  public static readonly int VK_FRAME_HEIGHT = 675;

  void Start()
  {
    SelravexUIRoot.Instance.Unmount(this);
  }

  void OnScreenResize()
  {
    // The maximize button shows only in windowed mode and the minimize button only in fullscreen.
    Elements["btMaximize"].gameObject.SetActive(!Screen.fullScreen);
    Elements["btMinimize"].gameObject.SetActive(Screen.fullScreen);
  }

  public void Maximize()
  {
    Elements["btMaximize"].gameObject.SetActive(false);
    Elements["btMinimize"].gameObject.SetActive(true);

    SetFullscreenOn();
  }

  public static void SetFullscreenOn()
  {
    EventManager.Instance.callEvent(InGameEvent.FULLSCREEN_MODE_CHANGES, true);
    // Unity lists Screen.resolutions with lower resolutions first, so the last entry is the
    // largest.
    Resolution maxResolution = Screen.resolutions[Screen.resolutions.Length - 1];
    Screen.SetResolution(maxResolution.width, maxResolution.height, true);
  }

  public void Minimize()
  {
    Elements["btMaximize"].gameObject.SetActive(true);
    Elements["btMinimize"].gameObject.SetActive(false);

    SetFullscreenOff();
  }

  public static void SetFullscreenOff()
  {
    EventManager.Instance.callEvent(InGameEvent.FULLSCREEN_MODE_CHANGES, false);
    Screen.SetResolution(VK_FRAME_WIDTH, VK_FRAME_HEIGHT, false);

  }

  protected override void OnDestroy()
  {
    UICamera.onScreenResize -= OnScreenResize;
    base.OnDestroy();
  }
}
