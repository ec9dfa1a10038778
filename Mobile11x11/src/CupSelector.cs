/*
 * Shows a league's cup: its number as text and the matching cup sprite.
 */
using UnityEngine;

public class CupSelector : MonoBehaviour
{
	[SerializeField]
	private UISprite sprites;

	[SerializeField]
	private UILabel number;

	public void Select(int leagueIndex)
	{
		number.text = leagueIndex.ToString();
		sprites.spriteName = "cup-" + leagueIndex;
	}
}
