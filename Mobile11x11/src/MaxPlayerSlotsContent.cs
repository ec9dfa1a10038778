/*
 * Shows a player count against its limit, for example 12/25.
 */
using UnityEngine;
using Selravex.UI;

public class MaxPlayerSlotsContent : MonoBehaviour
{
	public SelravexUILabel countPlayers;

	public void Init (int count, int max)
	{
		countPlayers.text = count.ToString() + "/" + max.ToString();
	}
}
