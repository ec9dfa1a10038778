/*
 * Rebuilds a grid of perk icons, one for each perk of the assigned Player, then lays out the grid
 * and realigns the cell.
 */
using Library11x11;
using Mobile11x11;
using Selravex.UI;

public class PlayerPerksCell : BaseCell
{
	public UIGrid Grid;
    public override object Data
	{
		set
		{
			base.Data = value;
            // The depth is taken from the parent once, before any icons are added, so every new
            // icon is adjusted from the same starting depth.
            int depth = NGUITools.CalculateNextDepth(base.transform.parent.gameObject);
            // Icons from an earlier assignment are removed first, so each assignment shows only
            // the current perks.
            for (int i = Grid.transform.childCount - 1; i >= 0; i--)
            {
                UnityEngine.Transform child = Grid.transform.GetChild(i);
                if (child.GetComponent<PerkIcon>() != null)
                    NGUITools.Destroy(child.gameObject);
            }
            foreach (Pair<Perk, int> current in (Data as Player).Perks)
			{
				// Each icon is created under the cell, given the perk and a size of 84, and then
				// moved into the grid.
				PerkIcon perkIcon = Selravex.SelravexUtils.AddChild<PerkIcon>(base.gameObject, GlobalVars.PerkIconBigPath);
                perkIcon.SetPerk(current);
				perkIcon.Size = 84;
                Selravex.SelravexUtils.AdjustDepth(perkIcon.gameObject, depth, true);
                Grid.AddChild(perkIcon.transform);
			}
			// Reposition lays out the newly added children, and the grid is then put back at the
			// cell's origin.
			this.Grid.Reposition();
			this.Grid.transform.localPosition = UnityEngine.Vector3.zero;
			this.UpdateAlign();
		}
	}
}
