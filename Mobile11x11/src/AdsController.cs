using UnityEngine;

/// <summary>
/// Adverts and the offer wall; no ad network is joined here, so nothing is shown.
/// </summary>
public class AdsController : MonoBehaviourSingleton<AdsController>
{
	public bool fullScreeenContentShowing;

	public void ShowTapjoyOfferwall()
	{
		Debug.Log("AdsController: no offer wall to show");
	}
}
