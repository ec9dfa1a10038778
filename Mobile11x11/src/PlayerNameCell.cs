/*
 * Writes a player's name in full, as an initial plus last name, or as the last name alone,
 * depending on _format, and aligns it within the cell. A value that is not a Player leaves the
 * label unchanged.
 */
using Mobile11x11;
using Selravex.UI;
using UnityEngine;

public class PlayerNameCell : BaseCell
{
	public SelravexUILabel Name;
	public eNameFormat _format;
	public override object Data
	{
		set
		{
			Player player = value as Player;
			if (player != null)
			{
				switch (this._format)
				{
				case eNameFormat.FULL_NAME:
					this.Name.text = string.Format("{0} {1}", player.FirstName, player.LastName);
					break;
				case eNameFormat.SHORT_NAME:
					if (player.FirstName.Length > 0)
					{
						// With first name Alex and last name Reed this gives "A. Reed".
						this.Name.text = string.Format("{0}. {1}", player.FirstName[0], player.LastName);
					}
					else
					{
						UnityEngine.Debug.LogWarning("<PlayerNameCell> Player First Name not found");
						this.Name.text = player.LastName;
					}
					break;
				case eNameFormat.LAST_NAME:
					this.Name.text = player.LastName;
					break;
				}
			}
		}
	}
	protected override void UpdateWidth()
	{
		// A freely resizing label keeps its own width and is placed by the base alignment; any
		// other label is stretched to the cell width and aligned through its text alignment
		// instead.
		if (this.Name.overflowMethod != UILabel.Overflow.ResizeFreely)
		{
			this.Name.width = this.Width;
		}
		this.UpdateAlign();
	}
	public override void UpdateAlign()
	{
		if (this.Name.overflowMethod != UILabel.Overflow.ResizeFreely)
		{
			// The content is reset to the origin because the stretched label already spans the
			// cell, and its text alignment does the positioning.
			this.content.transform.localPosition = Vector3.zero;
			if (this.Align == CellDataAlign.Left)
			{
				this.Name.alignment = NGUIText.Alignment.Left;
				return;
			}
			if (this.Align == CellDataAlign.Right)
			{
				this.Name.alignment = NGUIText.Alignment.Right;
				return;
			}
			this.Name.alignment = NGUIText.Alignment.Center;
		}
		else
		{
			base.UpdateAlign();
		}
	}
	public override int RowsComparer(BaseRow a, BaseRow b)
	{
		// Sorts ascending by last name with string.CompareTo, which compares using the current
		// culture.
		return (a.Data as Player).LastName.CompareTo((b.Data as Player).LastName);
	}
}
