/*
 * Styles a tab button from one write-only flag: selected tabs turn white with black text, show the
 * tip and stop taking clicks, while unselected tabs turn grey and take clicks again.
 */
using UnityEngine;
using Selravex.UI;

[RequireComponent(typeof(BoxCollider))]
public class TabFilterButton : MonoBehaviour
{
	public SelravexUISprite Back;
	public SelravexUISprite SecondBack;
	public SelravexUISprite Tip;
	public SelravexUILabel Label;
	public UIEventListener EventListener;
	public System.Enum ButtonType;
	
	private Collider _collider;
	
	void Awake()
	{
		_collider = GetComponent<Collider>();
	}
	
	public bool Select
	{
		set
		{
			if (value)
			{
				Back.color = Color.white;
				Label.color = Color.black;
				Tip.gameObject.SetActive(true);
				
				_collider.enabled = false;
			}
			else
			{
				Back.color = new Color32(96, 96, 96, 255);
				Label.color = Color.white;
				Tip.gameObject.SetActive(false);
							
				_collider.enabled = true;
			}
			
			// Both branches end here, so SecondBack always matches Back's new color.
			SecondBack.color = Back.color;
		}
	}
}
