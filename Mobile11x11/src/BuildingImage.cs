using Selravex.UI;
using UnityEngine;

/// <summary>
/// A building's picture (blank until the building art exists).
/// </summary>
public class BuildingImage : MonoBehaviour
{
	public SelravexUISprite Image;
}

/// <summary>
/// A building's picture in a framed box.
/// </summary>
public class BuildingImageBox : BuildingImage
{
	public SelravexUISprite Box;
}
