/*
 * A promo card whose Player setter runs the base setup, then replaces the description with the
 * rarity's alias and applies the small level badge again.
 */
using UnityEngine;
using Selravex;

public class PromoPlayerWithLevelCell : PromoPlayerCell
{
	public override Mobile11x11.Player Player
	{
		set
		{
			base.Player = value;
			
			Mobile11x11.PlayerRarity rarity = Singleton<Mobile11x11.Globals>.Instance.Parms.RarityParams.GetPlayerRarityById(value.RarityId);
			
			_description.Alias = rarity.Alias;
			
			_avatar.Level.gameObject.SetActive(true);
			_avatar.Level.Type = PlayerLevel.eType.SMALL;
			_avatar.Level.transform.localPosition = new Vector3(51, -55);
		}
	}
}
