/*
 * Exposes the label of a header hint's content for other code to set.
 */
using Selravex.UI;
using UnityEngine;

public class HeaderHintContent : MonoBehaviour
{
	public SelravexUILabel Label;
}
