/*
 * Base for promo panels. PromoDialog calls Init to pass itself in as Dialog, and ShowContent,
 * called on refresh, activates every object in _preHidedContent.
 */
using UnityEngine;
using System.Collections.Generic;
using Selravex.UI;

public class PromoContent : MonoBehaviour
{
	[SerializeField] protected List<GameObject> _preHidedContent; 

	[HideInInspector]
	public PromoDialog Dialog;

	public virtual void ShowContent()
	{
		foreach (GameObject go in _preHidedContent)
		{
			go.SetActive(true);
		}
	}

	public virtual void Init(PromoDialog promoDialog)
	{
		Dialog = promoDialog;
	}
}
