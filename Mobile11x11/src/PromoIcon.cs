/*
 * A promo button whose sprite can switch between a static and an animated version. Once ShowTimer
 * is called, its label shows a countdown that is refreshed on every global timer tick from the
 * offer matching Type.
 */
using UnityEngine;
using Selravex.UI;
using static ExtentionBehaviour;
using Mobile11x11;
using Selravex.Utils;

[RequireComponent(typeof(UIButton))]
public class PromoIcon : MonoBehaviour
{
	public SelravexUISprite			Sprite;
	public SelravexUISprite			SpriteAnimated;
	public UISpriteAnimationEx		SpriteAnimationEx;
	public SelravexUILabel				Label;
	public PromoType				Type;

	public string Icon
	{
		set
		{
			Sprite.spriteName = value;
		}
	}

	public void ShowTimer()
	{
		// Switches the label to timer mode and subscribes to ticks. The direct call fills the text
		// at once instead of waiting for the first tick.
		Label.Type = SelravexUILabel.Types.TIMER;
		GlobalTimer.Instance.addEventListener(eMobileTimerEvent.Tick, OnTimerTick);
		OnTimerTick(null);
	}

	public void OnTimerTick(CallEventArgs arg)
	{
		PromoOffer offer = Globals.Instance.State.PromoManager.GetOffer( Type );
		// With no offer, or an inactive one, the label keeps whatever text it had.
		if (offer != null && offer.Active)
		{
			Label.text = Utils.FormatTimeDoubleDots(offer.TimeLeft);
		}
	}

	public void StopAnimation()
	{
		Sprite.gameObject.SetActive(true);
		SpriteAnimated.gameObject.SetActive(false);
	}

	public void StartAnimation()
	{
		Sprite.gameObject.SetActive(false);
		SpriteAnimated.gameObject.SetActive(true);
		SpriteAnimationEx.StartPlay();
	}

	private void OnDestroy()
	{
		// Removes the tick handler that ShowTimer may have added.
		GlobalTimer.Instance.removeEventListener(eMobileTimerEvent.Tick, OnTimerTick);
	}
}
