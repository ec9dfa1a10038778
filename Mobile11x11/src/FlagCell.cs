/*
 * Shows a player's country flag in a table cell, taking the country ID from the assigned Player
 * and realigning whenever the data or the width changes; rows sort by that ID.
 */
using Mobile11x11;
using Selravex.UI;
using UnityEngine;

public class FlagCell : BaseCell
{
	[SerializeField]
	private Flag flag;
	private HeaderHint _hint;
	private void Start()
	{
		this.flag.HintInverseY = true;
	}
	public SelravexUISprite FlagSprite
	{
		get
		{
			return this.flag.FlagSprite;
		}
	}
	public override object Data
	{
		set
		{
			base.Data = value;
			this.SetId(((Player)value).CountryID);
			this.UpdateAlign();
		}
	}
	public void SetId(int id)
	{
		this.flag.CountryID = id;
	}
	protected override void UpdateWidth()
	{
		this.UpdateAlign();
	}
	public override int RowsComparer(BaseRow a, BaseRow b)
	{
		// Ascending order: a row whose player has country 3 sorts before one with country 7.
		return (a.Data as Player).CountryID.CompareTo((b.Data as Player).CountryID);
	}
}
